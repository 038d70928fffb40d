/*
 * Protobuf message wrapping one required OutfitList, from the persistence outfit types, at tag 1.
 */
using DRASANEX.Sims4.Persistence.Outfits;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSimOutfits : ProtoMessageBaseReduce<SetSimOutfits> 
    {
        [ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Required)]
        public OutfitList Outfits { get; set; }
    }
}
