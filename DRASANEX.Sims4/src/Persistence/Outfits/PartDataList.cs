using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.Outfits {
	/// <summary>
	/// A list of parts, each a nested message under field 1.
	/// </summary>
	public class PartDataList : ProtoMessageBaseReduce<PartDataList> {
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public PartData[] Parts {
			get;
			set;
		}
	}
}
