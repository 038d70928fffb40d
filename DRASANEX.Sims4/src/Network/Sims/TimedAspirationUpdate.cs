/*
 * Protobuf message saying whether a timed aspiration is added or removed, chosen by the required
 * UpdateType. It carries the sim id, aspiration id and end time as optional 64-bit fields.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class TimedAspirationUpdate : ProtoMessageBaseReduce<TimedAspirationUpdate>
    {
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public TimedAspirationUpdateType UpdateType { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TimedAspirationId { get; set; }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TimedAspirationEndTime { get; set; }

        /// <summary>
        /// Add is 0, so an UpdateType property that was never assigned holds Add.
        /// </summary>
        public enum TimedAspirationUpdateType
        {
            Add = 0,
            Remove = 1
        }
    }
}
