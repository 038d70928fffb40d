/*
 * Protobuf message holding a sim id, four packed repeated lists (unsigned goal ids, signed values,
 * signed objectives and booleans) and one cheats flag. ProtoMember gives each property its wire
 * tag and encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class GoalsStatusUpdate : ProtoMessageBaseReduce<GoalsStatusUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        /// <summary>
        /// Nothing in this class keeps the four arrays the same length. Any pairing by index is
        /// left to the code that fills them.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] GoalsUpdated { get; set; }

        [ProtoMember(3, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public long[] GoalValues { get; set; }

        [ProtoMember(4, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public long[] GoalObjectives { get; set; }

        [ProtoMember(5, ValueTypes.Bool, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public bool[] GoalsThatAreMoney { get; set; }

        [ProtoMember(6, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool CheatsUsed { get; set; }
    }
}
