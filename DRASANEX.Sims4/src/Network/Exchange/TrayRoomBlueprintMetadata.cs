/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Exchange
{
  using ProtoBuffer.Serialization;

  public class TrayRoomBlueprintMetadata : ProtoMessageBaseReduce<TrayRoomBlueprintMetadata>
  {
  }
}
