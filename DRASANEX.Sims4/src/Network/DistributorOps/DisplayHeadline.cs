/*
 * Protobuf operation that shows a headline for a sim: a required sim id, 64-bit headline type and
 * float value, plus an optional icon modifier resource key.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.ResourceKeys;
  
  
  public class DisplayHeadline : ProtoMessageBaseReduce<DisplayHeadline>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public ulong SimId { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public ulong HeadlineType { get; set; }
    
    /// <summary>
    /// A 32-bit float, so whole numbers above 2^24 lose precision; 16777217 cannot be stored
    /// exactly.
    /// </summary>
    [ProtoMemberAttribute(3, ValueTypes.Float, Kind=LabelKinds.Required)]
    public float Value { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Message)]
    [DefaultValue(null)]
    public ResourceKey IconModifier { get; set; }
  }
}
