/*
 * Protobuf message that describes focus scores as a nested tree. It holds an optional global
 * FocusScoreEntry and a repeated list of per-species entries, and each of those wraps its own
 * FocusScoreEntry. Every FocusScoreEntry holds a required base value and a repeated list of
 * multipliers keyed by trait id.
 */
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Persistence.Outfits;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetFocusScore : ProtoMessageBaseReduce<SetFocusScore>
    {
        public class FocusScoreEntry : ProtoMessageBaseReduce<SetFocusScore.FocusScoreEntry>
        {
            public class FocusScoreEntryMultiplier : ProtoMessageBaseReduce<SetFocusScore.FocusScoreEntry.FocusScoreEntryMultiplier>
            {
                [ProtoMember(1, Type = ValueTypes.UInt64), DefaultValue(0)]
                public ulong TraitId { get; set; }

                /// <summary>
                /// The wire number is tag 10, not 2, and tags 2 through 9 are not declared in this
                /// message. The number must stay as is to match encoded data.
                /// </summary>
                [ProtoMember(10, Type = ValueTypes.Double, Kind = LabelKinds.Required)]
                public double Multiplier { get; set; }
            }

            [ProtoMember(1, Type = ValueTypes.Double, Kind = LabelKinds.Required)]
            public double Base { get; set; }

            [ProtoMember(2, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public SetFocusScore.FocusScoreEntry.FocusScoreEntryMultiplier[] Multipliers { get; set; }
        }

        public class SpecificFocusScoreEntry : ProtoMessageBaseReduce<SetFocusScore.SpecificFocusScoreEntry>
        {
            [ProtoMember(1, Type = ValueTypes.UInt32, Kind = LabelKinds.Required)]
            public uint Species { get; set; }

            /// <summary>
            /// This field is also at tag 10, while Species sits at tag 1. The entry is required, so
            /// a species row must carry a score.
            /// </summary>
            [ProtoMember(10, Type = ValueTypes.Message, Kind = LabelKinds.Required)]
            public SetFocusScore.FocusScoreEntry Score { get; set; }
        }

        [ProtoMember(1, Type = ValueTypes.Message), DefaultValue(null)]
        public SetFocusScore.FocusScoreEntry GlobalScore { get; set; }

        [ProtoMember(2, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SetFocusScore.SpecificFocusScoreEntry[] SpecificScores { get; set; }
    }
}
