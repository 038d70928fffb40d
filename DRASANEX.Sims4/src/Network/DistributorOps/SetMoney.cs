/*
 * Protobuf message setting a required unsigned money amount, with optional extras: a VFX toggle, a
 * sim id, a reason code and a signed VFX amount.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetMoney : ProtoMessageBaseReduce<SetMoney>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Money { get; set; }

        [ProtoMember(2, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool ShowVfx { get; set; }

        [ProtoMember(3, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(4, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint Reason { get; set; }

        /// <summary>
        /// This field is Int32 rather than UInt32, so it can carry negative values, which protobuf
        /// encodes as ten-byte varints.
        /// </summary>
        [ProtoMember(5, Type = ValueTypes.Int32), DefaultValue(0)]
        public int VfxAmount { get; set; }
    }
}
