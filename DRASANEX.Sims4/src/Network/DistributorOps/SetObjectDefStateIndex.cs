/*
 * Protobuf message with a single required unsigned ObjectDefStateIndex at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetObjectDefStateIndex : ProtoMessageBaseReduce<SetObjectDefStateIndex>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint ObjectDefStateIndex { get; set; }
    }
}
