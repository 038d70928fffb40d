/*
 * Protobuf message holding two optional unsigned material state values, one for on and one for
 * off, each defaulting to 0 when absent.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetLightMaterialStates : ProtoMessageBaseReduce<SetLightMaterialStates>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint MaterialStateOn { get; set; }

        [ProtoMember(2, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint MaterialStateOff { get; set; }
    }
}
