/*
 * Stores the Sim relationship graph as an adjacency list. SimRelationshipGraphData holds the
 * nodes, and each SimRelationshipNode carries its own outgoing SimRelationshipEdge entries, which
 * name their target by TargetNodeId. Nodes can also hold a SimId, first and last names, and
 * GenusData.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    /// <summary>
    /// All four fields are optional uint values that default to 0, so a genus with nothing set
    /// reads as all zeros.
    /// </summary>
    public class GenusData : ProtoMessageBaseReduce<GenusData>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt32)]
        public uint Gender { get; set; }

        [DefaultValue(0), ProtoMember(2, ValueTypes.UInt32)]
        public uint Age { get; set; }

        [DefaultValue(0), ProtoMember(3, ValueTypes.UInt32)]
        public uint ExtendedSpecies { get; set; }

        [DefaultValue(0), ProtoMember(4, ValueTypes.UInt32)]
        public uint OccultType { get; set; }
    }

    /// <summary>
    /// An edge has no source field: its source is the SimRelationshipNode whose OutgoingEdges array
    /// holds it. Only TargetNodeId is required, and EdgeData defaults to 0.
    /// </summary>
    public class SimRelationshipEdge : ProtoMessageBaseReduce<SimRelationshipEdge>
    {
        /// <summary>
        /// TargetNodeId
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public UInt64 TargetNodeId { get; set; }

        /// <summary>
        /// EdgeData
        /// </summary>
        [DefaultValue(0), ProtoMember(2, ValueTypes.UInt64)]
        public UInt64 EdgeData { get; set; }
    }

    /// <summary>
    /// NodeId is the only required field, so a node may carry no SimId (which then defaults to 0),
    /// no genus and no names.
    /// </summary>
    public class SimRelationshipNode : ProtoMessageBaseReduce<SimRelationshipNode>
    {
        /// <summary>
        /// Node Id
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public UInt64 NodeId { get; set; }

        /// <summary>
        /// SimId
        /// </summary>
        [DefaultValue(0), ProtoMember(2, ValueTypes.UInt64)]
        public UInt64 SimId { get; set; }

        /// <summary>
        /// Genus data for this sim
        /// </summary>
        [DefaultValue(null), ProtoMember(3, ValueTypes.Message)]
        public GenusData Genus { get; set; }

        /// <summary>
        /// First Name
        /// </summary>
        [DefaultValue(null), ProtoMember(4, ValueTypes.String)]
        public string FirstName { get; set; }

        /// <summary>
        /// Last Name
        /// </summary>
        [DefaultValue(null), ProtoMember(5, ValueTypes.String)]
        public string LastName { get; set; }

        /// <summary>
        /// Outgoing edges
        /// </summary>
        [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimRelationshipEdge[] OutgoingEdges { get; set; }
    }

    /// <summary>
    /// Nodes is the only field, so a graph with no node entries is empty.
    /// </summary>
    public class SimRelationshipGraphData : ProtoMessageBaseReduce<SimRelationshipGraphData>
    {
        /// <summary>
        /// Nodes
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimRelationshipNode[] Nodes { get; set; }
    }
}
