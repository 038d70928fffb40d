/*
 * Protobuf message whose only field, field 1, is a repeated list of nested Commodity messages.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableCommodityTracker : ProtoMessageBaseReduce<PersistableCommodityTracker>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public Commodity[] Commodities
		{
			get;
			set;
		}
	}
}
