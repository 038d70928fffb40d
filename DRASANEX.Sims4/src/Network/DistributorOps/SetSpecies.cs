/*
 * Wire message with one required unsigned 32-bit species value, encoded as a varint under protobuf
 * field 1.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.S4Common;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSpecies : ProtoMessageBaseReduce< SetSpecies >
    {
        [ProtoMember( 1, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Species
        {
            get;
            set;
        }
    }
}
