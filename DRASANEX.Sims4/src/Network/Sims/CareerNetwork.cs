/*
 * Declares protocol-buffer messages for career and reward data: a career choice prompt for a Sim
 * with three lists of CareerInfo, a career situation toggle, a reward count, reward lists, a
 * reward payout and a social context update. The classes only hold data; the field tags and wire
 * types in each ProtoMemberAttribute define the encoding, and arrays left unassigned stay null.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    /// <summary>
    /// SimId and IsBranchSelect are required, and the three CareerInfo arrays are repeated fields
    /// with no defaults, so each stays null until assigned.
    /// </summary>
    public class CareerSelectionUI : ProtoMessageBaseReduce<CareerSelectionUI>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public CareerInfo[] CareerChoices { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool IsBranchSelect { get; set; }

        /// <summary>
        /// Explicit values 0 to 2; with DefaultValue(0), an unset Reason reads as JoinCareer.
        /// </summary>
        public enum SelectionReason
        {
            JoinCareer = 0,
            QuitCareer = 1,
            CalledInSick = 2,
        }

        [ProtoMemberAttribute(4, ValueTypes.Enum)]
        [DefaultValue(0)]
        public SelectionReason Reason { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerInfo[] ActiveCareerChoices { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerInfo[] VolunteerCareerChoices { get; set; }
    } // CareerSelectionUI


    public class CareerSituationEnable : ProtoMessageBaseReduce<CareerSituationEnable>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerSituationId { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Bool)]
        [DefaultValue(default(bool))]
        public bool Enable { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerUid { get; set; }
    }// CareerSituationEnable


    public class RewardCount : ProtoMessageBaseReduce<RewardCount>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Count { get; set; }
    }// RewardCount

    /// <summary>
    /// All three arrays use packed encoding, which writes each list as one length-delimited block.
    /// SimIds is Fixed64, so each id takes 8 bytes, while InstanceIds and RewardIds are varints.
    /// </summary>
    public class RewardList : ProtoMessageBaseReduce<RewardList>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] InstanceIds { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] RewardIds { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SimIds { get; set; }
    }// RewardList


    /// <summary>
    /// RewardId is required. Money, CasPartKeys and TraitIds are packed repeated numbers, and
    /// ObjectNames repeats LocalizedString messages, which are not packed.
    /// </summary>
    public class RewardPayout : ProtoMessageBaseReduce<RewardPayout>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong RewardId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] Money { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] CasPartKeys { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TraitIds { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public LocalizedString[] ObjectNames { get; set;}

    }


    /// <summary>
    /// Single optional Fixed64 field that defaults to 0.
    /// </summary>
    public class SocialContextUpdate : ProtoMessageBaseReduce<SocialContextUpdate>
    {
        [ProtoMemberAttribute(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong BitId { get; set; }
    }// SocialContextUpdate
} // DRASANEX.Sims4.Network.Sims
