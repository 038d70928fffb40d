using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// High-score holders are stored as a packed id list next to a single score value.
	/// </summary>
	public class PersistableGameComponent : ProtoMessageBaseReduce<PersistableGameComponent> {
		[ProtoMember(1, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] HighScoreSimIds {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 2)]
		[DefaultValue(0f)]
		public float HighScore {
			get;
			set;
		}
	}
}
