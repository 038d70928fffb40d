/*
 * Protobuf message holding only the required 64-bit id of a dialog, the same type as
 * UiDialogMessage.DialogId.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using ProtoBuffer.Serialization;
  
  
  public class UiDialogCloseRequest : ProtoMessageBaseReduce<UiDialogCloseRequest>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public ulong DialogId { get; set; }
  }
}
