using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of CommodityStaticData,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the CommodityStaticData message
	/// </summary>
	public class CommodityStaticData : ProtoMessageBaseReduce<CommodityStaticData>
    {
 

 

         /// <summary>
         /// protobuf.field RequiredCommodityId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint CommodityId { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalPosIconInfo
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public IconInfo PosIconInfo { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalNeutralIconInfo
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public IconInfo NeutralIconInfo { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalNegIconInfo
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public IconInfo NegIconInfo { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalCommodityName
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString CommodityName { get; set; }

        /// <summary>
        /// protobuf.field RepeatedCommodityStates
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public IconInfo[] CommodityStates { get; set; }
         /// <summary>
         /// protobuf.field OptionalThresholdIndex
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ThresholdIndex { get; set; }


    }
}
