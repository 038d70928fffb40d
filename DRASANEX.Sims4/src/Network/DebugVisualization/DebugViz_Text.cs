/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.DebugVisualization
{
  using ProtoBuffer.Serialization;

  public class DebugViz_Text : ProtoMessageBaseReduce<DebugViz_Text>
  {
  }
}
