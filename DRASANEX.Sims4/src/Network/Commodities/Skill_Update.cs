using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of Skill_Update,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the Skill_Update message
	/// </summary>
	public class Skill_Update : ProtoMessageBaseReduce<Skill_Update>
    {
 

 

         /// <summary>
         /// protobuf.field RequiredSkillId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SkillId { get; set; }



 

         /// <summary>
         /// protobuf.field RequiredCurrPoints
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint CurrPoints { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalSimId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }
    }
}
