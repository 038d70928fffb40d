using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DebugVisualization
{
	/// <summary>
	/// protoc internal view of DebugViz_LayerUpdateNotification,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the DebugViz_LayerUpdateNotification message
	/// </summary>
	public class DebugViz_LayerUpdateNotification : ProtoMessageBaseReduce<DebugViz_LayerUpdateNotification>
    {

		/// <summary>
		/// protobuf.field RequiredLayerName
		/// </summary>

		[global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.String, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
		public string LayerName { get; set; }

		/// <summary>
		/// protobuf.field OptionalZoneId
		/// </summary>

		[global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }
    }
}
