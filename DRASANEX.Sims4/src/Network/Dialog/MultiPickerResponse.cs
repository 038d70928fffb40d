/*
 * Carries a picker reply: a list of MultiPickerResponseItem entries, each pairing a PickerId with
 * its chosen uint Choices, plus an optional TextInput that stays null when absent.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog {
    public class MultiPickerResponse : ProtoMessageBaseReduce<MultiPickerResponse> {
        [global::ProtoBuffer.Serialization.ProtoMember(1,
             global::ProtoBuffer.Serialization.ValueTypes.Message,
             Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public MultiPickerResponseItem[] PickerResponses {
            get;
            set;
        }
        [global::ProtoBuffer.Serialization.ProtoMember(2,
             global::ProtoBuffer.Serialization.ValueTypes.String)]
        [DefaultValue(null)]
        public string TextInput { get; set; }
    }

    public class MultiPickerResponseItem : ProtoMessageBaseReduce<MultiPickerResponseItem> {
		/// <summary>
		/// Choices is packed into one length-delimited block of varints. A PickerId left at 0
		/// equals its DefaultValue, so a reader cannot tell 0 from an absent field.
		/// </summary>
		[global::ProtoBuffer.Serialization.ProtoMember(1,
			 global::ProtoBuffer.Serialization.ValueTypes.UInt32,
			 Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated,
			 PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public uint[] Choices {
			get;
			set;
		}
		[global::ProtoBuffer.Serialization.ProtoMember(2,
             global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PickerId { get; set; }
    }
}
