/*
 * Protobuf operation with one optional float pitch, defaulting to 0.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class SetOverrideDialogPitch : ProtoMessageBaseReduce<SetOverrideDialogPitch>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Float)]
    [DefaultValue(0)]
    public float Pitch { get; set; }
  }
}
