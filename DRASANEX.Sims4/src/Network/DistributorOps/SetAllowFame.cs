/*
 * Protobuf operation holding one optional flag, AllowFame, whose default of false matches the
 * bool's own default.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class SetAllowFame : ProtoMessageBaseReduce<SetAllowFame>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool AllowFame { get; set; }
  }
}
