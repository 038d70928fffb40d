/*
 * Protobuf message with one required ResourceKey at tag 1 identifying the thumbnail resource.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetThumbnail : ProtoMessageBaseReduce<SetThumbnail>
    {
        [ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Required)]
        public ResourceKey Key { get; set; }
    }
}
