/*
 * Protobuf message carrying a single required unsigned value at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetValue : ProtoMessageBaseReduce<SetValue>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Value { get; set; }
    }
}
