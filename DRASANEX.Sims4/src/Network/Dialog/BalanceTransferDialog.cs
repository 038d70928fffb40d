using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Dialog
{
	/// <summary>
	/// protoc internal view of BalanceTransferDialog,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the BalanceTransferDialog message
	/// </summary>
	public class BalanceTransferDialog : ProtoMessageBaseReduce<BalanceTransferDialog>
    {
 

         /// <summary>
         /// protobuf.field RequiredTransferAmount
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint TransferAmount { get; set; }

        /// <summary>
        /// protobuf.field RepeatedLotData
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public BalanceTransferLotData[] LotData { get; set; }
    }
}
