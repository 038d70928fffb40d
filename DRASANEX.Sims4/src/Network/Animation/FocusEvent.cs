/*
 * Describes one focus event. A required EventType says what to do, and optional fields give an id,
 * layer, flags, score, joint name hash, target and source ids, and an offset vector. Each optional
 * scalar defaults to 0 and the offset to null. DistanceCurve and FacingCurve are repeated
 * CurveData, so each one is sent as a list of input and output pairs.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class FocusEvent : ProtoMessageBaseReduce<FocusEvent>
    {
        public FocusEvent()
        {
        }

        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public EventType Type { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Id { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Layer { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Flags { get; set; }

        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Score { get; set; }

        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint JointNameHash { get; set; }

        [ProtoMember(7, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TargetId { get; set; }

        [ProtoMember(8, ValueTypes.Message)]
        [DefaultValue(null)]
        public Math.Vector3 Offset { get; set; }

        [ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CurveData[] DistanceCurve { get; set; }

        [ProtoMember(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CurveData[] FacingCurve { get; set; }

        [ProtoMember(11, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SourceId { get; set; }

        /// <summary>
        /// Type is required and these values start at 0, so Add is 0 and Print is 6.
        /// </summary>
        public enum EventType
        {
            Add,
            Delete,
            Clear,
            ModifyScore,
            Disable,
            ForceUpdate,
            Print,
        }
    }
}
