/*
 * Declares four single-field household wire messages, each with its only field marked required
 * under number 1: a name string, a description string, a hidden flag and a home zone id.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetHouseholdName : ProtoMessageBaseReduce< SetHouseholdName >
    {
        [ProtoMember( 1, ValueTypes.String, Kind = LabelKinds.Required )]
        public string Name
        {
            get;
            set;
        }
    }

    public class SetHouseholdDescription : ProtoMessageBaseReduce< SetHouseholdDescription >
    {
        [ProtoMember( 1, ValueTypes.String, Kind = LabelKinds.Required )]
        public string Description
        {
            get;
            set;
        }
    }

    public class SetHouseholdHidden : ProtoMessageBaseReduce<SetHouseholdHidden>
    {
        [ProtoMember( 1, ValueTypes.Bool, Kind = LabelKinds.Required )]
        public bool Hidden {
            get;
            set;
        }
    }

    public class SetHouseholdHomeZoneId : ProtoMessageBaseReduce<SetHouseholdHomeZoneId>
    {
        /// <summary>
        /// Fixed64, so the zone id always takes eight bytes, whatever its value.
        /// </summary>
        [ProtoMember( 1, ValueTypes.Fixed64, Kind = LabelKinds.Required )]
        public ulong HomeZoneId {
            get;
            set;
        }
    }
}
