/*
 * Protobuf operation that applies decorations to a zone: a required fixed64 zone id, optional
 * fixed64 holiday and preset ids, and three float timings for the fade-in, all defaulting to 0.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  
  public class SetLotDecorations : ProtoMessageBaseReduce<SetLotDecorations>
  {
    
    /// <summary>
    /// All three ids are fixed64, so each always takes eight bytes on the wire.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind=LabelKinds.Required)]
    public ulong ZoneId { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong HolidayId { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong PresetId { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Float)]
    [DefaultValue(0)]
    public float FadeInTime { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Float)]
    [DefaultValue(0)]
    public float FadeInDelay { get; set; }
    
    [ProtoMemberAttribute(6, ValueTypes.Float)]
    [DefaultValue(0)]
    public float FadeInDelayVariation { get; set; }
  }
}
