/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Localization
{
  using ProtoBuffer.Serialization;

  public class LocalizedString : ProtoMessageBaseReduce<LocalizedString>
  {
  }
}
