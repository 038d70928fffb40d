/*
 * Protobuf operation that sets up a camera shake: a required float duration plus optional
 * frequency, amplitude, octave count and fade multiplier, each defaulting to 0.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class InitCameraShake : ProtoMessageBaseReduce<InitCameraShake>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.Float, Kind=LabelKinds.Required)]
    public float Duration { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Float)]
    [DefaultValue(0)]
    public float Frequency { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Float)]
    [DefaultValue(0)]
    public float Amplitude { get; set; }
    
    /// <summary>
    /// Octaves is an unsigned varint, unlike the float fields around it.
    /// </summary>
    [ProtoMemberAttribute(4, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Octaves { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Float)]
    [DefaultValue(0)]
    public float FadeMultiplier { get; set; }
  }
}
