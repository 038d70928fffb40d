/*
 * Declares the whim wire messages: SetCurrentWhims carries a repeated list of WhimGoal entries,
 * each a nested message whose fourteen fields are all optional. WhimGoal's constructor presets
 * three fields to their declared defaults, and its WhimType enum is encoded by member position.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class WhimGoal : ProtoMessageBaseReduce< WhimGoal >
    {
        /// <summary>
        /// Default is encoded as 0 and Dare as 1; Default is also the declared default of WhimType,
        /// so reordering the members changes both the encoding and the default.
        /// </summary>
        public enum WhimGoalWhimType
        {
            Default,
            Dare
        }

        /// <summary>
        /// Sets WhimTargetSim, WhimEmotional and WhimMoodGuid64 to the same values that their
        /// DefaultValue attributes declare, so a new instance starts at those defaults.
        /// </summary>
        public WhimGoal() {
            WhimTargetSim = 0;
            WhimEmotional = false;
            WhimMoodGuid64 = 0;
        }

        /// <summary>
        /// A UInt64 varint, unlike WhimTargetSim, which is Fixed64.
        /// </summary>
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( 0 )]
        public ulong WhimGuid64
        {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString WhimName
        {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint WhimScore
        {
            get;
            set;
        }

        [ProtoMember( 4, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool WhimNoncancel
        {
            get;
            set;
        }

        [ProtoMember( 5, ValueTypes.Message )]
        [DefaultValue( null )]
        public ResourceKey WhimIconKey
        {
            get;
            set;
        }

        /// <summary>
        /// WhimGoalCount and WhimCurrentCount are independent fields; nothing here keeps the
        /// current count at or below the goal count.
        /// </summary>
        [ProtoMember( 6, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint WhimGoalCount
        {
            get;
            set;
        }

        [ProtoMember( 7, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint WhimCurrentCount
        {
            get;
            set;
        }

        /// <summary>
        /// Fixed64, unlike WhimGuid64 and WhimMoodGuid64, so this id always takes eight bytes.
        /// </summary>
        [ProtoMember( 8, ValueTypes.Fixed64 )]
        [DefaultValue( 0UL )]
        public ulong WhimTargetSim {
            get;
            set;
        }

        [ProtoMember( 9, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString WhimTooltip {
            get;
            set;
        }

        [ProtoMember( 10, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool WhimEmotional {
            get;
            set;
        }

        [ProtoMember( 11, ValueTypes.UInt64 )]
        [DefaultValue( 0UL )]
        public ulong WhimMoodGuid64 {
            get;
            set;
        }

        [ProtoMember( 12, ValueTypes.Message )]
        [DefaultValue( null )]
        public LocalizedString WhimTooltipReason {
            get;
            set;
        }

        [ProtoMember( 13, ValueTypes.Bool )]
        [DefaultValue( false )]
        public bool WhimLocked {
            get;
            set;
        }

        [ProtoMember( 14, ValueTypes.Enum )]
        [DefaultValue( WhimGoalWhimType.Default )]
        public WhimGoalWhimType WhimType {
            get;
            set;
        }
    }

    public class SetCurrentWhims : ProtoMessageBaseReduce< SetCurrentWhims >
    {
        /// <summary>
        /// Each WhimGoal is written as its own length-delimited record under field 1, in array
        /// order.
        /// </summary>
        [ProtoMember( 1, ValueTypes.Message, Kind = LabelKinds.Repeated )]
        public WhimGoal[] WhimGoals
        {
            get;
            set;
        }
    }
}
