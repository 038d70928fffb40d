/*
 * Declares the protocol-buffer message classes for routing data. A Route carries an id, a sequence
 * of RouteNode waypoints, goal points, timed RouteEvent entries, bounding and obstacle polygons,
 * and a tree of SlaveData entries. Smaller messages nest inside these, such as SurfaceId inside
 * nodes and polygons, and Transform or Vector2 for positions. Each property's ProtoMemberAttribute
 * gives its field tag and wire type, so the tags, not the property order, define the layout. Where
 * a constructor exists, it sets the same values as the DefaultValue attributes, and the byte
 * fields are stored without being parsed here.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Routing
{
    public class SurfaceId : ProtoMessageBaseReduce<SurfaceId>
    {
        /// <summary>
        /// Sets the same values declared by the DefaultValue attributes, so a new SurfaceId starts
        /// at PrimaryId 0, SecondaryId 0 and Type 1.
        /// </summary>
        public SurfaceId()
        {

            PrimaryId = 0;
            SecondaryId = 0;
            Type = 1;

        }
        /// <summary>
        /// Field tag 1 is encoded as a varint UInt64; tags must stay stable because they, not
        /// property names, identify fields on the wire.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong PrimaryId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Int32)]
        [DefaultValue(default(int))]
        public int  SecondaryId { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValue(1)]
        public uint Type { get; set; }
    }

    public class RouteNodeData : ProtoMessageBaseReduce<RouteNodeData>
    {
        public RouteNodeData()
        {
            
            DoStopTransition = false;
            DoStartTransition = false;
        }

        /// <summary>
        /// Neither member is 0, so until Type is assigned, a new RouteNodeData holds (DataType)0,
        /// which matches no named value.
        /// </summary>
        public enum DataType
        {
            Stairs = 1,
            Animate = 2,
        }

        /// <summary>
        /// This field is required, has no DefaultValue and is not set by the constructor, so it
        /// must be assigned explicitly.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public DataType Type { get; set; }

        /// <summary>
        /// Raw bytes that this class stores without interpreting; Type travels alongside them in
        /// the same message.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Bytes)]
        [DefaultValue(NullArray)]
        public byte[] Data { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Bool)]
        [DefaultValue(default(bool))]
        public bool DoStopTransition { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Bool)]
        [DefaultValue(default(bool))]
        public bool DoStartTransition { get; set; }
    }

    public class RouteStairsData : ProtoMessageBaseReduce<RouteStairsData>
    {
        /// <summary>
        /// Only the optional fields get values here; TraversingUp and StairCount are required and
        /// stay false and 0 until set.
        /// </summary>
        public RouteStairsData()
        {
            Walkstyle = 0;
            StairsPerCycle = 1;
        }

        [ProtoMemberAttribute(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool TraversingUp { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint StairCount { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Walkstyle { get; set; }

        /// <summary>
        /// Defaults to 1 both here and in the constructor; keep the two in step when changing
        /// either.
        /// </summary>
        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValue(1)]
        public uint StairsPerCycle { get; set; }
    }

    public class RouteAnimateData : ProtoMessageBaseReduce<RouteAnimateData>
    {
        /// <summary>
        /// Required and the only field; ArbData is null on a new instance because no constructor
        /// assigns it.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Bytes, Kind = LabelKinds.Required)]
        public byte[] ArbData { get; set; }
    }

    public class RouteNode : ProtoMessageBaseReduce<RouteNode>
    {
        /// <summary>
        /// Covers every optional scalar field. The required Location and Time are left to the
        /// caller, and the message-typed RoutingSurfaceId and NodeData stay null.
        /// </summary>
        public RouteNode()
        {
            Action = 0;
            Walkstyle = 0;
            PortalObjectId = 0;
            SurfaceObjectId = 0;
            IsProcedural = false;
        }

        /// <summary>
        /// Transform comes from the Math namespace and is nested as a sub-message; it is null until
        /// assigned.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Transform Location { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Time { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Action { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Walkstyle { get; set; }

        /// <summary>
        /// Optional nested SurfaceId; DefaultValue(null) declares absence as its default.
        /// </summary>
        [ProtoMemberAttribute(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId RoutingSurfaceId { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong PortalObjectId { get; set; }

        [ProtoMemberAttribute(7, ValueTypes.Message)]
        [DefaultValue(null)]
        public RouteNodeData NodeData { get; set; }

        [ProtoMemberAttribute(8, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SurfaceObjectId { get; set; }

        [ProtoMemberAttribute(9, ValueTypes.Bool)]
        [DefaultValue(default(bool))]
        public bool IsProcedural { get; set; }
    }

    /// <summary>
    /// Tags 1 to 6 describe a placement: a Transform, a level, a parent object id with joint and
    /// slot hashes, and a SurfaceId. Unlike RouteNode, it has no constructor and no required
    /// fields, so every member starts at null or zero.
    /// </summary>
    public class Location : ProtoMessageBaseReduce<Location>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public Transform Transform { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Int32)]
        [DefaultValue(default(int))]
        public int Level { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ParentId { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint JointNameHash { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SlotHash { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId SurfaceId { get; set; }
    }

    public class GoalPoint : ProtoMessageBaseReduce<GoalPoint>
    {
        /// <summary>
        /// Seeds Weight 1.0 and Radius 0.123, the same values as the DefaultValue attributes below.
        /// </summary>
        public GoalPoint()
        {
            Weight = 1.0f;
            Radius = 0.123f;
        }
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Transform Location { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Float)]
        [DefaultValue(1)]
        public float Weight { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Float)]
        [DefaultValue(0.123)]
        public float Radius { get; set; }
    }

    /// <summary>
    /// Wraps a single required Vector2 so that points can be repeated inside RoutePolygon.
    /// </summary>
    public class RoutePoint : ProtoMessageBaseReduce<RoutePoint>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Vector2 Pos { get; set; }
    }

    public class RoutePolygon : ProtoMessageBaseReduce<RoutePolygon>
    {
        /// <summary>
        /// Repeated message field: a polygon with three corners carries three RoutePoint entries
        /// under tag 1, in order.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RoutePoint[] Points { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId RoutingSurfaceId { get; set; }
    }

    /// <summary>
    /// Adds one more level of nesting so that Route.ObstaclePolygons can hold a list of polygon
    /// lists.
    /// </summary>
    public class RoutePolygons : ProtoMessageBaseReduce<RoutePolygons>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RoutePolygon[] Polygons { get; set; }
    }
    
    public class RouteEvent : ProtoMessageBaseReduce<RouteEvent>
    {
        /// <summary>
        /// The values run from 0 without explicit numbers, so PortalExit is 1, PortalChangeOpacity
        /// 2, ControllerEvent 3 and BarrierEvent 4. Inserting a member in the middle would renumber
        /// every member after it.
        /// </summary>
        public enum RouteEventType
        {
            PortalEnter = 0,
            PortalExit,
            PortalChangeOpacity,
            ControllerEvent,
            BarrierEvent
        }
        /// <summary>
        /// Skippable starts true, matching DefaultValue(true); Type and Time are required and left
        /// unset.
        /// </summary>
        public RouteEvent()
        {
            Id = 0;
            Duration = 0;
            Tag = 0;
            Skippable = true;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Id { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public RouteEventType Type { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Time { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Duration { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Tag { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool Skippable { get; set; }

        /// <summary>
        /// Opaque bytes stored alongside Type; this class does not decode them.
        /// </summary>
        [ProtoMemberAttribute(7, ValueTypes.Bytes)]
        [DefaultValue(NullArray)]
        public byte[] Data { get; set; }
    }

    public class PortalEnterEvent : ProtoMessageBaseReduce<PortalEnterEvent>
    {
        public PortalEnterEvent()
        {
            EnteringFront = true;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong PortalObjectId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool EnteringFront { get; set; }
    }

    public class PortalExitEvent : ProtoMessageBaseReduce<PortalExitEvent>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong PortalObjectId { get; set; }
    }

    /// <summary>
    /// Encodes ObjectId as Fixed64, a fixed 8-byte field, whereas the portal enter and exit events
    /// use varint UInt64 for their ids.
    /// </summary>
    public class PortalChangeOpacityEvent : ProtoMessageBaseReduce<PortalChangeOpacityEvent>
    {
        [ProtoMemberAttribute(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Opacity { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Duration { get; set; }
    }

    public class ControllerEvent : ProtoMessageBaseReduce<ControllerEvent>
    {
        /// <summary>
        /// The values 0, 1 and 2 agree with the note on DataType below, but DataType itself is
        /// declared as uint, so comparing the two needs a cast.
        /// </summary>
        public enum ControllerEventDataType
        {
            Uint32 = 0,
            Float,
            Arb
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ObjectId { get; set; }                                //Id of the object that is generating the event

        [ProtoMemberAttribute(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint EventId { get; set; }                                  //Representing the event name

        [ProtoMemberAttribute(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint DataType { get; set; }                                 //0: uint32, 1: float, 2: arb

        [ProtoMemberAttribute(4, ValueTypes.Bytes)]
        [DefaultValue(NullArray)]
        public byte[] Data { get; set; }                                   //Event data serialized as a buffer
    }

    /// <summary>
    /// Holds one uint; the constructor and DefaultValue both give 0.
    /// </summary>
    public class ControllerEventUInt32 : ProtoMessageBaseReduce<ControllerEventUInt32>
    {
        public ControllerEventUInt32()
        {

            Data = 0;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Data { get; set; }  //Event data
    }

    public class ControllerEventFloat : ProtoMessageBaseReduce<ControllerEventFloat>
    {
        public ControllerEventFloat()
        {

            Data = 0;
        }
        [ProtoMemberAttribute(1, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Data { get; set; }  //Event data
    }

    public class ControllerEventARB : ProtoMessageBaseReduce<ControllerEventARB>
    {
        [ProtoMemberAttribute(1, ValueTypes.Bytes, Kind = LabelKinds.Required)]
        public byte[] Data { get; set; }  //Event data
    }

    /// <summary>
    /// The constructor values repeat the DefaultValue attributes, while ParentOffset and Offset are
    /// Vector2 sub-messages left null.
    /// </summary>
    public class AttachmentInfo : ProtoMessageBaseReduce<AttachmentInfo>
    {
        public AttachmentInfo()
        {

            AngleConstraint = 3.1415f;
            Radius = 0.25f;
            Flags = 0;
            Type = 0;
        }
        [ProtoMemberAttribute(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector2 ParentOffset { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector2 Offset { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Float)]
        [DefaultValue(3.1415)]
        public float AngleConstraint { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Float)]
        [DefaultValue(0.25)]
        public float Radius { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Flags { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Type { get; set; }
    }

    public class WalkstyleOverride : ProtoMessageBaseReduce<WalkstyleOverride>
    {
        public WalkstyleOverride()
        {

            FromWalkstyle = 0U;
            ToWalkstyle = 0U;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint FromWalkstyle { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ToWalkstyle { get; set; }
    }

    /// <summary>
    /// Id is required, and Slaves at tag 10 nests further SlaveData, so one entry can head a tree
    /// of any depth. Tags 5 to 9 are not used by this class.
    /// </summary>
    public class SlaveData : ProtoMessageBaseReduce<SlaveData>
    {
        public enum SlaveDataType
        {
            None = 0,
            FollowAttachment,
            PairedChild
        }
        /// <summary>
        /// None is the enum's zero value, so this assignment only makes the declared default
        /// explicit.
        /// </summary>
        public SlaveData()
        {
            Type = SlaveDataType.None;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Id { get; set; }
        [ProtoMemberAttribute(2, ValueTypes.Enum)]
        [DefaultValue(default(SlaveDataType))]
        public SlaveDataType Type { get; set; }
        [ProtoMemberAttribute(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public AttachmentInfo[] Offset { get; set; }
        [ProtoMemberAttribute(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public WalkstyleOverride[] WalkstyleOverrides { get; set; }
        [ProtoMemberAttribute(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SlaveData[] Slaves { get; set; }
        [ProtoMemberAttribute(11, ValueTypes.Message)]
        [DefaultValue(null)]
        public Transform FinalLocationOverride { get; set; }
    }

    /// <summary>
    /// Top-level message: tag 1 Id is required, and Nodes, Goals, Events, BoundsPolygons,
    /// ObstaclePolygons and Slaves are repeated arrays that stay null until assigned.
    /// </summary>
    public class Route : ProtoMessageBaseReduce<Route>
    {
        public Route()
        {
            // Track starts at 10000, matching DefaultValue(10000), while every other optional
            // scalar keeps its zero default.
            Track = 10000;
        }
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Id { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RouteNode[] Nodes { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Time { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AbsoluteTimeMs { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public GoalPoint[] Goals { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RouteEvent[] Events { get; set; }

        [ProtoMemberAttribute(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RoutePolygon[] BoundsPolygons { get; set; }

        [ProtoMemberAttribute(8, ValueTypes.UInt32)]
        [DefaultValue(10000)]
        public uint Track { get; set; }

        /// <summary>
        /// Each entry is a RoutePolygons, which is itself a list of RoutePolygon, giving a list of
        /// lists.
        /// </summary>
        [ProtoMemberAttribute(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RoutePolygons[] ObstaclePolygons { get; set; }

        [ProtoMemberAttribute(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SlaveData[] Slaves { get; set; }
    }
} // DRASANEX.Sims4.Network.Routing
