/*
 * Protobuf message carrying one required 64-bit unsigned id, encoded as a varint at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetId : ProtoMessageBaseReduce<SetId>
    {
        [ProtoMember(1, Type = ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Id { get; set; }
    }
}
