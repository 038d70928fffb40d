using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Dialog
{
	/// <summary>
	/// protoc internal view of BalanceTransferLotData,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the BalanceTransferLotData message
	/// </summary>
	public class BalanceTransferLotData : ProtoMessageBaseReduce<BalanceTransferLotData>
    {
 

         /// <summary>
         /// protobuf.field RequiredLotName
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public LocalizedString LotName { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalZoneId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ZoneId { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalBalance
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
        [DefaultValue(0)]
        public int Balance { get; set; }
    }
}
