/*
 * Protobuf message with a single required unsigned censor state at tag 1, encoded as a varint.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetCensorState : ProtoMessageBaseReduce<SetCensorState>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint CensorState { get; set; }
    }
}
