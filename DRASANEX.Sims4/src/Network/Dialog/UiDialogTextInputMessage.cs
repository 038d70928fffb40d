/*
 * Describes one text entry field of a dialog as a protobuf message: a required name, localized
 * default, initial, restriction, tooltip and title texts, and integer length bounds.
 * UiDialogMessage.TextInput holds a list of them.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Localization;
  
  
  public class UiDialogTextInputMessage : ProtoMessageBaseReduce<UiDialogTextInputMessage>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.String, Kind=LabelKinds.Required)]
    public string TextInputName { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString DefaultText { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString InitialValue { get; set; }
    
    /// <summary>
    /// MinLength and MaxLength are protobuf int32, where a negative value such as -1 is written as
    /// a ten-byte varint.
    /// </summary>
    [ProtoMemberAttribute(4, ValueTypes.Int32)]
    [DefaultValue(0)]
    public int MinLength { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Int32)]
    [DefaultValue(0)]
    public int MaxLength { get; set; }
    
    [ProtoMemberAttribute(6, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString RestrictedCharacters { get; set; }
    
    /// <summary>
    /// Tags skip from 6 to 10, leaving 7–9 unused in this class.
    /// </summary>
    [ProtoMemberAttribute(10, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString InputTooShortTooltip { get; set; }
    
    [ProtoMemberAttribute(11, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString Title { get; set; }
  }
}
