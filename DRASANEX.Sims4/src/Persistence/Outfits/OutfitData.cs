using DRASANEX.Sims4.S4Common;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.Outfits {
	/// <summary>
	/// One outfit; OutfitId is required and every other field is optional.
	/// </summary>
	public class OutfitData : ProtoMessageBaseReduce<OutfitData> {
		/// <summary>
		/// These assignments match the declared defaults, so a new instance equals one decoded
		/// without fields 9 and 11.
		/// </summary>
		public OutfitData() {
			MatchHairStyle = false;
			OutfitFlagsHigh = 0ul;
		}
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Required)]
		public ulong OutfitId {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 13)]
		[DefaultValue(0u)]
		public uint Category {
			get;
			set;
		}
		/// <summary>
		/// Field numbers 3, 4 and 8 are skipped and should not be reused.
		/// </summary>
		[ProtoMember(5, (ValueTypes) 11)]
		[DefaultValue(null)]
		public IdList Parts {
			get;
			set;
		}
		[ProtoMember(6, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong Created {
			get;
			set;
		}
		[ProtoMember(7, (ValueTypes) 11)]
		[DefaultValue(null)]
		public BodyTypesList BodyTypesList {
			get;
			set;
		}
		[ProtoMember(9, (ValueTypes) 8)]
		[DefaultValue(false)]
		public bool MatchHairStyle {
			get;
			set;
		}
		[ProtoMember(10, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong OutfitFlags {
			get;
			set;
		}
		/// <summary>
		/// The flags are split into two ulong fields, 10 and 11, which callers must handle as a
		/// pair.
		/// </summary>
		[ProtoMember(11, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong OutfitFlagsHigh {
			get;
			set;
		}
	}
}
