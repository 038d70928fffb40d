/*
 * Wire message with one required boolean, Sleep, encoded under protobuf field 1 as varint 0 or 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetSimSleep : ProtoMessageBaseReduce< SetSimSleep >
    {
        [ProtoMember( 1, ValueTypes.Bool, Kind = LabelKinds.Required )]
        public bool Sleep
        {
            get;
            set;
        }
    }
}
