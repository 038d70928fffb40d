/*
 * Protobuf operation with a single required bool, Enabled, and no default value.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using ProtoBuffer.Serialization;
  
  
  public class SetScratchedOverlay : ProtoMessageBaseReduce<SetScratchedOverlay>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Bool, Kind=LabelKinds.Required)]
    public bool Enabled { get; set; }
  }
}
