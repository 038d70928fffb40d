/*
 * Protobuf operation describing a call-to-action highlight: a required Vector3 color, three
 * required floats for opacity, speed and thickness, and optional localized tutorial text.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Localization;
  using DRASANEX.Sims4.Network.Math;
  
  
  public class SetCallToAction : ProtoMessageBaseReduce<SetCallToAction>
  {
    
    /// <summary>
    /// Vector3 comes from DRASANEX.Sims4.Network.Math and is sent as a nested message, not a
    /// scalar.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.Message, Kind=LabelKinds.Required)]
    public Vector3 Color { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Float, Kind=LabelKinds.Required)]
    public float Opacity { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Float, Kind=LabelKinds.Required)]
    public float Speed { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Float, Kind=LabelKinds.Required)]
    public float Thickness { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString TutorialText { get; set; }
  }
}
