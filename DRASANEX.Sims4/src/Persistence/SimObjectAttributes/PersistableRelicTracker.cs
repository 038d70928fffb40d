using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Known relic ids, stored as one packed repeated field.
	/// </summary>
	public class PersistableRelicTracker : ProtoMessageBaseReduce<PersistableRelicTracker> {
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] KnownRelics {
			get;
			set;
		}
	}
}
