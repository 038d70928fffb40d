using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Situation ids, stored as one packed repeated list.
	/// </summary>
	public class PersistableSituationSchedulerComponent : ProtoMessageBaseReduce<PersistableSituationSchedulerComponent> {
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] SituationIds {
			get;
			set;
		}
	}
}
