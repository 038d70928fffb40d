using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Math;
namespace DRASANEX.Sims4.Network.DebugVisualization
{
	/// <summary>
	/// protoc internal view of DebugViz_LineSet,
	/// this can be used in combination with protoc to generate
	/// alternate language bindings for the DebugViz_LineSet message
	/// </summary>
	public class DebugViz_LineSet : ProtoMessageBaseReduce<DebugViz_LineSet>
    {
        #region class Line
        /// <summary>
        /// One segment from Begin to End in a single Color. All three fields are Required, so a
        /// Line missing any of them is not a complete message. Color is a varint uint32, so large
        /// values take up to 5 bytes. Lines holds messages and is therefore not packed: each Line
        /// carries its own tag and length.
        /// </summary>
        public class Line : ProtoMessageBaseReduce<Line>
        {
            /// <summary>
            /// protobuf.field RequiredBegin
            /// </summary>

            [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
            public Vector3 Begin { get; set; }

            /// <summary>
            /// protobuf.field RequiredEnd
            /// </summary>

            [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
            public Vector3 End { get; set; }

            /// <summary>
            /// protobuf.field RequiredColor
            /// </summary>

            [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
            public uint Color { get; set; }
        } // class Line
        #endregion class Line

		/// <summary>
		/// protobuf.field RepeatedLines
		/// </summary>

		[global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public DebugViz_LineSet.Line[] Lines { get; set; }
	} // class DebugViz_LineSet
}
