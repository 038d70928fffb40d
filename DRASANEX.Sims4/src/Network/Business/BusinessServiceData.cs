/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Business
{
  using ProtoBuffer.Serialization;

  public class BusinessServiceData : ProtoMessageBaseReduce<BusinessServiceData>
  {
  }
}
