/*
 * Declares the career wire messages as attribute-mapped protobuf classes. SetCareer is the central
 * record: SetCareers bundles many of them, EndOfWorkdayPromotion embeds one, and SetCareer itself
 * nests a GigInfo and a Schedule. AuditionUpdate wraps a GigInfo with an icon, and SetAtWorkInfos
 * bundles SetAtWorkInfo entries that carry a CareerUid of the same number and type as SetCareer,
 * EndOfWorkday and DisplayCareerTooltip. The field numbers, not the property order, define the
 * wire layout, so renumbering a field breaks compatibility with data already encoded.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.S4Common;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    /// <summary>
    /// Every field is optional and declares a zero or null default through DefaultValue; the same
    /// message is nested as SetCareer field 18 and AuditionUpdate field 1.
    /// </summary>
    public class GigInfo : ProtoMessageBaseReduce<GigInfo>
    {
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong GigType{ get; set; }

        /// <summary>
        /// Nested LocalizedString message, written as a length-delimited record when set.
        /// </summary>
        [ProtoMember( 2, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString GigName{ get; set; }

        [ProtoMember( 3, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong GigTime{ get; set; }

        /// <summary>
        /// Nested ResourceKey message; null is the declared default.
        /// </summary>
        [ProtoMember( 4, ValueTypes.Message )]
        [DefaultValue( null )]
        public ResourceKey GigIcon {
            get;
            set;
        }

        /// <summary>
        /// MinPay and MaxPay are independent fields: the class enforces no ordering between them,
        /// so any pair of uint values encodes as given.
        /// </summary>
        [ProtoMember( 5, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint MinPay {
            get;
            set;
        }

        [ProtoMember( 6, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint MaxPay {
            get;
            set;
        }

        [ProtoMember( 7, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong AuditionTime { get; set; }

        [ProtoMember( 8, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString GigDescription { get; set; }
    }

    /// <summary>
    /// Both fields are optional with null defaults, so a GigInfo can be sent without a recommended
    /// task and the reverse.
    /// </summary>
    public class AuditionUpdate : ProtoMessageBaseReduce<AuditionUpdate>
    {
        [ProtoMember( 1, ValueTypes.Message )]
        [DefaultValue( null )]
        public GigInfo AuditionInfo {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Message )]
        [DefaultValue( null )]
        public UI.IconInfo RecommendedTask {
            get;
            set;
        }
    }

    /// <summary>
    /// Of its eighteen fields, numbered 1 to 18 without gaps, only CareerUid and CareerLevel are
    /// required; ActiveAssignments is repeated and the other fifteen are optional.
    /// </summary>
    public class SetCareer : ProtoMessageBaseReduce< SetCareer >
    {
        [ProtoMember( 1, ValueTypes.UInt64, Kind = LabelKinds.Required )]
        public ulong CareerUid
        {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint CareerLevel
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only signed field here; protobuf writes a negative Int32 as a ten-byte
        /// varint, while 0 to 127 take one byte.
        /// </summary>
        [ProtoMember( 3, ValueTypes.Int32 )]
        [DefaultValue( 0 )]
        public int Performance
        {
            get;
            set;
        }

        [ProtoMember( 4, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString Company
        {
            get;
            set;
        }

        [ProtoMember( 5, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool AutoWork {
            get;
            set;
        }

        [ProtoMember( 6, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong CareerTrack {
            get;
            set;
        }

        [ProtoMember(7, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint UserCareerLevel
        {
            get;
            set;
        }

        [ProtoMember(8, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool PerformanceComplete
        {
            get;
            set;
        }

        [ProtoMember( 9, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString PerformanceTooltip
        {
            get;
            set;
        }

        [ProtoMember( 10, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool SkipNextShift {
            get;
            set;
        }

        [ProtoMember( 11, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool IsRetired {
            get;
            set;
        }

        [ProtoMember(12, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PaidTimeOffAvailable {
            get;
            set;
        }

        [ProtoMember(13, ValueTypes.UInt32)]
        [DefaultValue( 0 )]
        public uint Pay {
            get;
            set;
        }

        [ProtoMember( 14, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint PayRaiseCount {
            get;
            set;
        }

        [ProtoMember( 15, ValueTypes.Message )]
        [DefaultValue( null )]
        public Schedule WorkSchedule {
            get;
            set;
        }

        /// <summary>
        /// Packed repeated: all ids go into one length-delimited record of varints, so the ids {1,
        /// 300} take 1 + 2 = 3 payload bytes after the tag and the length.
        /// </summary>
        [ProtoMember( 16, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed )]
        public ulong[] ActiveAssignments {
            get;
            set;
        }

        [ProtoMember( 17, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool PaidTimeOffDisabled {
            get;
            set;
        }

        [ProtoMember(18, ValueTypes.Message)]
        [DefaultValue(null)]
        public GigInfo GigInfo { get; set; }
    }

    /// <summary>
    /// Careers holds messages, which protobuf never packs, so each SetCareer is written as its own
    /// length-delimited record under field 1, in array order.
    /// </summary>
    public class SetCareers : ProtoMessageBaseReduce<SetCareers>
    {
        [ProtoMember( 1, ValueTypes.Message, Kind = LabelKinds.Repeated )]
        public SetCareer[] Careers
        {
            get;
            set;
        }

        /// <summary>
        /// CustomName and CustomDescription are optional strings with null defaults.
        /// </summary>
        [ProtoMember( 2, ValueTypes.String )]
        [DefaultValue( null )]
        public string CustomName
        {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.String )]
        [DefaultValue( null )]
        public string CustomDescription
        {
            get;
            set;
        }
    }

    public class SetAtWorkInfo : ProtoMessageBaseReduce<SetAtWorkInfo>
    {
        /// <summary>
        /// Each member is encoded by its position, Over = 0 through AssignmentLate = 6, so
        /// Assignment is sent as 5; inserting or reordering members changes what encoded values
        /// mean.
        /// </summary>
        public enum AtWorkState
        {
            Over,
            Available,
            Attending,
            Late,
            TimeOff,
            Assignment,
            AssignmentLate
        }


        /// <summary>
        /// Required, with the same field number and type as SetCareer.CareerUid.
        /// </summary>
        [ProtoMember( 1, ValueTypes.UInt64, Kind = LabelKinds.Required )]
        public ulong CareerUid
        {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool AttendedWork {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool LeftWork {
            get;
            set;
        }

        /// <summary>
        /// Over, the member with value 0, is the declared default.
        /// </summary>
        [ProtoMember(4, ValueTypes.Enum)]
        [DefaultValue(AtWorkState.Over)]
        public AtWorkState WorkState {
            get;
            set;
        }

        [ProtoMember( 5, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString PanelString {
            get;
            set;
        }

        [ProtoMember( 6, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString TooltipString {
            get;
            set;
        }

        [ProtoMember( 7, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint EndTimeOverride {
            get;
            set;
        }

        [ProtoMember( 8, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool EnableGoToWork {
            get;
            set;
        }
    }

    /// <summary>
    /// CareerUid is a UInt64 varint while SimId is Fixed64, so SimId always takes eight bytes
    /// regardless of its value.
    /// </summary>
    public class DisplayCareerTooltip : ProtoMessageBaseReduce<DisplayCareerTooltip>
    {
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( 0 )]
        public ulong CareerUid {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Fixed64 )]
        [DefaultValue( (ulong)0 )]
        public ulong SimId {
            get;
            set;
        }
    }

    /// <summary>
    /// Each SetAtWorkInfo is written as its own length-delimited record under field 1.
    /// </summary>
    public class SetAtWorkInfos : ProtoMessageBaseReduce<SetAtWorkInfos>
    {
        [ProtoMember( 1, ValueTypes.Message, Kind = LabelKinds.Repeated )]
        public SetAtWorkInfo[] AtWorkInfos
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Both fields are required, and Career embeds a full SetCareer, so that record's own required
    /// CareerUid and CareerLevel apply inside it too.
    /// </summary>
    public class EndOfWorkdayPromotion : ProtoMessageBaseReduce<EndOfWorkdayPromotion>
    {
        [ProtoMember( 1, ValueTypes.Message, Kind = LabelKinds.Required )]
        public LocalizedString Text
        {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Message, Kind = LabelKinds.Required )]
        public SetCareer Career {
            get;
            set;
        }
    }

    /// <summary>
    /// The first four fields are required; PaidTimeOffEarned and Promotion are optional, and
    /// Promotion declares null as its default.
    /// </summary>
    public class EndOfWorkday : ProtoMessageBaseReduce<EndOfWorkday>
    {
        [ProtoMember( 1, ValueTypes.UInt64, Kind = LabelKinds.Required )]
        public ulong CareerUid
        {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Message, Kind = LabelKinds.Required )]
        public LocalizedString ScoreText
        {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.Message, Kind = LabelKinds.Required )]
        public ResourceKey LevelIcon
        {
            get;
            set;
        }

        [ProtoMember( 4, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint MoneyEarned
        {
            get;
            set;
        }

        [ProtoMember( 5, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint PaidTimeOffEarned
        {
            get;
            set;
        }

        [ProtoMember( 6, ValueTypes.Message )]
        [DefaultValue( null )]
        public EndOfWorkdayPromotion Promotion {
            get;
            set;
        }
    }
}
