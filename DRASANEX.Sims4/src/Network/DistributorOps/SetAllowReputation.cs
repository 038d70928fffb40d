/*
 * Protobuf operation holding one optional flag, AllowReputation, whose default of false matches
 * the bool's own default.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class SetAllowReputation : ProtoMessageBaseReduce<SetAllowReputation>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool AllowReputation { get; set; }
  }
}
