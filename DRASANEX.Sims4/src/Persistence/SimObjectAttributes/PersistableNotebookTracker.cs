using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Notebook state for one sim, stored as a protocol-buffer message; each entry is a nested
	/// message under field 1.
	/// </summary>
	public class PersistableNotebookTracker : ProtoMessageBaseReduce<PersistableNotebookTracker> {
		public class NotebookEntryData : ProtoMessageBaseReduce<NotebookEntryData> {
			public NotebookEntryData() {
				// Matches the DefaultValue(true) on NewEntry, so a freshly built entry and one
				// decoded without field 4 agree.
				NewEntry = true;
			}
			[ProtoMember(1, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong ObjectRecipeId {
				get;
				set;
			}
			/// <summary>
			/// Packed repeated field: all ids go in one length-delimited block, so readers must
			/// accept the packed form.
			/// </summary>
			[ProtoMember(2, (ValueTypes) 6, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] ObjectEntryIds {
				get;
				set;
			}
			[ProtoMember(3, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong TuningReferenceId {
				get;
				set;
			}
			[ProtoMember(4, (ValueTypes) 8)]
			[DefaultValue(true)]
			public bool NewEntry {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public NotebookEntryData[] NotebookEntries {
			get;
			set;
		}
	}
}
