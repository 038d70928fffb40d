using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// Links this object to a parent sim by id and a bone hash; both are zero when unset.
	/// </summary>
	public class PersistableParentToSimHeadComponent : ProtoMessageBaseReduce<PersistableParentToSimHeadComponent> {
		[ProtoMember(1, (ValueTypes) 6)]
		[DefaultValue(0ul)]
		public ulong ParentSimInfoId {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 6)]
		[DefaultValue(0ul)]
		public ulong BoneHash {
			get;
			set;
		}
	}
}
