/*
 * Wire message with one required boolean, IsPlayerProtected, under protobuf field 1, so the flag
 * is expected in every encoded message.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetPlayerProtectedStatus : ProtoMessageBaseReduce< SetPlayerProtectedStatus >
    {
        [ProtoMember( 1, ValueTypes.Bool, Kind = LabelKinds.Required )]
        public bool IsPlayerProtected
        {
            get;
            set;
        }
    }
}
