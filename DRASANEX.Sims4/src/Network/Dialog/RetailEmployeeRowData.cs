/*
 * Protobuf message for one sim's row in an employee list: a required fixed 8-byte sim id, optional
 * satisfaction text and pay, per-skill entries, and a current and a maximum career level.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class RetailEmployeeRowData: ProtoMessageBaseReduce<RetailEmployeeRowData>
		{
			/// <summary>
			/// Fixed64 always takes 8 bytes on the wire, unlike the varint integers below it.
			/// </summary>
			[ProtoMember(1, ValueTypes.Fixed64, Kind=LabelKinds.Required)]
			public ulong SimId { get; set; }

			[ProtoMember(2, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString SatisfactionString { get; set; }

			[ProtoMember(3, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint Pay { get; set; }

			[ProtoMember(4, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public RetailEmployeeSkillData[] SkillData { get; set; }

			[ProtoMember(5, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint CurrentCareerLevel { get; set; }

			[ProtoMember(6, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint MaxCareerLevel { get; set; }
		}

}
