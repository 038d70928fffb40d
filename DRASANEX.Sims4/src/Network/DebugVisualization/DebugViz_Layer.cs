using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Math;

namespace DRASANEX.Sims4.Network.DebugVisualization
{
	/// <summary>
	/// protoc internal view of DebugViz_Layer,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the DebugViz_Layer message
	/// </summary>
	public class DebugViz_Layer : ProtoMessageBaseReduce<DebugViz_Layer>
    {
 

 

         /// <summary>
         /// protobuf.field RequiredName
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.String, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public string Name { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalLinesData
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] LinesData { get; set; }



 

         /// <summary>
         /// protobuf.field OptionalZoneId
         /// </summary>
  
         [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ZoneId { get; set; }

        /// <summary>
        /// protobuf.field RepeatedTextSet
        /// </summary>

        [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DebugViz_Text[] TextSet { get; set; }
    }
}
