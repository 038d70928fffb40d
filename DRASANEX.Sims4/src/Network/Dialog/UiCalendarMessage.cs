/*
 * Protobuf message for one calendar entry: an event type code, an icon, a start time, lot and zone
 * ids, a description, and packed lists of sim and tradition ids. Every field is optional, with
 * zero or null as its default.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class UiCalendarMessage: ProtoMessageBaseReduce<UiCalendarMessage>
		{
			[ProtoMember(1, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint EventType { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public IconInfo CalendarIcon { get; set; }

			[ProtoMember(3, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong StartTime { get; set; }

			[ProtoMember(4, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong LotId { get; set; }

			[ProtoMember(5, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString Description { get; set; }

			/// <summary>
			/// Packed repeated field, so the sim ids travel in one length-delimited block rather
			/// than one tag per id.
			/// </summary>
			[ProtoMember(6, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] SimIds { get; set; }

			[ProtoMember(7, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong ZoneId { get; set; }

			[ProtoMember(8, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] TraditionIds { get; set; }
		}
}
