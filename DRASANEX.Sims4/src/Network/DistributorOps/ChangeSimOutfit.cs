/*
 * Wire message pairing two required unsigned 32-bit values, Type in field 1 and Index in field 2;
 * both are declared required, so each is expected in every encoded message.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class ChangeSimOutfit : ProtoMessageBaseReduce<ChangeSimOutfit>
    {
        [ProtoMember( 1, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Type {
            get;
            set;
        }

        [ProtoMember( 2, ValueTypes.UInt32, Kind = LabelKinds.Required )]
        public uint Index {
            get;
            set;
        }
    }
}
