/*
 * Protobuf message pairing a required fixed 8-byte skill id with a point count that defaults to
 * zero when absent.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class RetailEmployeeSkillData: ProtoMessageBaseReduce<RetailEmployeeSkillData>
		{
			[ProtoMember(1, ValueTypes.Fixed64, Kind=LabelKinds.Required)]
			public ulong SkillId { get; set; }

			[ProtoMember(2, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint CurrPoints { get; set; }
		}

}
