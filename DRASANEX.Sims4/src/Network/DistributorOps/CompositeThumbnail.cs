/*
 * Defines two protobuf messages for building a thumbnail by compositing. CompositeThumbnail names
 * a source URL, a composite target and a target object, carries two flags, and holds any number of
 * CompositeParams. Each CompositeParams gives a texture hash plus scale and offset pairs for a
 * base layer and an overlay layer, an optional overlay color and a technique number. Each
 * property's ProtoMember number fixes its wire tag, so renumbering a property breaks compatibility
 * with data that is already encoded.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class CompositeParams : ProtoMessageBaseReduce<CompositeParams>
    {
        /// <summary>
        /// DefaultValueAttribute assigns nothing by itself, so the constructor sets each scalar to
        /// the value its attribute declares: scales to 1, and offsets and technique to 0.
        /// OverlayColor is left null, which matches its DefaultValue(null).
        /// </summary>
        public CompositeParams()
        {
            TextureHash = 0u;
            BaseScaleX = 1;
            BaseScaleY = 1;
            BaseOffsetX = 0;
            BaseOffsetY = 0;
            OverlayScaleX = 1;
            OverlayScaleY = 1;
            OverlayOffsetX = 0;
            OverlayOffsetY = 0;
            Technique = 0;
        }

        [ProtoMember(1, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong TextureHash { get; set; }

        [ProtoMember(2, Type = ValueTypes.Float), DefaultValue(1)]
        public float BaseScaleX { get; set; }

        [ProtoMember(3, Type = ValueTypes.Float), DefaultValue(1)]
        public float BaseScaleY { get; set; }

        [ProtoMember(4, Type = ValueTypes.Float), DefaultValue(0)]
        public float BaseOffsetX { get; set; }

        [ProtoMember(5, Type = ValueTypes.Float), DefaultValue(0)]
        public float BaseOffsetY { get; set; }

        [ProtoMember(6, Type = ValueTypes.Float), DefaultValue(1)]
        public float OverlayScaleX { get; set; }

        [ProtoMember(7, Type = ValueTypes.Float), DefaultValue(1)]
        public float OverlayScaleY { get; set; }

        [ProtoMember(8, Type = ValueTypes.Float), DefaultValue(0)]
        public float OverlayOffsetX { get; set; }

        [ProtoMember(9, Type = ValueTypes.Float), DefaultValue(0)]
        public float OverlayOffsetY { get; set; }

        [ProtoMember(10, Type = ValueTypes.Message), DefaultValue(null)]
        public Vector3 OverlayColor { get; set; }

        [ProtoMember(11, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint Technique { get; set; }
    }

    public class CompositeThumbnail : ProtoMessageBaseReduce<CompositeThumbnail>
    {
        public CompositeThumbnail()
        {
            IsModded = false;
            ForceRebuildThumb = false;
        }

        [ProtoMember(1, Type = ValueTypes.String), DefaultValue(null)]
        public string ThumbnailUrlSource { get; set; }

        [ProtoMember(2, Type = ValueTypes.UInt64), DefaultValue(0)]
        public ulong CompositeTarget { get; set; }

        /// <summary>
        /// Fixed64 always writes eight bytes, whereas CompositeTarget above is a varint UInt64.
        /// </summary>
        [ProtoMember(3, Type = ValueTypes.Fixed64), DefaultValue(0)]
        public ulong TargetObject { get; set; }

        [ProtoMember(4, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint NoOpVersion { get; set; }

        /// <summary>
        /// Both flags are marked required, and the constructor's explicit false matches their
        /// declared default.
        /// </summary>
        [ProtoMember(5, Type = ValueTypes.Bool, Kind = LabelKinds.Required), DefaultValue(false)]
        public bool IsModded { get; set; }

        [ProtoMember(6, Type = ValueTypes.Bool, Kind = LabelKinds.Required), DefaultValue(false)]
        public bool ForceRebuildThumb { get; set; }

        /// <summary>
        /// This repeated message has no initializer, so the array stays null until a caller assigns
        /// one.
        /// </summary>
        [ProtoMember(7, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CompositeParams[] AdditionalCompositeOperations { get; set; }
    }
}
