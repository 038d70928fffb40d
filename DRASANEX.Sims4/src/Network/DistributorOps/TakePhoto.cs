/*
 * Protobuf message configuring a photo request. It picks a camera mode, zoom and quality from
 * nested enums, and has toggles for hiding the photographer, disabling filters, single-shot mode
 * and rotating the target. The camera is placed by bone name, bone object and offset, and
 * participants come as a repeated SimPhotoInfo list.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class TakePhoto : ProtoMessageBaseReduce<TakePhoto>
    {
        /// <summary>
        /// RotateTarget is the only property whose declared default is not zero, false or null, so
        /// the constructor sets it to true; DefaultValueAttribute alone would leave it false.
        /// </summary>
        public TakePhoto()
        {
            RotateTarget = true;
        }

        /// <summary>
        /// Enum members take implicit values from 0 in declaration order, Freeformphoto 0 through
        /// Paintbyreference 5. Those integers are what goes on the wire, so reordering or inserting
        /// members changes the meaning of encoded data.
        /// </summary>
        public enum TakePhotoCameraMode
        {
            Freeformphoto,
            Simphoto,
            Selfiephoto,
            Twosimselfiephoto,
            Photostudiophoto,
            Paintbyreference
        }

        public enum TakePhotoCameraQuality
        {
            Cheap,
            Standard,
            Expensive
        }

        public enum TakePhotoZoomCapability
        {
            None,
            Short,
            Long
        }

        public enum PhotoSize
        {
            Small,
            Medium,
            Large
        }

        public enum PhotoOrientation
        {
            Landscape,
            Portrait
        }

        /// <summary>
        /// DefaultValue(0) here matches Freeformphoto, the member whose value is 0.
        /// </summary>
        [ProtoMember(1, Type = ValueTypes.Enum), DefaultValue(0)]
        public TakePhotoCameraMode CameraMode { get; set; }

        [ProtoMember(2, Type = ValueTypes.Enum), DefaultValue(0)]
        public TakePhotoZoomCapability ZoomCapability { get; set; }

        [ProtoMember(3, Type = ValueTypes.Enum), DefaultValue(0)]
        public TakePhotoCameraQuality CameraQuality { get; set; }

        [ProtoMember(4, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool HidePhotographer { get; set; }

        /// <summary>
        /// This is a plain float defaulting to 0; no range is enforced in this class.
        /// </summary>
        [ProtoMember(5, Type = ValueTypes.Float), DefaultValue(0)]
        public float SuccessChance { get; set; }

        [ProtoMember(6, Type = ValueTypes.String), DefaultValue(null)]
        public string CameraPositionBoneName { get; set; }

        [ProtoMember(7, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimPhotoInfo[] SimPhotoInfos { get; set; }

        [ProtoMember(8, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool FiltersDisabled { get; set; }

        [ProtoMember(9, Type = ValueTypes.Bool), DefaultValue(false)]
        public bool SingleShotMode { get; set; }

        /// <summary>
        /// PaintingSize uses the PhotoSize enum, so its DefaultValue(0) corresponds to Small.
        /// </summary>
        [ProtoMember(10, Type = ValueTypes.Enum), DefaultValue(0)]
        public PhotoSize PaintingSize { get; set; }

        [ProtoMember(11, Type = ValueTypes.String), DefaultValue(null)]
        public string SimMoodAsmParamName { get; set; }

        [ProtoMember(12, Type = ValueTypes.Fixed64), DefaultValue(0)]
        public ulong CameraPositionBoneObject { get; set; }

        [ProtoMember(13, Type = ValueTypes.Fixed64), DefaultValue(0)]
        public ulong TargetObject { get; set; }

        [ProtoMember(14, Type = ValueTypes.UInt32), DefaultValue(0)]
        public uint NumPhotosPerSession { get; set; }

        [ProtoMember(15, Type = ValueTypes.Message), DefaultValue(null)]
        public Vector3 CameraPositionOffset { get; set; }

        [ProtoMember(16, Type = ValueTypes.Bool), DefaultValue(true)]
        public bool RotateTarget { get; set; }
    }
}
