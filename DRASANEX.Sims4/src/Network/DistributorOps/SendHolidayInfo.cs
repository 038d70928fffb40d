/*
 * Protobuf description of one holiday: a required fixed64 type, localized name, icon key, work and
 * school time-off flags, a packed list of tradition ids with a maximum count, a modifiable flag
 * and a lot decoration preset id.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  using DRASANEX.Sims4.Network.Localization;
  using DRASANEX.Sims4.Network.ResourceKeys;
  
  
  public class SendHolidayInfo : ProtoMessageBaseReduce<SendHolidayInfo>
  {
    
    /// <summary>
    /// Fixed64 always takes eight bytes on the wire whatever the value, matching
    /// SendActiveHolidayInfo.HolidayType.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind=LabelKinds.Required)]
    public ulong HolidayType { get; set; }
    
    [ProtoMemberAttribute(2, ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString Name { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Message)]
    [DefaultValue(null)]
    public ResourceKey Icon { get; set; }
    
    [ProtoMemberAttribute(4, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool TimeOffForWork { get; set; }
    
    [ProtoMemberAttribute(5, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool TimeOffForSchool { get; set; }

    /// <summary>
    /// Packed fixed64 writes every element as eight bytes inside one length-delimited record, so
    /// three traditions give a 24-byte payload.
    /// </summary>
    [ProtoMemberAttribute(6, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public ulong[] Traditions { get; set; }

    [ProtoMemberAttribute(7, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint MaxTraditions { get; set; }

    [ProtoMemberAttribute(8, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool CanBeModified { get; set; }
    
    [ProtoMemberAttribute(9, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong LotDecorationPreset { get; set; }
  }
}
