/*
 * Protobuf message with one required float dimmer value at tag 1, written as four fixed bytes.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetLightDimmer : ProtoMessageBaseReduce<SetLightDimmer>
    {
        [ProtoMember(1, Type = ProtoBuffer.Serialization.ValueTypes.Float, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public float Dimmer { get; set; }
    }
}
