using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of SkillProgressUpdate,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the SkillProgressUpdate message
	/// </summary>
	public class SkillProgressUpdate : ProtoMessageBaseReduce<SkillProgressUpdate>
    {
 

 

         /// <summary>
         /// protobuf.field RequiredSkillId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SkillId { get; set; }

         /// <summary>
         /// protobuf.field RequiredChangeRate
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Float, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public float ChangeRate { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalCurrPoints
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CurrPoints { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalHideProgressBar
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool HideProgressBar { get; set; }



    }
}
