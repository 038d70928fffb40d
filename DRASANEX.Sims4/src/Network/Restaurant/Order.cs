/*
 * Protobuf order holding one SimOrder entry per field-1 element.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class Order : ProtoMessageBaseReduce<Order>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimOrder[] SimOrders
		{
			get;
			set;
		}
	}
}
