/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Persistence.SituationPersistence
{
  using ProtoBuffer.Serialization;

  public class SituationSeedData : ProtoMessageBaseReduce<SituationSeedData>
  {
  }
}
