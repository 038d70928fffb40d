/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.UI
{
  using ProtoBuffer.Serialization;

  public class IconInfo : ProtoMessageBaseReduce<IconInfo>
  {
  }
}
