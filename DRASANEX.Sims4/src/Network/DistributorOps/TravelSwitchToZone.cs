/*
 * Wire message with four optional fields, all defaulting to 0 and laid out like TravelBringToZone:
 * field 1 names the sim, field 2 the household to control, field 3 the zone and field 4 the world.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps {
    public class TravelSwitchToZone : ProtoMessageBaseReduce< TravelSwitchToZone > {
        /// <summary>
        /// Field numbers 1 to 4 set the wire layout, so renumbering a field breaks the decoding of
        /// messages already encoded.
        /// </summary>
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong SimToVisitId {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong HouseholdToControlId {
            get;
            set;
        }

        [ProtoMember( 3, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong ZoneId {
            get;
            set;
        }

        [ProtoMember( 4, ValueTypes.UInt32 )]
        [DefaultValue( (uint)0 )]
        public uint WorldId {
            get;
            set;
        }
    }
}
