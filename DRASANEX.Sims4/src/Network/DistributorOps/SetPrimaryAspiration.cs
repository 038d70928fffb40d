/*
 * Wire message with one optional unsigned 64-bit aspiration id under field 1, which declares 0 as
 * its default value.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetPrimaryAspiration : ProtoMessageBaseReduce<SetPrimaryAspiration>
    {
        [ProtoMember( 1, ValueTypes.UInt64 )]
        [DefaultValue( (ulong)0 )]
        public ulong AspirationId
        {
            get;
            set;
        }
    }
}
