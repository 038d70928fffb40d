using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Holds only one cached integer under field 1; zero is the default and may be left off the
	/// wire.
	/// </summary>
	public class PersistableRetailComponent : ProtoMessageBaseReduce<PersistableRetailComponent> {
		[ProtoMember(1, (ValueTypes) 5)]
		[DefaultValue(0)]
		public int CachedValue {
			get;
			set;
		}
	}
}
