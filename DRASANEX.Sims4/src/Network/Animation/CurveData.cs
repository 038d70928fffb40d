/*
 * Holds one curve point as a required input value and its required output value; FocusEvent builds
 * its curves from arrays of these.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
	public class CurveData : ProtoMessageBaseReduce<CurveData>
	{
		[ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float InputValue { get; set; }

		[ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float OutputValue { get; set; }
	}
}
