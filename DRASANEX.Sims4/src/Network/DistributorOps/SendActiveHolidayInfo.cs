/*
 * Protobuf operation reporting a holiday's start, update or end, with its 64-bit holiday type and
 * an optional SendHolidayInfo body.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using System.ComponentModel;
  using ProtoBuffer.Serialization;
  
  public class SendActiveHolidayInfo : ProtoMessageBaseReduce<SendActiveHolidayInfo>
  {
    public enum HolidayUpdateType
    {
      Start,
      Update,
      End,
    }
    
    /// <summary>
    /// The nested enum numbers its members 0 Start, 1 Update and 2 End, and this uint's default of
    /// 0 equals Start.
    /// </summary>
    [ProtoMemberAttribute(1, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint UpdateType { get; set; }

    [ProtoMemberAttribute(2, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong HolidayType { get; set; }
    
    [ProtoMemberAttribute(3, ValueTypes.Message)]
    [DefaultValue(null)]
    public SendHolidayInfo HolidayInfo { get; set; }
  }
}
