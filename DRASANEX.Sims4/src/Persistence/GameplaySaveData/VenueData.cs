/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
  using ProtoBuffer.Serialization;

  public class VenueData : ProtoMessageBaseReduce<VenueData>
  {
  }
}
