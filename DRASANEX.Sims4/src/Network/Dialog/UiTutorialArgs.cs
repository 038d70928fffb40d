/*
 * Protobuf message holding one optional 64-bit tutorial id, attached to a dialog choice through
 * UiDialogChoiceMessage.TutorialArgs.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class UiTutorialArgs : ProtoMessageBaseReduce<UiTutorialArgs>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong TutorialId { get; set; }
  }
}
