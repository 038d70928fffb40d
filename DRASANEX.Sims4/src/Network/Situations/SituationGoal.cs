/*
 * Describes one situation goal as a protobuf message. Only the numeric id is required. Icon, name,
 * tooltip, audio resource key and preference tooltip are optional embedded messages defaulting to
 * null. Iteration counts, display type, highlight and preference are scalars defaulting to 0 or
 * false.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationGoal : ProtoMessageBaseReduce<SituationGoal>
    {
	    [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
	    public uint GoalId { get; set; }

	    /// <summary>
	    /// The global:: prefix resolves the type from the root namespace, because this file has no
	    /// using directive for the UI, Localization or ResourceKeys namespaces.
	    /// </summary>
	    [ProtoMember(2, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.UI.IconInfo IconInfo { get; set; }

	    [ProtoMember(3, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.Localization.LocalizedString GoalName { get; set; }

	    /// <summary>
	    /// MaxIterations and CurrentIterations are independent counters. Nothing here holds
	    /// CurrentIterations at or below MaxIterations.
	    /// </summary>
	    [ProtoMember(4, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint MaxIterations { get; set; }

	    [ProtoMember(5, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint CurrentIterations { get; set; }

	    [ProtoMember(6, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.Localization.LocalizedString GoalTooltip { get; set; }

	    [ProtoMember(7, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.ResourceKeys.ResourceKey AudioSting { get; set; }

	    [ProtoMember(8, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint DisplayType { get; set; }

	    [ProtoMember(9, ValueTypes.Bool)]
	    [DefaultValue(false)]
	    public bool HighlightGoal { get; set; }

	    [ProtoMember(10, ValueTypes.UInt32)]
	    [DefaultValue(0)]
	    public uint GoalPreference { get; set; }

	    [ProtoMember(11, ValueTypes.Message)]
	    [DefaultValue(null)]
	    public global::DRASANEX.Sims4.Network.Localization.LocalizedString GoalPreferenceTooltip { get; set; }
	}
}
