/*
 * Protobuf message holding one required unsigned 32-bit flags value at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetBuildBuyUseFlags : ProtoMessageBaseReduce<SetBuildBuyUseFlags>
    {
        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint UseFlags { get; set; }
    }
}
