/*
 * Protobuf message with one optional Vector3 color, null by default, sent as a nested message at
 * tag 1.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetLightColor : ProtoMessageBaseReduce<SetLightColor>
    {
        [ProtoMember(1, Type = ValueTypes.Message), DefaultValue(null)]
        public Vector3 Color { get; set; }
    }
}
