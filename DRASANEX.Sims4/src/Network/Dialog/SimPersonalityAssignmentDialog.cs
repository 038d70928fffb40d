/*
 * Protobuf message for a personality assignment dialog on one sim. It has four required parts: the
 * sim id, the base dialog message, a secondary title and an age description. The rest are optional
 * texts, a trait slot count, single trait and aspiration ids, and packed lists of trait,
 * aspiration and skill ids. The single ids default to zero when unset.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class SimPersonalityAssignmentDialog: ProtoMessageBaseReduce<SimPersonalityAssignmentDialog>
		{
			/// <summary>
			/// Encoded as a varint UInt64, not as the Fixed64 used for sim ids in the retail
			/// messages; changing the wire type would break decoding by peers.
			/// </summary>
			[ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
			public ulong SimId { get; set; }

			[ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Required)]
			public UiDialogMessage Dialog { get; set; }

			[ProtoMember(3, ValueTypes.Message, Kind=LabelKinds.Required)]
			public LocalizedString SecondaryTitle { get; set; }

			[ProtoMember(4, ValueTypes.Message, Kind=LabelKinds.Required)]
			public LocalizedString AgeDescription { get; set; }

			[ProtoMember(5, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString NamingTitleText { get; set; }

			[ProtoMember(6, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LocalizedString AspirationsAndTraitAssignmentText { get; set; }

			[ProtoMember(7, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong AvailableTraitSlots { get; set; }

			/// <summary>
			/// Packed, so all ids go in one length-delimited block instead of one tag per element.
			/// </summary>
			[ProtoMember(8, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] CurrentPersonalityTraitIds { get; set; }

			[ProtoMember(9, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] AvailablePersonalityTraitIds { get; set; }

			[ProtoMember(10, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] AvailableAspirationIds { get; set; }

			[ProtoMember(11, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool IsFemale { get; set; }

			[ProtoMember(12, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong CurrentAspirationId { get; set; }

			[ProtoMember(13, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong CurrentAspirationTraitId { get; set; }

			[ProtoMember(14, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong ReplaceTraitId { get; set; }

			[ProtoMember(15, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong RewardTraitId { get; set; }

			[ProtoMember(16, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] CurrentSkillIds { get; set; }

			/// <summary>
			/// The levels are uint32 while the skill ids beside them are uint64, and this class
			/// does not tie the two arrays together by length.
			/// </summary>
			[ProtoMember(17, ValueTypes.UInt32, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public uint[] PreviousSkillLevels { get; set; }

			[ProtoMember(18, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] PreviousSkillIds { get; set; }

			[ProtoMember(19, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
			public ulong[] UnlockedTraitIds { get; set; }
		}

}
