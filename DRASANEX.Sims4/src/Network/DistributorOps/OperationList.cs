/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using ProtoBuffer.Serialization;

  public class OperationList : ProtoMessageBaseReduce<OperationList>
  {
  }
}
