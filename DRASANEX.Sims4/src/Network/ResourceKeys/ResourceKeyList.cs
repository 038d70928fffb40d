/*
 * Protobuf message holding a repeated list of ResourceKey messages under field 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ResourceKeys
{
	public class ResourceKeyList : ProtoMessageBaseReduce<ResourceKeyList>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ResourceKey[] ResourceKeys
		{
			get;
			set;
		}
	}
}
