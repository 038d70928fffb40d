/*
 * Wire message carrying a packed repeated list of 64-bit trait ids, written together as one
 * length-delimited block under field 1.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetTraits : ProtoMessageBaseReduce< SetTraits >
    {
        [ProtoMember( 1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed )]
        public ulong[] TraitIds
        {
            get;
            set;
        }
    }
}
