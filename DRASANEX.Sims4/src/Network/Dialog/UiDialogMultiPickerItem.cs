/*
 * Protobuf message wrapping one full UiDialogPicker with a numeric picker id and an optional
 * localized tooltip, so that several pickers can be sent inside one UiDialogMultiPicker.
 */
using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Dialog;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiDialogMultiPickerItem: ProtoMessageBaseReduce<UiDialogMultiPickerItem>
		{
			[ProtoMember(1, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public UiDialogPicker PickerData { get; set; }

			[ProtoMember(2, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint PickerId { get; set; }

			[ProtoMember(3, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString DisabledTooltip { get; set; }
		}

}
