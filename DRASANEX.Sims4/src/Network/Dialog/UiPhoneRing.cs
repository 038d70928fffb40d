/*
 * Protobuf message for a phone ring: a ring type enum, an optional dialog message and a caller id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiPhoneRing: ProtoMessageBaseReduce<UiPhoneRing>
		{
			public enum UiPhoneRingType
			{
				      None 						= 0,
				      Buzz 						= 1,
				      Ring 						= 2,
				      Alarm 					= 3
			}
			
			/// <summary>
			/// Sets None, which is 0, the C# default for the enum and also its declared
			/// DefaultValue.
			/// </summary>
			public UiPhoneRing() {
				PhoneRingType = UiPhoneRingType.None;
			}

			[ProtoMember(1, ValueTypes.Enum)]
			[DefaultValue(UiPhoneRingType.None)]
			public UiPhoneRingType PhoneRingType { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public UiDialogMessage Dialog { get; set; }

			[ProtoMember(3, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong CallerId { get; set; }
		}

}
