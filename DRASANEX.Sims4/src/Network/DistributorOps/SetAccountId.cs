/*
 * Wire message with one required 64-bit account id, encoded as Fixed64, so it always takes eight
 * bytes on the wire rather than a varint.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetAccountId : ProtoMessageBaseReduce< SetAccountId >
    {
        [ProtoMember( 1, ValueTypes.Fixed64, Kind = LabelKinds.Required )]
        public ulong AccountId
        {
            get;
            set;
        }
    }
}
