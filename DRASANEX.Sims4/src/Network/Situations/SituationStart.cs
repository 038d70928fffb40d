/*
 * Describes a situation's start in one protobuf message with tags 1 to 25 and no gaps. Score,
 * participants, icon, level data, meters and job assignments come as embedded or repeated
 * messages, followed by ids, times, display settings and flags. Score and IconInfo are the only
 * required fields. Repeated message fields write one embedded record per element, while SimIds is
 * a packed list of fixed 64-bit values. A new field needs a fresh tag number; reusing one would
 * misread encoded data.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationStart : ProtoMessageBaseReduce<SituationStart>
    {
	    [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
	    public uint Score { get; set; }

	    /// <summary>
	    /// Participants, SimIds and SimJobs are separate lists. This class keeps no link or length
	    /// check between them.
	    /// </summary>
	    [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	    public SituationSimScore[] Participants { get; set; }

	    /// <summary>
	    /// This field is required and has no DefaultValue. Under protobuf's required-field rule, a
	    /// message without it is incomplete.
	    /// </summary>
	    [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Required)]
	    public global::DRASANEX.Sims4.Network.UI.IconInfo IconInfo { get; set; }

	    [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	    public SituationLevelData[] LevelData { get; set; }

	    [ProtoMember(5, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.DistributorOps.OperationList OperationList { get; set; }

	    [ProtoMember(6, ValueTypes.UInt64)]
	    [DefaultValue(0)]
	    public ulong EndTime { get; set; }

	    [ProtoMember(7, ValueTypes.UInt64)]
	    [DefaultValue(0)]
	    public ulong SituationId { get; set; }

	    [ProtoMember(8, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public SituationLevelUpdate CurrentLevel { get; set; }

	    /// <summary>
	    /// Packed with Fixed64, so each id adds exactly eight bytes inside one length-delimited
	    /// block.
	    /// </summary>
	    [ProtoMember(9, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	    public ulong[] SimIds { get; set; }

	    [ProtoMember(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	    public SituationJobAssignment[] SimJobs { get; set; }

	    /// <summary>
	    /// StartTime sits on tag 11, apart from EndTime on tag 6. Both are unsigned 64-bit varints
	    /// defaulting to 0.
	    /// </summary>
	    [ProtoMember(11, ValueTypes.UInt64)]
	    [DefaultValue(0)]
	    public ulong StartTime { get; set; }

	    [ProtoMember(12, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.ResourceKeys.ResourceKey StartAudioSting { get; set; }

	    [ProtoMember(13, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool ScoringEnabled { get; set; }

	    [ProtoMember(14, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool IsActiveCareer { get; set; }

	    [ProtoMember(15, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool HasStayedLate { get; set; }

	    [ProtoMember(16, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	    public SituationMeterData[] MeterData { get; set; }

	    [ProtoMember(17, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint DisplayType { get; set; }

	    [ProtoMember(18, ValueTypes.Fixed64)]
	    [DefaultValue(0)]
	    public ulong LinkedSimId { get; set; }

	    [ProtoMember(19, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool ForceGoalsEnabled { get; set; }

	    [ProtoMember(20, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint UserFacingType { get; set; }

	    [ProtoMember(21, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool AllowNonPrestigeEvents { get; set; }

	    [ProtoMember(22, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint DisplayPriority { get; set; }

	    [ProtoMember(23, ValueTypes.UInt64)]
	    [DefaultValue(0)]
	    public ulong DisplayDelay { get; set; }

	    [ProtoMember(24, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool FromLoad { get; set; }

	    [ProtoMember(25, ValueTypes.UInt64)]
	    [DefaultValue(0)]
	    public ulong SituationGuid { get; set; }
	}
}
