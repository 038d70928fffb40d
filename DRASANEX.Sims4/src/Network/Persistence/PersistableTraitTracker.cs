/*
 * Protobuf message type that declares no fields; everything it has comes from
 * ProtoMessageBaseReduce.
 */
namespace DRASANEX.Sims4.Network.Persistence
{
  using ProtoBuffer.Serialization;

  public class PersistableTraitTracker : ProtoMessageBaseReduce<PersistableTraitTracker>
  {
  }
}
