/*
 * Protobuf message with one required bool at tag 1 marking whether the sim is active.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSimActive : ProtoMessageBaseReduce<SetSimActive>
    {
        [ProtoMember(1, Type = ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool SimActive { get; set; }
    }
}
