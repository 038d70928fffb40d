/*
 * Blueprint tray metadata message that declares only protobuf field 9, the uint32 NumThumbnails,
 * with a default of zero.
 */
namespace DRASANEX.Sims4.Network.Exchange
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;

  public class TrayBlueprintMetadata : ProtoMessageBaseReduce<TrayBlueprintMetadata>
  {
    [ProtoMemberAttribute(9, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint NumThumbnails { get; set; }
  }
}
