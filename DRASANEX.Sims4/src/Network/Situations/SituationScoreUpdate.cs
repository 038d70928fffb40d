/*
 * Carries a situation's required score, plus an optional situation id, a fixed 64-bit sim id and
 * an optional embedded SituationLevelUpdate.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SituationScoreUpdate : ProtoMessageBaseReduce<SituationScoreUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SituationId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Score { get; set; }

        /// <summary>
        /// Tags jump from 2 to 4 here. As a Fixed64 field, the id always takes eight bytes.
        /// </summary>
        [ProtoMember(4, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public SituationLevelUpdate CurrentLevel { get; set; }
    }
}
