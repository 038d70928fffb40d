/*
 * Groups reward entries under one required sim id. Rewards is a repeated field of embedded
 * messages, so each SatisfactionReward is written as its own record rather than packed.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class SatisfactionRewards : ProtoMessageBaseReduce<SatisfactionRewards>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SatisfactionReward[] Rewards { get; set; }
    }
}
