/*
 * Sets what an object feeds into awareness channels: explicit values for gameplay channels, and an
 * audio volume multiplier with full-volume and falloff radii. Each GameplayChannelValue pairs a
 * required channel name with a required float value.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class ConfigureAwarenessSourceObject : ProtoMessageBaseReduce<ConfigureAwarenessSourceObject>
    {
        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public GameplayChannelValue[] GameplayChannelValues { get; set; }

        /// <summary>
        /// The three audio floats default to 0 when unset.
        /// </summary>
        [ProtoMember(4, ValueTypes.Float)]
        [DefaultValue(0)]
        public float AudioVolumeMultiplier { get; set; }

        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float AudioFullVolumeRadius { get; set; }

        [ProtoMember(6, ValueTypes.Float)]
        [DefaultValue(0)]
        public float AudioFalloffRadius { get; set; }

        public class GameplayChannelValue : ProtoMessageBaseReduce<GameplayChannelValue>
        {
            [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
            public AwarenessChannelName Name { get; set; }

            [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
            public float Value { get; set; }
        }
    }
}
