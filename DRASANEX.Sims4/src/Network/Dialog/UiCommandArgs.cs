/*
 * Pairs a command name with its RemoteArgs payload as one protobuf message, carried by
 * UiDialogChoiceMessage.CommandWithArgs; both fields are optional and start out null.
 */
namespace DRASANEX.Sims4.Network.Dialog
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Commands;
  
  
  public class UiCommandArgs : ProtoMessageBaseReduce<UiCommandArgs>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.String)]
    [DefaultValue(null)]
    public string CommandName { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Message)]
    [DefaultValue(null)]
    public RemoteArgs CommandRemoteArgs { get; set; }
  }
}
