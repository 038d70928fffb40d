using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Sickness history plus an optional current sickness, which is null when field 2 is absent.
	/// </summary>
	public class PersistableSicknessTracker : ProtoMessageBaseReduce<PersistableSicknessTracker> {
		public class SicknessData : ProtoMessageBaseReduce<SicknessData> {
			/// <summary>
			/// Required fields: a message without Sickness or IsDiscovered is incomplete under
			/// proto2 rules.
			/// </summary>
			[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Required)]
			public ulong Sickness {
				get;
				set;
			}
			/// <summary>
			/// The four id lists are packed repeated fields and may be empty.
			/// </summary>
			[ProtoMember(2, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] SymptomsDiscovered {
				get;
				set;
			}
			[ProtoMember(3, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] ExamsPerformed {
				get;
				set;
			}
			[ProtoMember(4, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] TreatmentsPerformed {
				get;
				set;
			}
			[ProtoMember(5, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
			public ulong[] TreatmentsRuledOut {
				get;
				set;
			}
			[ProtoMember(6, (ValueTypes) 8, Kind = LabelKinds.Required)]
			public bool IsDiscovered {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] PreviousSicknesses {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 11)]
		[DefaultValue(null)]
		public SicknessData CurrentSickness {
			get;
			set;
		}
	}
}
