using System.ComponentModel;
using System.IO;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Lock rules for a portal; each rule is one nested message, repeated under field 1.
	/// </summary>
	public class PersistablePortalLockingComponent : ProtoMessageBaseReduce<PersistablePortalLockingComponent> {
		/// <summary>
		/// Most fields default to zero or false, so an absent field and an explicit zero decode the
		/// same way.
		/// </summary>
		public class PersistablePortalLockingComponentLockData : ProtoMessageBaseReduce<PersistablePortalLockingComponentLockData> {
			[ProtoMember(1, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong LockType {
				get;
				set;
			}
			[ProtoMember(2, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong Priority {
				get;
				set;
			}
			[ProtoMember(3, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong Sides {
				get;
				set;
			}
			[ProtoMember(4, (ValueTypes) 8)]
			[DefaultValue(false)]
			public bool ExceptActor {
				get;
				set;
			}
			[ProtoMember(5, (ValueTypes) 8)]
			[DefaultValue(false)]
			public bool ExceptHousehold {
				get;
				set;
			}
			/// <summary>
			/// Field numbers here are the wire contract; renumbering or reusing one breaks reading
			/// saves written earlier.
			/// </summary>
			[ProtoMember(6, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] ExceptionSimIds {
				get;
				set;
			}
			[ProtoMember(7, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong ParticipantEnum {
				get;
				set;
			}
			[ProtoMember(8, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] SituationJobs {
				get;
				set;
			}
			[ProtoMember(9, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] RoleTags {
				get;
				set;
			}
			[ProtoMember(10, (ValueTypes) 8)]
			[DefaultValue(false)]
			public bool Negate {
				get;
				set;
			}
			[ProtoMember(11, (ValueTypes) 8)]
			[DefaultValue(false)]
			public bool ExceptRetailEmployee {
				get;
				set;
			}
			[ProtoMember(12, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] LockedSimIds {
				get;
				set;
			}
			[ProtoMember(13, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong Gender {
				get;
				set;
			}
			[ProtoMember(14, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] Ages {
				get;
				set;
			}
			[ProtoMember(15, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] Species {
				get;
				set;
			}
			[ProtoMember(16, (ValueTypes) 13)]
			[DefaultValue(0u)]
			public uint MatchType {
				get;
				set;
			}
			[ProtoMember(17, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong RankedStatId {
				get;
				set;
			}
			/// <summary>
			/// Field 18 uses a different value type from the neighbouring ulong fields, so changing
			/// its type changes the wire encoding.
			/// </summary>
			[ProtoMember(18, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong ThresholdValue {
				get;
				set;
			}
			[ProtoMember(19, (ValueTypes) 13)]
			[DefaultValue(0u)]
			public uint ThresholdComparison {
				get;
				set;
			}
			[ProtoMember(20, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] BuffIds {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public PersistablePortalLockingComponentLockData[] LockData {
			get;
			set;
		}
	}
}
