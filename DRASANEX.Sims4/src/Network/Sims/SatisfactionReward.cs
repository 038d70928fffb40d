/*
 * Models one reward entry as a protobuf message. It holds a required 64-bit id, a cost, two
 * availability flags and a type from the nested enum, each tied to its wire tag by ProtoMember.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class SatisfactionReward : ProtoMessageBaseReduce<SatisfactionReward>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong RewardId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Cost { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Affordable { get; set; }

        [ProtoMember(4, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Available { get; set; }

        /// <summary>
        /// The enum is written as its numeric varint. Value 0 is Money, which matches the declared
        /// default.
        /// </summary>
        [ProtoMember(5, ValueTypes.Enum)]
        [DefaultValue(0)]
        public REWARD_TYPE Type { get; set; }

        public enum REWARD_TYPE
        {
            Money = 0,
            Buff = 1,
            Object = 2,
            Trait = 3,
            Caspart = 4
        }
    }
}
