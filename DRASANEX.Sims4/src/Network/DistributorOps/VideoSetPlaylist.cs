/*
 * Protobuf message setting a video playlist. It holds a required version id and a required
 * final-loop flag, plus a repeated list of clip ResourceKeys. The remaining fields are optional:
 * an overlay flag, mute speed, distortion speed, a replacement audio clip id and an append flag.
 */
using DRASANEX.Sims4.Network.Animation;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class VideoSetPlaylist : ProtoMessageBaseReduce<VideoSetPlaylist>
    {
        /// <summary>
        /// Only AppendClip is assigned, to false, matching its declared default. The other optional
        /// fields rely on the type defaults 0 and false, which equal their attributes.
        /// </summary>
        public VideoSetPlaylist()
        {
            AppendClip = false;
        }

        [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint VersionId { get; set; }

        [ProtoMember(2, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ResourceKey[] ClipKeys { get; set; }

        [ProtoMember(3, Type = ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool FinalLoop { get; set; }

        [ProtoMember(4, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool VideoOverlay { get; set; }

        [ProtoMember(5, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint MuteSpeed { get; set; }

        [ProtoMember(6, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint DistortionSpeed { get; set; }

        [ProtoMember(7, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong SpeedAudioClipReplacement { get; set; }

        [ProtoMember(8, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool AppendClip { get; set; }
    }
}
