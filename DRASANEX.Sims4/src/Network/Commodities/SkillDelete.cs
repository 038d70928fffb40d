using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// protoc internal view of SkillDelete,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the SkillDelete message
	/// </summary>
	public class SkillDelete : ProtoMessageBaseReduce<SkillDelete>
    {
 

 

 

 

         /// <summary>
         /// protobuf.field OptionalSkillId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SkillId { get; set; }
    }
}
