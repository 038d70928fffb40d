using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	/// <summary>
	/// One animation event callback; all three fields are required on the wire.
	/// </summary>
	public class AnimationEventHandler : ProtoMessageBaseReduce<AnimationEventHandler>
	{
		[ProtoMember(1, ValueTypes.TYPE_UINT32, Kind = LabelKinds.REQUIRED)]
		public uint EventType { get; set; }

		[ProtoMember(2, ValueTypes.TYPE_UINT32, Kind = LabelKinds.REQUIRED)]
		public uint EventId { get; set; }

		/// <summary>
		/// Opaque 64-bit tag carried with the event.
		/// </summary>
		[ProtoMember(3, ValueTypes.TYPE_UINT64, Kind = LabelKinds.REQUIRED)]
		public ulong Tag { get; set; }
	}
}
