/*
 * Same shape as FadeFadeablePartOpacity: a required float duration at tag 1 and a required float
 * target value at tag 2.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class FadeOpacity : ProtoMessageBaseReduce<FadeOpacity>
    {
        [ProtoMember(1, Type = ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Duration { get; set; }

        [ProtoMember(2, Type = ValueTypes.Float, Kind = LabelKinds.Required)]
        public float TargetValue { get; set; }
    }
}
