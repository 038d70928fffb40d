/*
 * Protobuf message with two required floats: a fade duration and the target value to reach. No
 * defaults are declared, so both must be set.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class FadeFadeablePartOpacity : ProtoMessageBaseReduce<FadeFadeablePartOpacity>
    {
        [ProtoMember(1, Type = ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Duration { get; set; }

        [ProtoMember(2, Type = ValueTypes.Float, Kind = LabelKinds.Required)]
        public float TargetValue { get; set; }
    }
}
