using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
	/// <summary>
	/// One gig entry: type, time and a packed cast list of ids.
	/// </summary>
	public class CareerGigData : ProtoMessageBaseReduce<CareerGigData> {
		[ProtoMember(1, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong GigType {
			get;
			set;
		}
		[ProtoMember(2, (ValueTypes) 4)]
		[DefaultValue(0uL)]
		public ulong GigTime {
			get;
			set;
		}
		[ProtoMember(3, (ValueTypes) 4, Kind = LabelKinds.Repeated, PackMode = (ProtoPackMode) 2)]
		public ulong[] CastList {
			get;
			set;
		}
	}
}
