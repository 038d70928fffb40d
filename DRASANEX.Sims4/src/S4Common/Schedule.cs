/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.S4Common
{
  using ProtoBuffer.Serialization;

  public class Schedule : ProtoMessageBaseReduce<Schedule>
  {
  }
}
