/*
 * Protobuf menu that lists Course messages in order under field 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Restaurant
{
	public class Menu : ProtoMessageBaseReduce<Menu>
	{
		[ProtoMember(1, Type = ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public Course[] Courses
		{
			get;
			set;
		}
	}
}
