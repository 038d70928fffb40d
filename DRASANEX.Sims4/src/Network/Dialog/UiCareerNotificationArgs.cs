/*
 * Protobuf message carrying career details for a notification: the career uid, level and track, a
 * separate user career level, the sim id, a paid time off count and flag, and a work schedule
 * message.
 */
using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.S4Common;
using System.ComponentModel;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiCareerNotificationArgs: ProtoMessageBaseReduce<UiCareerNotificationArgs>
		{
			[ProtoMember(1, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong CareerUid { get; set; }

			[ProtoMember(2, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint CareerLevel { get; set; }

			[ProtoMember(3, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong CareerTrack { get; set; }

			[ProtoMember(4, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint UserCareerLevel { get; set; }

			[ProtoMember(5, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong SimId { get; set; }

			[ProtoMember(6, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint PaidTimeOffAvailable { get; set; }

			[ProtoMember(7, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public Schedule WorkSchedule { get; set; }

			/// <summary>
			/// Stored apart from PaidTimeOffAvailable, so a nonzero count can be sent with this
			/// flag set.
			/// </summary>
			[ProtoMember(8, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool PaidTimeOffDisabled { get; set; }
		}

}
