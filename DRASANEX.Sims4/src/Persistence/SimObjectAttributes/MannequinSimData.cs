/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
  using ProtoBuffer.Serialization;

  public class MannequinSimData : ProtoMessageBaseReduce<MannequinSimData>
  {
  }
}
