/*
 * Wire message with one required unsigned 32-bit gender value, encoded as a varint under protobuf
 * field 1.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.S4Common;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetGender : ProtoMessageBaseReduce< SetGender >
    {
        [ProtoMember( 1, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Gender
        {
            get;
            set;
        }
    }
}
