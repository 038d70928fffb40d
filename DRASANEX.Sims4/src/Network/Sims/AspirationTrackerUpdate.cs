/*
 * Defines a protobuf message holding a sim id, an init flag and packed lists of unsigned 64-bit
 * ids for completed aspirations, completed and reset objectives, and unlocked hidden tracks. Each
 * ProtoMember attribute binds a property to a wire tag and an encoding. Decoding matches fields by
 * tag number, not by property order.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class AspirationTrackerUpdate : ProtoMessageBaseReduce<AspirationTrackerUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        /// <summary>
        /// Packed means all elements are written as one length-delimited block. The array has no
        /// DefaultValue and stays null until assigned.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] AspirationsCompleted { get; set; }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] ObjectivesCompleted { get; set; }

        [ProtoMember(4, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool InitMessage { get; set; }

        [ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] UnlockedHiddenAspirationTracks { get; set; }

        [ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] ObjectivesReset { get; set; }
    }
}
