using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.Outfits {
	/// <summary>
	/// A list of outfits, each a nested message under field 1.
	/// </summary>
	public class OutfitList : ProtoMessageBaseReduce<OutfitList> {
		[ProtoMember(1, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public OutfitData[] Outfits {
			get;
			set;
		}
	}
}
