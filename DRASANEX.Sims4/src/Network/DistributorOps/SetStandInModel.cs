using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    /// <summary>
    /// Required key of the model to show.
    /// </summary>
    public class SetStandInModel : ProtoMessageBaseReduce<SetStandInModel>
    {
        [ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Required)]
        public ResourceKey ModelKey { get; set; }
    }
}
