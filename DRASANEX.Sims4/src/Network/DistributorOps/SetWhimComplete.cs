/*
 * Wire message with one optional unsigned 64-bit whim id, encoded under protobuf field 1 with a
 * declared default of 0.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetWhimComplete : ProtoMessageBaseReduce< SetWhimComplete >
    {
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( 0 )]
        public ulong WhimGuid64
        {
            get;
            set;
        }
    }
}
