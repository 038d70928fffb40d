/*
 * Protobuf operation that declares no fields, so it serializes with an empty body.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using ProtoBuffer.Serialization;
  
  
  public class UpdateFlipBook : ProtoMessageBaseReduce<UpdateFlipBook>
  {
  }
}
