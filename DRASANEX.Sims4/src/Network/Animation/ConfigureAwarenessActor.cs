/*
 * Configures how an actor's awareness channels behave. It holds a packed list of channels to drop,
 * a list of per-channel options to set, and the inner and outer proximity radii. Each
 * ChannelOptions entry names one channel by AwarenessChannelName and carries its evaluation mode,
 * gate, gain, limit, trigger delta, a type name, and hold and cool-down times. Field tags start at
 * 3, so tags 1 and 2 are not used in this message.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class ConfigureAwarenessActor : ProtoMessageBaseReduce<ConfigureAwarenessActor>
    {
        /// <summary>
        /// Packed encoding writes all enum values of this repeated field in one length-delimited
        /// run instead of one tag per value.
        /// </summary>
        [ProtoMember(3, ValueTypes.Enum, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public AwarenessChannelName[] ChannelsToRemove { get; set; }

        [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ChannelOptions[] ChannelsToConfigure { get; set; }

        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float ProximityInnerRadius { get; set; }

        [ProtoMember(6, ValueTypes.Float)]
        [DefaultValue(0)]
        public float ProximityOuterRadius { get; set; }

        public class ChannelOptions : ProtoMessageBaseReduce<ChannelOptions>
        {
            /// <summary>
            /// DefaultValue only records metadata and does not set the property, so the constructor
            /// sets HoldTime and CoolDownTime to 1.5 to match their declared defaults; the other
            /// floats start at 0, as the language gives them.
            /// </summary>
            public ChannelOptions()
            {
                HoldTime = 1.5f;
                CoolDownTime = 1.5f;
            }

            [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
            public AwarenessChannelName Name { get; set; }

            [ProtoMember(2, ValueTypes.Enum)]
            [DefaultValue(0)]
            public ChannelEvaluationMode EvalMode { get; set; }

            [ProtoMember(3, ValueTypes.Float)]
            [DefaultValue(0)]
            public float Gate { get; set; }

            [ProtoMember(4, ValueTypes.Float)]
            [DefaultValue(0)]
            public float Gain { get; set; }

            [ProtoMember(5, ValueTypes.Float)]
            [DefaultValue(0)]
            public float Limit { get; set; }

            [ProtoMember(6, ValueTypes.Float)]
            [DefaultValue(0)]
            public float TriggerThresholdDelta { get; set; }

            [ProtoMember(7, ValueTypes.String)]
            [DefaultValue(null)]
            public string TypeName { get; set; }

            [ProtoMember(8, ValueTypes.Float)]
            [DefaultValue(1.5)]
            public float HoldTime { get; set; }

            [ProtoMember(9, ValueTypes.Float)]
            [DefaultValue(1.5)]
            public float CoolDownTime { get; set; }
        }

        /// <summary>
        /// EvalMode defaults to 0, which is Peak; SumSplitsign is 3 and AverageSplitsign is 4.
        /// </summary>
        public enum ChannelEvaluationMode
        {
            Peak,
            Average,
            Sum,
            SumSplitsign,
            AverageSplitsign,
        }
    }
}
