/*
 * Names an animation state request by a resource key, a state name and an actor name; all three
 * are optional and null by default.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	public class AnimationStateRequest : ProtoMessageBaseReduce<AnimationStateRequest>
	{
		[DefaultValue(null), ProtoMember(1, ValueTypes.Message)]
		public ResourceKeys.ResourceKey Asm { get; set; }

		[DefaultValue(null), ProtoMember(2, ValueTypes.String)]
		public string StateName { get; set; }

		[DefaultValue(null), ProtoMember(3, ValueTypes.String)]
		public string ActorName { get; set; }
	}
}
