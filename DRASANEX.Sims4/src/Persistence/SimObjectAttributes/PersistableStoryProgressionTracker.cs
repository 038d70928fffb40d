using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Story actions for a sim, stored as repeated nested messages under field 1.
	/// </summary>
	public class PersistableStoryProgressionTracker : ProtoMessageBaseReduce<PersistableStoryProgressionTracker> {
		public class StoryProgressionAction : ProtoMessageBaseReduce<StoryProgressionAction> {
			[ProtoMember(1, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong Guid {
				get;
				set;
			}
			/// <summary>
			/// Field numbers jump from 1 to 10 and then to 50; the gaps must stay unused so old
			/// data is not misread.
			/// </summary>
			[ProtoMember(10, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong Duration {
				get;
				set;
			}
			[ProtoMember(11, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong StartTime {
				get;
				set;
			}
			[ProtoMember(50, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong CustomGuid {
				get;
				set;
			}
			[ProtoMember(51, (ValueTypes) 6)]
			[DefaultValue(0ul)]
			public ulong CustomId {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public StoryProgressionAction[] Actions {
			get;
			set;
		}
	}
}
