/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Clubs
{
  using ProtoBuffer.Serialization;

  public class ClubConductRule : ProtoMessageBaseReduce<ClubConductRule>
  {
  }
}
