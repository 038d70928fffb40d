using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	/// <summary>
	/// Animation request payload plus its event handlers and the objects to reset; only ArbData is
	/// required.
	/// </summary>
	public class AnimationRequestBlock : ProtoMessageBaseReduce<AnimationRequestBlock>
	{
		[ProtoMember(1, ValueTypes.TYPE_BYTES, Kind = LabelKinds.REQUIRED)]
		public byte[] ArbData { get; set; }

		/// <summary>
		/// Repeated fields may be empty; both flags default to false when absent.
		/// </summary>
		[ProtoMember(2, ValueTypes.TYPE_MESSAGE, Kind = LabelKinds.REPEATED)]
		public AnimationEventHandler[] EventHandlers { get; set; }

		[ProtoMember(3, ValueTypes.TYPE_MESSAGE, Kind = LabelKinds.REPEATED)]
		public Consts.ManagerObjectId[] ObjectsToReset { get; set; }

		[ProtoMember(4, ValueTypes.TYPE_BOOL), DefaultValue(false)]
		public bool IsInterruptible { get; set; }

		[ProtoMember(5, ValueTypes.TYPE_BOOL), DefaultValue(false)]
		public bool ShouldAnalyze { get; set; }
	}
}
