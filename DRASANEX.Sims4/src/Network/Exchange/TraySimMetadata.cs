/*
 * A sim's tray metadata message; the only declared field is field 5, the 64-bit Id.
 */
namespace DRASANEX.Sims4.Network.Exchange
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;

  public class TraySimMetadata : ProtoMessageBaseReduce<TraySimMetadata>
  {
    [ProtoMemberAttribute(5, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Id { get; set; }
  }
}
