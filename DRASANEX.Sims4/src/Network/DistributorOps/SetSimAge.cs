/*
 * Protobuf message holding one required unsigned age value at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSimAge : ProtoMessageBaseReduce<SetSimAge>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Age { get; set; }
    }
}
