/*
 * Maps a tray item's protobuf metadata onto properties, and ProtoMemberAttribute binds each
 * property to a field number and a wire type. The top level holds the fields every item shares,
 * such as ids, names, creator and modifier, counters and a timestamp. Field 10 nests a
 * SpecificData message, and its sub-messages carry the blueprint, household or room-blueprint
 * part. Reading and writing go through the ProtoMessageBaseReduce base, so a changed field number
 * changes which bytes land in a property.
 */
namespace DRASANEX.Sims4.Network.Exchange
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Consts;

  /// <summary>
  /// The metadata of a tray item, as stored after the 8-byte header of a .trayitem file.
  /// </summary>
  public class TrayMetadata : ProtoMessageBaseReduce<TrayMetadata>
  {
    [ProtoMemberAttribute(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Id { get; set; }

    /// <summary>
    /// The wire holds a protobuf enum varint, and it is mapped onto ExchangeItemTypes.
    /// </summary>
    [ProtoMemberAttribute(2, ValueTypes.Enum)]
    [DefaultValue(0)]
    public ExchangeItemTypes Type { get; set; }

    /// <summary>
    /// Kept as raw bytes, not decoded as text the way Name and Description are.
    /// </summary>
    [ProtoMemberAttribute(3, ValueTypes.Bytes)]
    [DefaultValue(null)]
    public byte[] RemoteId { get; set; }

    [ProtoMemberAttribute(4, ValueTypes.String)]
    [DefaultValue(null)]
    public string Name { get; set; }

    [ProtoMemberAttribute(5, ValueTypes.String)]
    [DefaultValue(null)]
    public string Description { get; set; }

    [ProtoMemberAttribute(6, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong CreatorId { get; set; }

    [ProtoMemberAttribute(7, ValueTypes.String)]
    [DefaultValue(null)]
    public string CreatorName { get; set; }

    [ProtoMemberAttribute(8, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Favorites { get; set; }

    [ProtoMemberAttribute(9, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Downloads { get; set; }

    /// <summary>
    /// Field 10 nests the type-dependent SpecificData message; its declared default is null.
    /// </summary>
    [ProtoMemberAttribute(10, ValueTypes.Message)]
    [DefaultValue(null)]
    public SpecificData Metadata { get; set; }

    [ProtoMemberAttribute(11, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ItemTimestamp { get; set; }

    [ProtoMemberAttribute(14, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ModifierId { get; set; }

    [ProtoMemberAttribute(15, ValueTypes.String)]
    [DefaultValue(null)]
    public string ModifierName { get; set; }

    /// <summary>
    /// The part of the metadata that depends on the item type.
    /// </summary>
    public class SpecificData : ProtoMessageBaseReduce<SpecificData>
    {
      [ProtoMemberAttribute(1, ValueTypes.Message)]
      [DefaultValue(null)]
      public TrayBlueprintMetadata BpMetadata { get; set; }

      [ProtoMemberAttribute(2, ValueTypes.Message)]
      [DefaultValue(null)]
      public TrayHouseholdMetadata HhMetadata { get; set; }

      [ProtoMemberAttribute(5, ValueTypes.Bool)]
      [DefaultValue(false)]
      public bool IsModdedContent { get; set; }

      /// <summary>
      /// Field 7 carries the room-blueprint metadata, next to the blueprint part in field 1 and the
      /// household part in field 2.
      /// </summary>
      [ProtoMemberAttribute(7, ValueTypes.Message)]
      [DefaultValue(null)]
      public TrayRoomBlueprintMetadata RoMetadata { get; set; }

      [ProtoMemberAttribute(8, ValueTypes.String)]
      [DefaultValue(null)]
      public string DescriptionHashtags { get; set; }

      [ProtoMemberAttribute(12, ValueTypes.UInt32)]
      [DefaultValue(0)]
      public uint Payloadsize { get; set; }

      [ProtoMemberAttribute(15, ValueTypes.Bool)]
      [DefaultValue(false)]
      public bool IsImageModdedContent { get; set; }
    }
  }
}
