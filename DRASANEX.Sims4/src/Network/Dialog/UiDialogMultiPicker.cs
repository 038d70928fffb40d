/*
 * Protobuf message holding only a repeated list of multi-picker items, each serialized as a nested
 * UiDialogMultiPickerItem.
 */
using DRASANEX.Sims4.Network.Dialog;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiDialogMultiPicker: ProtoMessageBaseReduce<UiDialogMultiPicker>
		{
			[ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public UiDialogMultiPickerItem[] MultiPickerItems { get; set; }
		}

}
