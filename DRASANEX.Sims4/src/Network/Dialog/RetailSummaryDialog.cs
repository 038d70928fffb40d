/*
 * Protobuf message for a retail summary: a required localized name, an optional subtitle and icon,
 * hours open, repeated line items and a signed total.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class RetailSummaryDialog: ProtoMessageBaseReduce<RetailSummaryDialog>
		{
			[ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Required)]
			public LocalizedString Name { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString Subtitle { get; set; }

			[ProtoMember(3, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public IconInfo Icon { get; set; }

			[ProtoMember(4, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint HoursOpen { get; set; }

			[ProtoMember(5, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public RetailSummaryLineItem[] LineItems { get; set; }

			/// <summary>
			/// Signed int32, like each line item's Value, so the total can be negative; nothing in
			/// this class checks that it equals the sum of LineItems.
			/// </summary>
			[ProtoMember(6, ValueTypes.Int32)]
			[DefaultValue(0)]
			public int TotalAmount { get; set; }
		}

}
