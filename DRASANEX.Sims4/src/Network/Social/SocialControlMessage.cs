/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Social
{
  using ProtoBuffer.Serialization;

  public class SocialControlMessage : ProtoMessageBaseReduce<SocialControlMessage>
  {
  }
}
