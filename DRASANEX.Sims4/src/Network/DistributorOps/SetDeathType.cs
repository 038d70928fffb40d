/*
 * Wire message with one optional unsigned 32-bit death type; the constructor sets it to 0,
 * matching the declared default, so a new instance holds 0.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.S4Common;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetDeathType : ProtoMessageBaseReduce< SetDeathType >
    {
        public SetDeathType() {
            DeathType = 0;
        }

        [ProtoMember( 1, ValueTypes.UInt32 )]
        [DefaultValue( 0 )]
        public uint DeathType {
            get;
            set;
        }
    }
}
