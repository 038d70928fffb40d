/*
 * Protobuf message whose field 1 holds a repeated list of StateComponentState entries.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableStateComponent : ProtoMessageBaseReduce<PersistableStateComponent>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public StateComponentState[] States
		{
			get;
			set;
		}
	}
}
