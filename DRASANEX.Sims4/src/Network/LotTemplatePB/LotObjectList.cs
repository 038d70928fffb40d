/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.LotTemplatePB
{
  using ProtoBuffer.Serialization;

  public class LotObjectList : ProtoMessageBaseReduce<LotObjectList>
  {
  }
}
