/*
 * Wire message carrying one required skill id as an unsigned 64-bit varint in protobuf field 1,
 * and no other fields.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.S4Common;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetCurrentSkillId : ProtoMessageBaseReduce< SetCurrentSkillId >
    {
        [ProtoMember( 1, ValueTypes.UInt64, Kind = LabelKinds.Required )]
        public ulong CurrentSkillId
        {
            get;
            set;
        }
    }
}
