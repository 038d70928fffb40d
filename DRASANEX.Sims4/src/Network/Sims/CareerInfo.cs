/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Sims
{
  using ProtoBuffer.Serialization;

  public class CareerInfo : ProtoMessageBaseReduce<CareerInfo>
  {
  }
}
