/*
 * Protobuf envelope for persisted data, in which Data is a repeated list of PersistableData
 * entries that each work as a tagged union. An entry's required Type says what kind of record it
 * carries, and the record sits in the optional property whose name matches that kind. A reader
 * switches on Type and reads the matching PersistableData_* property, and a writer sets Type
 * together with that property. The payload types come from this namespace and from
 * DRASANEX.Sims4.Persistence.
 */
using DRASANEX.Sims4.Persistence;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistenceMaster : ProtoMessageBaseReduce<PersistenceMaster>
	{
		/// <summary>
		/// One tagged entry that pairs a DATA_TYPE discriminator with the payload property of the
		/// same kind.
		/// </summary>
		public class PersistableData : ProtoMessageBaseReduce<PersistenceMaster.PersistableData>
		{
			/// <summary>
			/// Values start at 1 and each later member takes the previous value plus one, so
			/// OwnableComponent is 21. Inserting or reordering members would shift numbers that
			/// stored entries already carry.
			/// </summary>
			public enum DATA_TYPE
			{
				SimInfoAttribute = 1,
				StateComponent,
				RelationshipTracker,
				Relationship,
				CommodityTracker,
				StatisticsTracker,
				ObjectPreferences,
				CraftingComponent,
				ObjectOwnership,
				Stereo,
				InventoryItemComponent,
				LightingComponent,
				EventDataTracker,
				NameComponent,
				StoredSimInfoComponent,
				PregnancyTracker,
				SimPermissions,
				TraitTracker,
				CanvasComponent,
				DeathTracker,
				OwnableComponent
			}

			/// <summary>
			/// Marked required, so an entry must carry it on the wire. No member is 0, so a freshly
			/// constructed entry holds a Type that names no kind until it is set.
			/// </summary>
			[ProtoMember(1, Kind = LabelKinds.Required, Type = ValueTypes.Enum)]
			public PersistenceMaster.PersistableData.DATA_TYPE Type
			{
				get;
				set;
			}

			/// <summary>
			/// Every payload is optional, as one message holds only the payload its Type names; a
			/// payload left null is not written.
			/// </summary>
			[ProtoMember(21001, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableSimInfoAttributes PersistableData_PersistableSimInfoAttributes
			{
				get;
				set;
			}

			/// <summary>
			/// Each payload's field number is 21000 plus the DATA_TYPE value of the same name; for
			/// example, Stereo is 10 and its payload is field 21010. Keep that pairing when adding
			/// a kind.
			/// </summary>
			[ProtoMember(21002, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableStateComponent PersistableData_PersistableStateComponent
			{
				get;
				set;
			}

			[ProtoMember(21003, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableRelationshipTracker PersistableData_PersistableRelationshipTracker
			{
				get;
				set;
			}

			[ProtoMember(21004, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableRelationship PersistableData_PersistableRelationship
			{
				get;
				set;
			}

			[ProtoMember(21005, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableCommodityTracker PersistableData_PersistableCommodityTracker
			{
				get;
				set;
			}

			[ProtoMember(21006, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableStatisticsTracker PersistableData_PersistableStatisticsTracker
			{
				get;
				set;
			}

			[ProtoMember(21007, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableObjectPreferences PersistableData_PersistableObjectPreferences
			{
				get;
				set;
			}

			[ProtoMember(21008, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableCraftingComponent PersistableData_PersistableCraftingComponent
			{
				get;
				set;
			}

			[ProtoMember(21009, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableObjectOwnership PersistableData_PersistableObjectOwnership
			{
				get;
				set;
			}

			[ProtoMember(21010, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableStereo PersistableData_PersistableStereo
			{
				get;
				set;
			}

			[ProtoMember(21011, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableInventoryItemComponent PersistableData_PersistableInventoryItemComponent
			{
				get;
				set;
			}

			[ProtoMember(21012, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableLightingComponent PersistableData_PersistableLightingComponent
			{
				get;
				set;
			}

			[ProtoMember(21013, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableEventDataTracker PersistableData_PersistableEventDataTracker
			{
				get;
				set;
			}

			[ProtoMember(21014, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableNameComponent PersistableData_PersistableNameComponent
			{
				get;
				set;
			}

			[ProtoMember(21015, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableStoredSimInfoComponent PersistableData_PersistableStoredSimInfoComponent
			{
				get;
				set;
			}

			[ProtoMember(21016, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistablePregnancyTracker PersistableData_PersistablePregnancyTracker
			{
				get;
				set;
			}

			[ProtoMember(21017, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableSimPermissions PersistableData_PersistableSimPermissions
			{
				get;
				set;
			}

			[ProtoMember(21018, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableTraitTracker PersistableData_PersistableTraitTracker
			{
				get;
				set;
			}

			[ProtoMember(21019, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableCanvasComponent PersistableData_PersistableCanvasComponent
			{
				get;
				set;
			}

			[ProtoMember(21020, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableDeathTracker PersistableData_PersistableDeathTracker
			{
				get;
				set;
			}

			[ProtoMember(21021, Kind = LabelKinds.Optional, Type = ValueTypes.Message)]
			public PersistableOwnableComponent PersistableData_PersistableOwnableComponent
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Several entries may share a DATA_TYPE, and a protobuf repeated field keeps its element
		/// order from the wire.
		/// </summary>
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public PersistenceMaster.PersistableData[] Data
		{
			get;
			set;
		}
	}
}
