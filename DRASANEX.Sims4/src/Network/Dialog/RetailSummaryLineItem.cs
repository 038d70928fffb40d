/*
 * Protobuf message for one summary line: a required localized name, an optional localized item
 * type and a signed amount that defaults to zero.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class RetailSummaryLineItem: ProtoMessageBaseReduce<RetailSummaryLineItem>
		{
			[ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Required)]
			public LocalizedString Name { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString ItemType { get; set; }

			[ProtoMember(3, ValueTypes.Int32)]
			[DefaultValue(0)]
			public int Value { get; set; }
		}

}
