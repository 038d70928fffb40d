/*
 * Protobuf group of SimOrder entries with a uint meal cost and an IsRecommendation flag, whose
 * unset values read as 0 and false.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class SimOrders : ProtoMessageBaseReduce<SimOrders>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimOrder[] Orders
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint MealCost
		{
			get;
			set;
		}

		[ProtoMember(3, Type = ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsRecommendation
		{
			get;
			set;
		}
	}
}
