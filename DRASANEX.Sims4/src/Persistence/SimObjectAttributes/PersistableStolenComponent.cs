using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Records where a stolen object came from; the text stays null when field 1 is absent.
	/// </summary>
	public class PersistableStolenComponent : ProtoMessageBaseReduce<PersistableStolenComponent> {
		[ProtoMember(1, (ValueTypes) 9)]
		[DefaultValue(null)]
		public string StolenFromText {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong StolenFromHouseholdId {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 6)]
		[DefaultValue(0ul)]
		public ulong StolenFromCareerGuid {
			get;
			set;
		}
	}
}
