/*
 * One meter threshold. It holds a required fixed 32-bit threshold value and an optional colour
 * stored as a uint varint that defaults to 0.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationMeterThreshold : ProtoMessageBaseReduce<SituationMeterThreshold>
    {
        [ProtoMember(1, ValueTypes.Fixed32, Kind = LabelKinds.Required)]
        public uint Threshold { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Color { get; set; }
    }
}
