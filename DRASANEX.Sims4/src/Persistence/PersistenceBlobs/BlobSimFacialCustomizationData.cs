using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.PersistenceBlobs {
	/// <summary>
	/// Face data: sculpt ids followed by separate face and body modifier lists.
	/// </summary>
	public class BlobSimFacialCustomizationData : ProtoMessageBaseReduce<BlobSimFacialCustomizationData> {
		/// <summary>
		/// A single modifier, holding a key and a float amount that defaults to 0.
		/// </summary>
		public class Modifier : ProtoMessageBaseReduce<Modifier> {
			[ProtoMember(1, (ValueTypes) 4)]
			[DefaultValue(0uL)]
			public ulong Key {
				get;
				set;
			}
			[ProtoMember(2, (ValueTypes) 2)]
			[DefaultValue(0f)]
			public float Amount {
				get;
				set;
			}
		}
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] Sculpts {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public Modifier[] FaceModifiers {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 11, Kind = LabelKinds.Repeated)]
		public Modifier[] BodyModifiers {
			get;
			set;
		}
	}
}
