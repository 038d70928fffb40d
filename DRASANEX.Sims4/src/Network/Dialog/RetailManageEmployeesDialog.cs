/*
 * Protobuf message for a manage-employees dialog: the hiring sim's id, current employees and
 * available sims as two lists of RetailEmployeeRowData rows, and counts of open and locked slots.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Dialog
{
		public class RetailManageEmployeesDialog: ProtoMessageBaseReduce<RetailManageEmployeesDialog>
		{
			[ProtoMember(1, ValueTypes.Fixed64, Kind=LabelKinds.Required)]
			public ulong HiringSimId { get; set; }

			[ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public RetailEmployeeRowData[] Employees { get; set; }

			/// <summary>
			/// Same row type as Employees, so only the field number (3 versus 2) tells the two
			/// lists apart on the wire.
			/// </summary>
			[ProtoMember(3, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public RetailEmployeeRowData[] AvailableSims { get; set; }

			[ProtoMember(4, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint OpenSlots { get; set; }

			[ProtoMember(5, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint LockedSlots { get; set; }
		}

}
