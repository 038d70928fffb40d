/*
 * Describes a full dialog as a protobuf message: a required id, text, type and notification
 * sub-message, repeated lists of choices and text inputs, and optional picker, icon, title and
 * timing data. Nested messages from the Localization, ResourceKeys and UI namespaces supply the
 * texts, icon keys and icon info. UiDialogChoiceMessage and UiDialogTextInputMessage from this
 * namespace fill the repeated lists.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Localization;
  using DRASANEX.Sims4.Network.ResourceKeys;
  using DRASANEX.Sims4.Network.UI;
  
  
  public class UiDialogMessage : ProtoMessageBaseReduce<UiDialogMessage>
  {
    /// <summary>
    /// Values start at 1 and no member is 0, so a DialogType that was never assigned reads as 0 and
    /// matches none of them.
    /// </summary>
    public enum Type
    {
      Default = 1,
      ObjectPicker = 2,
      Notification = 3,
      OkCancelIcons = 4,
      InfoSetting = 5,
      IconsLabels = 6,
      MultiPicker = 7,
    }

    /// <summary>
    /// Explicitly numbered 0 to 6, while DialogStyle stores a plain uint, so a cast is needed in
    /// either direction; (uint)LargeIcon, for example, is 4.
    /// </summary>
    public enum UiDialogMessageDialogStyle
    {
      DefaultStyle = 0,
      ChanceCards = 1,
      Celebration = 2,
      VetCheckIn = 3,
      LargeIcon = 4,
      TraitReassignment = 5,
      LifestyleBrand = 6,
    }
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public ulong DialogId { get; set; }
    
    /// <summary>
    /// Repeated fields carry no DefaultValue attribute, and an array left unassigned stays null.
    /// </summary>
    [ProtoMemberAttribute(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public UiDialogChoiceMessage[] Choices { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Message, Kind=LabelKinds.Required)]
    public LocalizedString Text { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Float)]
    [DefaultValue(0)]
    public float TimeoutDuration { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong OwnerId { get; set; }
    
    [ProtoMemberAttribute(6, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong TargetId { get; set; }
    
    [ProtoMemberAttribute(7, ValueTypes.Message)]
    [DefaultValue(null)]
    public UiDialogPicker PickerData { get; set; }
    
    [ProtoMemberAttribute(8, ValueTypes.Enum, Kind=LabelKinds.Required)]
    public Type DialogType { get; set; }
    
    [ProtoMemberAttribute(9, ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public UiDialogTextInputMessage[] TextInput { get; set; }
    
    [ProtoMemberAttribute(10, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString Title { get; set; }
    
    [ProtoMemberAttribute(11, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint DialogOptions { get; set; }
    
    [ProtoMemberAttribute(12, ValueTypes.Message)]
    [DefaultValue(null)]
    public ResourceKey Icon { get; set; }
    
    [ProtoMemberAttribute(13, ValueTypes.Message)]
    [DefaultValue(null)]
    public IconInfo IconInfo { get; set; }
    
    [ProtoMemberAttribute(14, ValueTypes.Message)]
    [DefaultValue(null)]
    public IconInfo SecondaryIconInfo { get; set; }
    
    [ProtoMemberAttribute(15, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Timestamp { get; set; }
    
    [ProtoMemberAttribute(16, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString LotTitle { get; set; }
    
    [ProtoMemberAttribute(17, ValueTypes.Message)]
    [DefaultValue(null)]
    public IconInfo VenueIcon { get; set; }
    
    [ProtoMemberAttribute(18, ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public IconInfo[] IconInfos { get; set; }
    
    /// <summary>
    /// Typed uint rather than UiDialogMessageDialogStyle, so any uint can be set here, including
    /// values outside the enum's 0–6 range.
    /// </summary>
    [ProtoMemberAttribute(19, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint DialogStyle { get; set; }
    
    [ProtoMemberAttribute(20, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong OverrideSimIconId { get; set; }
    
    [ProtoMemberAttribute(21, ValueTypes.Message)]
    [DefaultValue(null)]
    public UiDialogMultiPicker MultiPickerData { get; set; }
    
    /// <summary>
    /// Tag 102 stands apart from the 1–21 run; the tag number, not the declaration order,
    /// identifies the field on the wire, so it has to stay 102.
    /// </summary>
    [ProtoMemberAttribute(102, ValueTypes.Message, Kind=LabelKinds.Required)]
    public UiDialogNotification Dialog_UiDialogNotification { get; set; }
  }
}
