using System.ComponentModel;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Brand settings; Logo and BrandName stay null when their fields are absent.
	/// </summary>
	public class PersistableLifestyleBrandTracker : ProtoMessageBaseReduce<PersistableLifestyleBrandTracker> {
		[ProtoMember(1, (ValueTypes) 13)]
		[DefaultValue(0u)]
		public uint Product {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 13)]
		[DefaultValue(0u)]
		public uint TargetMarket {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 11)]
		[DefaultValue(null)]
		public ResourceKey Logo {
			get;
			set;
		}
		[ProtoMember(4, (ValueTypes) 9)]
		[DefaultValue(null)]
		public string BrandName {
			get;
			set;
		}
		[ProtoMember(5, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong DaysActive {
			get;
			set;
		}
	}
}
