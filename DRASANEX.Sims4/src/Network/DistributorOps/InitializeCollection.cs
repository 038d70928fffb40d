/*
 * Protobuf message carrying a repeated list of CollectionData entries from the gameplay save data
 * types; the array stays null until it is assigned.
 */
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class InitializeCollection : ProtoMessageBaseReduce<InitializeCollection>
    {
        [ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CollectionData[] HouseholdCollections { get; set; }
    }
}
