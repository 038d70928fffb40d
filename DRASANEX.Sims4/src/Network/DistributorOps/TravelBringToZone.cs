/*
 * Wire message with four optional ids, each defaulting to 0: three unsigned 64-bit varints for the
 * sim, household and zone, then a 32-bit world id.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps {
    public class TravelBringToZone : ProtoMessageBaseReduce< TravelBringToZone > {
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong SimToBringId {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong HouseholdId {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong ZoneId {
            get;
            set;
        }

        /// <summary>
        /// The only 32-bit field; the three ids above are UInt64 varints, so this one holds a
        /// smaller range of values than they do.
        /// </summary>
        [ProtoMember( 4, ValueTypes.UInt32 )]
        [DefaultValue( (uint)0 )]
        public uint WorldId {
            get;
            set;
        }
    }
}
