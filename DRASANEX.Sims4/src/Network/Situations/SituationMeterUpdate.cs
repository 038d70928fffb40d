/*
 * Reports a new value for one meter. MeterId is required, while SituationId and the fixed 32-bit
 * UpdateValue are optional and default to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationMeterUpdate : ProtoMessageBaseReduce<SituationMeterUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SituationId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint MeterId { get; set; }

        [ProtoMember(3, ValueTypes.Fixed32)]
        [DefaultValue(0)]
        public uint UpdateValue { get; set; }
    }
}
