/*
 * Protobuf reply naming a dialog and the chosen option; both ids are required and typed like
 * UiDialogMessage.DialogId and UiDialogChoiceMessage.ChoiceId.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using ProtoBuffer.Serialization;
  
  
  public class UiDialogResponseMessage : ProtoMessageBaseReduce<UiDialogResponseMessage>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public ulong DialogId { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind=LabelKinds.Required)]
    public uint ChoiceId { get; set; }
  }
}
