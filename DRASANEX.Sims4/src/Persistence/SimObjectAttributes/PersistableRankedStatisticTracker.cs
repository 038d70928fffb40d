using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// The element type RankedStatistic is declared beside this tracker, at namespace level.
	/// </summary>
	public class PersistableRankedStatisticTracker : ProtoMessageBaseReduce<PersistableRankedStatisticTracker> {
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public RankedStatistic[] RankedStatistics {
			get;
			set;
		}
	}
	/// <summary>
	/// One ranked statistic; RankLevel and HighestLevel are stored independently and nothing here
	/// keeps them consistent.
	/// </summary>
	public class RankedStatistic : ProtoMessageBaseReduce<RankedStatistic> {
		[ProtoMember(1, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong NameHash {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 2)]
		[DefaultValue(0f)]
		public float Value {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong RankLevel {
			get;
			set;
		}
		[ProtoMember(4, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong HighestLevel {
			get;
			set;
		}
		[ProtoMember(5, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong TimeOfLastValueChange {
			get;
			set;
		}
		/// <summary>
		/// False by default, so saves without field 6 decode as not yet awarded.
		/// </summary>
		[ProtoMember(6, (ValueTypes) 8)]
		[DefaultValue(false)]
		public bool InitialLootsAwarded {
			get;
			set;
		}
	}
}
