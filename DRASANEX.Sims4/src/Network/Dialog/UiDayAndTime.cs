/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using ProtoBuffer.Serialization;

  public class UiDayAndTime : ProtoMessageBaseReduce<UiDayAndTime>
  {
  }
}
