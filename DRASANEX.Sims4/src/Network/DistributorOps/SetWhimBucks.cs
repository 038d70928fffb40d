/*
 * Wire message carrying an optional 64-bit whim buck amount and an optional reason enum; both
 * default to zero.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetWhimBucks : ProtoMessageBaseReduce< SetWhimBucks >
    {
        /// <summary>
        /// Each member is encoded by its position, Load = 0 through PurchasedReward = 4, and Load
        /// is the declared default of Reason.
        /// </summary>
        public enum WhimBuckReason
        {
            Load,
            Aspiration,
            Whim,
            Command,
            PurchasedReward
        };

        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong WhimBucks {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.Enum )]
        [DefaultValue( WhimBuckReason.Load )]
        public WhimBuckReason Reason {
            get;
            set;
        }
    }
}
