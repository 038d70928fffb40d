/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Math
{
  using ProtoBuffer.Serialization;

  public class Vector2 : ProtoMessageBaseReduce<Vector2>
  {
  }
}
