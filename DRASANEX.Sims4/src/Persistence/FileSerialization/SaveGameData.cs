/*
 * Describes the top-level save game message. It gathers an optional save slot, account, object
 * fallback list, gameplay data and relationship graph, along with repeated lists of neighborhoods,
 * households, Sims, zones, streets, travel groups, destination cleanup data and mannequins. Field
 * numbers run from 1 to 17, and no property uses 13.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    public class SaveGameData : ProtoMessageBaseReduce<SaveGameData>
    {
        /// <summary>
        /// A 32-bit unsigned value that defaults to 0, not a System.Guid.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt32)]
        public uint Guid { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Message)]
        public SaveSlotData SaveSlot { get; set; }

        [DefaultValue(null), ProtoMember(3, ValueTypes.Message)]
        public AccountData Account { get; set; }

        [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public NeighborhoodData[] Neighborhoods { get; set; }

        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public HouseholdData[] Households { get; set; }

        [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimData[] Sims { get; set; }

        [ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ZoneData[] Zones { get; set; }

        [ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public OpenStreetsData[] Streets { get; set; }

        [ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public TravelGroupData[] TravelGroups { get; set; }

        /// <summary>
        /// The two ID lists use different encodings: UninstalledRegionIds is packed variable-length
        /// UInt64, while TutorialTips further down is packed Fixed64, which takes eight bytes per
        /// entry.
        /// </summary>
        [ProtoMember(10, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public UInt64[] UninstalledRegionIds { get; set; }

        [DefaultValue(null), ProtoMember(11, ValueTypes.Message)]
        public ObjectFallbackDataList ObjectFallbacks { get; set; }

        [ProtoMember(12, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public GameplayDestinationCleanUpData[] DestinationCleanUpData { get; set; }

        [DefaultValue(null), ProtoMember(14, ValueTypes.Message)]
        public GameplayData GameplayData { get; set; }

        /// <summary>
        /// Uses the same MannequinSimData type that CareerOutfit uses for its Mannequin field.
        /// </summary>
        [ProtoMember(15, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData[] Mannequins { get; set; }

        [DefaultValue(null), ProtoMember(16, ValueTypes.Message)]
        public SimRelationshipGraphData Relgraph { get; set; }
        
        [ProtoMember(17, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public UInt64[] TutorialTips { get; set; }
    }
}
