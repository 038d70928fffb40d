using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    /// <summary>
    /// Sets gameplay channel values and audio parameters for a source object; tags 1 and 2 are
    /// unused.
    /// </summary>
    public class ConfigureAwarenessSourceObject : ProtoMessageBaseReduce<ConfigureAwarenessSourceObject>
    {
        [ProtoMember(3, ValueTypes.TYPE_MESSAGE, Kind = LabelKinds.REPEATED)]
        public GameplayChannelValue[] GameplayChannelValues { get; set; }

        [ProtoMember(4, ValueTypes.TYPE_FLOAT)]
        [DefaultValue(0)]
        public float AudioVolumeMultiplier { get; set; }

        [ProtoMember(5, ValueTypes.TYPE_FLOAT)]
        [DefaultValue(0)]
        public float AudioFullVolumeRadius { get; set; }

        [ProtoMember(6, ValueTypes.TYPE_FLOAT)]
        [DefaultValue(0)]
        public float AudioFalloffRadius { get; set; }

        /// <summary>
        /// Both fields are required; one entry per channel value.
        /// </summary>
        public class GameplayChannelValue : ProtoMessageBaseReduce<GameplayChannelValue>
        {
            [ProtoMember(1, ValueTypes.TYPE_ENUM, Kind = LabelKinds.REQUIRED)]
            public AwarenessChannelName Name { get; set; }

            [ProtoMember(2, ValueTypes.TYPE_FLOAT, Kind = LabelKinds.REQUIRED)]
            public float Value { get; set; }
        }
    }
}
