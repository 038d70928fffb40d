/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Audio
{
  using ProtoBuffer.Serialization;

  public class SoundResource : ProtoMessageBaseReduce<SoundResource>
  {
  }
}
