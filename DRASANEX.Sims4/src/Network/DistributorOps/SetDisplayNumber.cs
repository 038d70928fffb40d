/*
 * Protobuf operation holding a packed list of uint32 varints; the values [1, 300], for example,
 * take a three-byte payload.
 */
namespace DRASANEX.Sims4.Network.DistributorOps
{
  using System;
  using ProtoBuffer.Serialization;
  
  
  public class SetDisplayNumber : ProtoMessageBaseReduce<SetDisplayNumber>
  {
    
    [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public uint[] Number { get; set; }
  }
}
