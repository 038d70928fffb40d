/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Situations
{
  using ProtoBuffer.Serialization;

  public class SituationLevelUpdate : ProtoMessageBaseReduce<SituationLevelUpdate>
  {
  }
}
