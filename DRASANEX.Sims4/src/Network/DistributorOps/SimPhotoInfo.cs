/*
 * Protobuf message describing one participant in a photo: its sim id as a fixed eight-byte value,
 * an optional Vector3 position and an optional AnimationStateRequest pose. The position and pose
 * are both null by default. TakePhoto carries a repeated list of these.
 */
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Animation;
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SimPhotoInfo : ProtoMessageBaseReduce<SimPhotoInfo>
    {
        [ProtoMember(1, Type = ValueTypes.Fixed64), DefaultValue(0)]
        public ulong ParticipantSimId { get; set; }

        [ProtoMember(2, Type = ValueTypes.Message), DefaultValue(null)]
        public Vector3 ParticipantSimPosition { get; set; }

        [ProtoMember(3, Type = ValueTypes.Message), DefaultValue(null)]
        public AnimationStateRequest AnimationPose { get; set; }
    }
}
