/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Lot
{
  using ProtoBuffer.Serialization;

  public class LotInfoItem : ProtoMessageBaseReduce<LotInfoItem>
  {
  }
}
