/*
 * Protobuf operation with a single optional 64-bit ensemble id, which defaults to 0.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class EndEnsemble : ProtoMessageBaseReduce<EndEnsemble>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong EnsembleId { get; set; }
  }
}
