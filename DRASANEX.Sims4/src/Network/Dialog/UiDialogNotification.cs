/*
 * Protobuf message for a notification dialog, with nested enums for expand behavior, criticality,
 * level and visual type. It also carries two optional icon responses, a save uid, a persist flag
 * and optional career args.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiDialogNotification: ProtoMessageBaseReduce<UiDialogNotification>
		{
			/// <summary>
			/// The enum values are what goes on the wire, so renumbering them changes how peers
			/// read existing messages.
			/// </summary>
			public enum NotificationVisualType {
				Information = 0,
				Speech = 1,
				SpecialMoment = 2,
			}

			public enum NotificationExpandBehavior {
				UserSetting = 0,
				ForceExpand = 1,
			}

			public enum NotificationCriticality {
				Default = 0,
				Urgent = 1,
			}

			public enum NotificationLevel {
				Player = 0,
				Sim = 1,
				Gallery = 2,
			}
			
			/// <summary>
			/// DefaultValueAttribute assigns nothing, and a C# bool starts false, so the
			/// constructor sets DoesPersist to match its declared default of true.
			/// </summary>
			public UiDialogNotification() {
				DoesPersist = true;
			}

			[ProtoMember(1, ValueTypes.Enum)]
			[DefaultValue(0)]
			public NotificationExpandBehavior ExpandBehavior { get; set; }

			[ProtoMember(2, ValueTypes.Enum)]
			[DefaultValue(0)]
			public NotificationCriticality Criticality { get; set; }

			[ProtoMember(3, ValueTypes.Enum)]
			[DefaultValue(0)]
			public NotificationLevel InformationLevel { get; set; }

			[ProtoMember(4, ValueTypes.Enum)]
			[DefaultValue(0)]
			public NotificationVisualType VisualType { get; set; }

			[ProtoMember(5, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public UiDialogChoiceMessage PrimaryIconResponse { get; set; }

			[ProtoMember(6, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public UiDialogChoiceMessage SecondaryIconResponse { get; set; }

			[ProtoMember(7, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong SaveUid { get; set; }

			[ProtoMember(8, ValueTypes.Bool)]
			[DefaultValue(true)]
			public bool DoesPersist { get; set; }

			[ProtoMember(9, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public UiCareerNotificationArgs CareerArgs { get; set; }
		}
}
