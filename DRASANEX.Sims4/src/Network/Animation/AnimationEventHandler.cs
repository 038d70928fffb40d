/*
 * Describes one animation event handler as a protobuf-style message with three required fields: an
 * event type, an event id and a 64-bit tag.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	public class AnimationEventHandler : ProtoMessageBaseReduce<AnimationEventHandler>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint EventType { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint EventId { get; set; }

		[ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Tag { get; set; }
	}
}
