/*
 * Protobuf message for a painting: a required painting id and reveal level, plus an optional
 * overlay flag, an effect value and three optional 64-bit texture ids that default to 0.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetPainting : ProtoMessageBaseReduce<SetPainting>
    {
        /// <summary>
        /// The constructor mirrors the declared defaults because DefaultValueAttribute assigns
        /// nothing. Effect starts at uint.MaxValue, which is 4294967295, not 0.
        /// </summary>
        public SetPainting()
        {
            UseOverlay = false;
            Effect = uint.MaxValue;
        }

        [ProtoMember(1, Type = ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Painting { get; set; }

        [ProtoMember(2, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint RevealLevel { get; set; }

        [ProtoMember(3, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool UseOverlay { get; set; }

        [ProtoMember(4, Type = ValueTypes.UInt32), DefaultValue((long)uint.MaxValue)]
        public uint Effect { get; set; }

        [ProtoMember(5, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong StageTextureId { get; set; }

        [ProtoMember(6, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong OverlayTextureId { get; set; }

        [ProtoMember(7, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong RevealTextureId { get; set; }
    }
}
