using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Persistence;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Describes a stored object and also carries a nested list of further stored objects under
	/// field 5.
	/// </summary>
	public class PersistableStoredObjectInfoComponent : ProtoMessageBaseReduce<PersistableStoredObjectInfoComponent> {
		/// <summary>
		/// Unlike the outer message, ObjectId and StoredObjectType are required here, and ObjectId
		/// uses a different value type.
		/// </summary>
		public class PersistableStoredObjectInfoComponentStoredObjectData : ProtoMessageBaseReduce<PersistableStoredObjectInfoComponentStoredObjectData> {
			[ProtoMember(1, (ValueTypes) 13, Kind = LabelKinds.Required)]
			public uint StoredObjectType {
				get;
				set;
			}
			[ProtoMember(2, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong ObjectDefinitionId {
				get;
				set;
			}
			[ProtoMember(3, (ValueTypes) 9)]
			[DefaultValue(null)]
			public string CustomName {
				get;
				set;
			}
			[ProtoMember(4, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
			public StateComponentState[] States {
				get;
				set;
			}
			[ProtoMember(5, (ValueTypes) 6, Kind = LabelKinds.Required)]
			public ulong ObjectId {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong ObjectDefinitionId {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 9)]
		[DefaultValue(null)]
		public string CustomName {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public StateComponentState[] States {
			get;
			set;
		}
		[ProtoMember(4, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong ObjectId {
			get;
			set;
		}
		[ProtoMember(5, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public PersistableStoredObjectInfoComponentStoredObjectData[] StoredObjectData {
			get;
			set;
		}
	}
}
