/*
 * Wire message carrying one required unsigned 32-bit age value as protobuf field 1, encoded as a
 * varint.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class ChangeSimAge : ProtoMessageBaseReduce<ChangeSimAge>
    {
        [ProtoMember( 1, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Age {
            get;
            set;
        }
    }
}
