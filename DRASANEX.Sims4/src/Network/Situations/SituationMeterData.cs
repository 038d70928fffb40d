/*
 * Defines a meter as a protobuf message. It holds a required id, fixed-width minimum and maximum
 * values, localized text and tooltip messages, and a repeated list of SituationMeterThreshold
 * entries, one embedded message each.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationMeterData : ProtoMessageBaseReduce<SituationMeterData>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint MeterId { get; set; }

        /// <summary>
        /// Fixed32 always takes four bytes on the wire instead of a varint, though the C# type is
        /// still uint.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed32)]
        [DefaultValue(0)]
        public uint MinimumValue { get; set; }

        [ProtoMember(3, ValueTypes.Fixed32)]
        [DefaultValue(0)]
        public uint MaximumValue { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public global::DRASANEX.Sims4.Network.Localization.LocalizedString MeterText { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public global::DRASANEX.Sims4.Network.Localization.LocalizedString MeterTooltip { get; set; }

        [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SituationMeterThreshold[] Thresholds { get; set; }
    }
}
