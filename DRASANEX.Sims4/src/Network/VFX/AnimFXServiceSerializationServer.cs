/*
 * Declares two VFX messages, and each names its target by a required ObjectId and ActorId. VFXStop
 * adds an optional stop transition type, and VFXSetState adds a required StateIndex and an
 * optional transition type.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.VFX
{
    public class VFXStop : ProtoMessageBaseReduce<VFXStop>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ObjectId { get; set; }
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ActorId { get; set; }

        public enum VFXStopTransitionType
        {
            SoftTransition = 0,
            HardTransition = 1
        };

        /// <summary>
        /// DefaultValue(0) is SoftTransition, the enum's zero value, so a new VFXStop already holds
        /// this default without a constructor.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, ValueTypes.Enum)]
        public VFXStopTransitionType TransitionType { get; set; }
    }

    public class VFXSetState : ProtoMessageBaseReduce<VFXSetState>
    {
        /// <summary>
        /// Sets TransitionType to HardTransition so that a new instance agrees with the
        /// DefaultValue attribute on that property.
        /// </summary>
        public VFXSetState()
        {
            TransitionType = VFXTransitionType.HardTransition;
        }
        
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ObjectId { get; set; }
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ActorId { get; set; }
        [ProtoMember(3, ValueTypes.Int32, Kind = LabelKinds.Required)]
        public int StateIndex { get; set; }
        [DefaultValue(VFXTransitionType.HardTransition), ProtoMember(4, ValueTypes.Enum)]
        public VFXTransitionType TransitionType { get; set; }
    }
}
