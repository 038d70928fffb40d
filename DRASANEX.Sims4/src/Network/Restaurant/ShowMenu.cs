/*
 * Protobuf request that pairs a required Menu with existing SimOrder entries, a packed list of sim
 * ids and a running bill total. Two flags, ChefOrder and RecommendOrder, are carried alongside
 * these.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class ShowMenu : ProtoMessageBaseReduce<ShowMenu>
	{
		/// <summary>
		/// This is the only required field here, so a ShowMenu without a Menu is incomplete on the
		/// wire.
		/// </summary>
		[ProtoMember(1, Kind = LabelKinds.Required, Type = ValueTypes.Message)]
		public Menu Menu
		{
			get;
			set;
		}

		[ProtoMember(2, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimOrder[] SimOrders
		{
			get;
			set;
		}

		/// <summary>
		/// Packed, so all ids travel as one length-delimited field 3.
		/// </summary>
		[ProtoMember(3, Type = ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds
		{
			get;
			set;
		}

		[ProtoMember(4, Type = ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool ChefOrder
		{
			get;
			set;
		}

		[ProtoMember(5, Type = ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint RunningBillTotal
		{
			get;
			set;
		}

		[ProtoMember(6, Type = ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool RecommendOrder
		{
			get;
			set;
		}
	}
}
