/*
 * Wire message with one required boolean flag, IsNpc, encoded as a single-byte varint under field
 * 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetIsNpc : ProtoMessageBaseReduce< SetIsNpc >
    {
        [ProtoMember( 1, ValueTypes.Bool, Kind = LabelKinds.Required )]
        public bool IsNpc
        {
            get;
            set;
        }
    }
}
