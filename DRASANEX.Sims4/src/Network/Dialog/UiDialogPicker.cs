/*
 * Protobuf message for a picker dialog: a required picker type and title, owner and target sim
 * ids, selection limits, sort and filter flags, and generic row and filter lists. It also has one
 * optional data message for each kind of picker: recipe, sim, object, outfit, purchase, lot and
 * dropdown. Type says which picker it is, and the matching data field carries the details.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Dialog

{
		public class UiDialogPicker: ProtoMessageBaseReduce<UiDialogPicker>
		{
			/// <summary>
			/// No member is 0, so a new instance's Type, which starts at 0, names no picker kind
			/// until it is set.
			/// </summary>
			public enum ObjectPickerType
			{
				Recipe 							= 1,
				Interaction						= 2,
				Sim								= 3,
				Object							= 4,
				PieMenu							= 5,
				Career							= 6,
				Outfit							= 7,
				Purchase						= 8,
				
				Lot								= 9,
				SimClub							= 10,
				Item							= 11,
				ObjectLarge						= 12,
				Dropdown						= 13,
				ObjectSquare					= 14 
			}
			public enum UiDialogPickerDescriptionDisplay {
				Default 					= 1,
				NoDescription				= 2,
				FullDescription				= 3,
			}
			
			/// <summary>
			/// Sets HideRowDescription to false, which is the value a new bool already holds and
			/// the one its DefaultValue declares.
			/// </summary>
			public UiDialogPicker() {
				HideRowDescription = false;
			}

			[ProtoMember(1, ValueTypes.Enum, Kind=LabelKinds.Required)]
			public ObjectPickerType Type { get; set; }
			
			[ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Required)]
			public LocalizedString Title { get; set; }

			[ProtoMember(3, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong OwnerSimId { get; set; }

			[ProtoMember(4, ValueTypes.UInt64)]
			[DefaultValue(0)]
			public ulong TargetSimId { get; set; }

			/// <summary>
			/// Marked obsolete, so using it draws a compiler warning, yet it still serializes as
			/// field 5.
			/// </summary>
			[Obsolete]
			[ProtoMember(5, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool MultiSelect { get; set; }

			[ProtoMember(6, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public RecipePickerData RecipePickerData { get; set; }

			[ProtoMember(7, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public SimPickerData SimPickerData { get; set; }

			[ProtoMember(8, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public ObjectPickerData ObjectPickerData { get; set; }

			/// <summary>
			/// Also obsolete; field number 9 stays assigned to it, so reusing 9 for a new field
			/// would clash with messages that still carry it.
			/// </summary>
			[Obsolete("Removed on 2018-11-13")]
			[ProtoMember(9, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public CareerPickerData CareerPickerData { get; set; }

			[ProtoMember(10, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public OutfitPickerData OutfitPickerData { get; set; }

			/// <summary>
			/// MaxSelectable and MinSelectable (field 18) are independent uints; no code here keeps
			/// the minimum at or below the maximum.
			/// </summary>
			[ProtoMember(11, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint MaxSelectable { get; set; }

			[ProtoMember(12, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public PurchasePickerData ShopPickerData { get; set; }

			[ProtoMember(13, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public LotPickerData LotPickerData { get; set; }

			[ProtoMember(14, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool IsSortable { get; set; }

			[ProtoMember(15, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool HideRowDescription { get; set; }

			[ProtoMember(16, ValueTypes.Bool)]
			[DefaultValue(false)]
			public bool UseDropdownFilter { get; set; }

			[ProtoMember(17, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public PickerBaseRowData[] RowPickerData { get; set; }

			[ProtoMember(18, ValueTypes.UInt32)]
			[DefaultValue(0)]
			public uint MinSelectable { get; set; }

			[ProtoMember(19, ValueTypes.Message, Kind=LabelKinds.Repeated)]
			public PickerFilterData[] FilterData { get; set; }

			[ProtoMember(20, ValueTypes.Message)]
			[DefaultValue((string)null)]
			public DropdownPickerData DropdownPickerData { get; set; }

			[ProtoMember(21, ValueTypes.Enum)]
			[DefaultValue(0)]
			public UiDialogPickerDescriptionDisplay DescriptionDisplay { get; set; }
		}

}
