/*
 * Household tray metadata message: field 1 holds FamilySize as a uint32, and repeated field 2
 * holds one TraySimMetadata message per entry of SimData.
 */
namespace DRASANEX.Sims4.Network.Exchange
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;

  public class TrayHouseholdMetadata : ProtoMessageBaseReduce<TrayHouseholdMetadata>
  {
    [ProtoMemberAttribute(1, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint FamilySize { get; set; }

    [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public TraySimMetadata[] SimData { get; set; }
  }
}
