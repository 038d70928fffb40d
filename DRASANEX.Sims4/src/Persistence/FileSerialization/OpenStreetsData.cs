/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
  using ProtoBuffer.Serialization;

  public class OpenStreetsData : ProtoMessageBaseReduce<OpenStreetsData>
  {
  }
}
