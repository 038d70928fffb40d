/*
 * Carries the details of an exchange item attached to a dialog choice as a protobuf message: id,
 * type, creator, tray metadata, social feed identity, quantity, timestamp and two flags. Every
 * field is optional, and the enum types come from the Exchange and Social namespaces.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Consts;
  using DRASANEX.Sims4.Network.Exchange;
  using DRASANEX.Sims4.Network.Social;
  
  
  public class UiExchangeArgs : ProtoMessageBaseReduce<UiExchangeArgs>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ItemId { get; set; }
    
    /// <summary>
    /// DefaultValue(0) is the ExchangeItemTypes value 0, which is also what an unassigned property
    /// holds.
    /// </summary>
    [ProtoMemberAttribute(2, ValueTypes.Enum)]
    [DefaultValue(0)]
    public ExchangeItemTypes ItemType { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsFavorite { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong CreatorId { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.String)]
    [DefaultValue(null)]
    public string CreatorName { get; set; }
    
    [ProtoMemberAttribute(6, ValueTypes.Message)]
    [DefaultValue(null)]
    public TrayMetadata ItemData { get; set; }
    
    /// <summary>
    /// A raw byte array carried as a protobuf bytes field, with null as its default.
    /// </summary>
    [ProtoMemberAttribute(7, ValueTypes.Bytes)]
    [DefaultValue(null)]
    public byte[] FeedId { get; set; }
    
    [ProtoMemberAttribute(8, ValueTypes.Enum)]
    [DefaultValue(0)]
    public SocialFeedItemType FeedType { get; set; }
    
    [ProtoMemberAttribute(9, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Quantity { get; set; }
    
    [ProtoMemberAttribute(10, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Timestamp { get; set; }
    
    [ProtoMemberAttribute(11, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsLorroliaCurated { get; set; }
  }
}
