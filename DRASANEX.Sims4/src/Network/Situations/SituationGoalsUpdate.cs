/*
 * Sends a situation's goal list, an optional major goal, the id of a completed goal and a status
 * value. Goals holds one embedded SituationGoal message per element.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationGoalsUpdate : ProtoMessageBaseReduce<SituationGoalsUpdate>
    {
        /// <summary>
        /// Tags begin at 2 in this class. Fields are matched by number, so that is the tag to keep.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SituationId { get; set; }

        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SituationGoal[] Goals { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CompletedGoalId { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public SituationGoal MajorGoal { get; set; }

        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint GoalStatus { get; set; }
    }
}
