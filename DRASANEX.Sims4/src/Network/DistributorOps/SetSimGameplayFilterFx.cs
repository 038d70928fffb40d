/*
 * Wire message with one optional unsigned 32-bit filter effect value in field 1, which declares 0
 * as its default.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSimGameplayFilterFx : ProtoMessageBaseReduce< SetSimGameplayFilterFx >
    {
        [ProtoMember( 1, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint SimFilterFx
        {
            get;
            set;
        }
    }
}
