using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.Outfits {
	/// <summary>
	/// Body types stored as one packed uint list.
	/// </summary>
	public class BodyTypesList : ProtoMessageBaseReduce<BodyTypesList> {
		[ProtoMember(1, (ValueTypes) 13, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public uint[] BodyTypes {
			get;
			set;
		}
	}
}
