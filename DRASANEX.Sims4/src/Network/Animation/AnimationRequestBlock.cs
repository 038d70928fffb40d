/*
 * Bundles an opaque byte block with its event handlers and the manager objects to reset, plus two
 * optional flags, into one message.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	public class AnimationRequestBlock : ProtoMessageBaseReduce<AnimationRequestBlock>
	{
		[ProtoMember(1, ValueTypes.Bytes, Kind = LabelKinds.Required)]
		public byte[] ArbData { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public AnimationEventHandler[] EventHandlers { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public Consts.ManagerObjectId[] ObjectsToReset { get; set; }

		/// <summary>
		/// Both flags are optional with DefaultValue(false), so an unset flag reads as false.
		/// </summary>
		[ProtoMember(4, ValueTypes.Bool), DefaultValue(false)]
		public bool IsInterruptible { get; set; }

		[ProtoMember(5, ValueTypes.Bool), DefaultValue(false)]
		public bool ShouldAnalyze { get; set; }
	}
}
