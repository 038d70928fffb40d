using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.Outfits {
	/// <summary>
	/// A part entry; both fields are required.
	/// </summary>
	public class PartData : ProtoMessageBaseReduce<PartData> {
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Required)]
		public ulong Id {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 13, Kind = LabelKinds.Required)]
		public uint BodyType {
			get;
			set;
		}
	}
}
