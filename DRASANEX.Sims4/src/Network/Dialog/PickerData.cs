/*
 * Defines the protocol-buffer message shapes that describe picker dialogs: column layouts, per-row
 * data, and the containers that carry a whole list. Each class derives from ProtoMessageBaseReduce
 * and maps its properties to numbered wire fields through ProtoMember attributes. The recipe, sim,
 * object, career, outfit, purchase and lot row types each embed a shared PickerBaseRowData as
 * required field 1 and add their own fields. Each matching picker container holds a repeated array
 * of that row type. The constructors contain the only logic, and they assign the same values that
 * the DefaultValue attributes declare.
 */
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    /// <summary>
    /// Describes one column of a picker table: whether it shows text, an icon or both, which row
    /// attributes it reads, and its header label, icon, tooltip, width and sortability.
    /// </summary>
    public class PickerColumn : ProtoMessageBaseReduce<PickerColumn>
    {
        /// <summary>
        /// Wire values start at 1, so an unset enum field holding 0 matches none of these members.
        /// </summary>
        public enum ColumnType
        {
            Text = 1,
            Icon = 2,
            IconAndText = 3
        }
        /// <summary>
        /// DefaultValueAttribute only records a default and never assigns it, so the constructor
        /// sets these three values itself to keep a new instance in line with its attributes.
        /// </summary>
        public PickerColumn()
        {
            this.Type = PickerColumn.ColumnType.IconAndText;
            this.ColumnDataName = "name";
            this.ColumnIconName = "icon";
        }
        /// <summary>
        /// Type is the only required field in this message, so it is always written; its default is
        /// IconAndText (3).
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required), DefaultValue(PickerColumn.ColumnType.IconAndText)]
        public PickerColumn.ColumnType Type
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the attribute name the column reads text from, and falls back to "name" when not
        /// set.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.String), DefaultValue("name")]
        public string ColumnDataName
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.String), DefaultValue("icon")]
        public string ColumnIconName
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Label
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public ResourceKeys.ResourceKey Icon
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Tooltip
        {
            get;
            set;
        }
        /// <summary>
        /// Width is encoded as a protobuf float; the default of 0 comes from an int literal in the
        /// attribute, not a float.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.Float), DefaultValue(0)]
        public float Width
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
        public bool Sortable
        {
            get;
            set;
        }
        /// <summary>
        /// Follows the .NET ShouldSerializeX naming pattern and returns false while the value still
        /// equals the "name" default. For example, a column left at "name" gives false and one set
        /// to "title" gives true.
        /// </summary>
        private bool ShouldSerializeColumnDataName()
        {
            return this.ColumnDataName != "name";
        }
        /// <summary>
        /// Works the same way as the method above, but compares against the "icon" default.
        /// </summary>
        private bool ShouldSerializeColumnIconName()
        {
            return this.ColumnIconName != "icon";
        }
    }
    /// <summary>
    /// Holds the fields shared by every picker row: an identifier, enabled and selected flags,
    /// display text, icons, a tooltip and tags. Each specialised row message wraps one of these as
    /// its field 1.
    /// </summary>
    public class PickerBaseRowData : ProtoMessageBaseReduce<PickerBaseRowData>
    {
        /// <summary>
        /// Sets IsEnable to true so that it matches DefaultValue(true), because the attribute alone
        /// would leave the bool at false. Setting IsSelected to false only restates the CLR
        /// default.
        /// </summary>
        public PickerBaseRowData()
        {
            this.IsEnable = true;
            this.IsSelected = false;
        }
        /// <summary>
        /// OptionId is required, so it is always encoded, even when it is 0.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint OptionId
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Bool), DefaultValue(true)]
        public bool IsEnable
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Name
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
        public ResourceKeys.ResourceKey Icon
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Description
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
        public UI.IconInfo IconInfo
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Tooltip
        {
            get;
            set;
        }
        [ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
        public bool IsSelected
        {
            get;
            set;
        }
        /// <summary>
        /// Set of Tags to change how the row might be displayed.
        /// </summary>
        [ProtoMember(9, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] TagList
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Describes one ingredient of a recipe row: its required localized name and whether it is in
    /// inventory.
    /// </summary>
    public class RecipeIngredientData : ProtoMessageBaseReduce<RecipeIngredientData>
    {
        /// <summary>
        /// Sets InInventory to true, matching its DefaultValue attribute.
        /// </summary>
        public RecipeIngredientData()
        {
            this.InInventory = true;
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Localization.LocalizedString IngredientName
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Bool), DefaultValue(true)]
        public bool InInventory
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Adds recipe details to a base row: prices, a skill level, linked option ids, an event icon,
    /// subrow visibility, ingredients, a marketing id, a serving name and discount data.
    /// </summary>
    public class RecipePickerRowData : ProtoMessageBaseReduce<RecipePickerRowData>
    {
        /// <summary>
        /// Sets VisibleAsSubrow to true so that it matches DefaultValue(true).
        /// </summary>
        public RecipePickerRowData()
        {
            VisibleAsSubrow = true;
        }
        /// <summary>
        /// Holds the shared row fields; this field is required, so it is encoded for every recipe
        /// row.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
        public uint Price
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
        public uint SkillLevel
        {
            get;
            set;
        }
        /// <summary>
        /// Set of OptionIds of things that this recipe can create if selected.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] LinkedOptionIds
        {
            get;
            set;
        }
        /// <summary>
        /// event icon resource key to display event text on picker.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public ResourceKeys.ResourceKey EventIcon
        {
            get;
            set;
        }
        [ProtoMember(6, ValueTypes.Bool), DefaultValue(true)]
        public bool VisibleAsSubrow
        {
            get;
            set;
        }
        /// <summary>
        /// possible ingredients that can be added for the recipe
        /// </summary>
        [ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RecipeIngredientData[] Ingredients
        {
            get;
            set;
        }
        /// <summary>
        /// Price when there are ingredients
        /// </summary>
        [ProtoMember(8, ValueTypes.UInt32), DefaultValue(0)]
        public uint PriceWithIngredients
        {
            get;
            set;
        }
        /// <summary>
        /// If this recipe as marketing MtxId associates with it, this will store
        /// an Mtx Id.
        /// </summary>
        [ProtoMember(9, ValueTypes.Fixed64), DefaultValue(0)]
        public ulong MtxId
        {
            get;
            set;
        }
        /// <summary>
        /// Serving displayName. For recipes there must be a seperate display name for food and objects, because
        /// food does not have a serving name detailing how many servings are yielded.
        /// </summary>
        [ProtoMember(10, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString ServingDisplayName
        {
            get;
            set;
        }
        /// <summary>
        /// The discounted price of the recipe. If non-zero this will be used to display the price on the picker,
        /// otherwise the original Price value will be used instead.
        /// </summary>
        [ProtoMember(11, ValueTypes.UInt32), DefaultValue(0)]
        public uint DiscountedPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Sits alongside DiscountedPrice and defaults to false; nothing in this class ties the two
        /// values together.
        /// </summary>
        [ProtoMember(12, ValueTypes.Bool), DefaultValue(false)]
        public bool IsDiscounted
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Adds a sim identifier, a default-selection flag and a packed list of failed criteria to a
    /// base row.
    /// </summary>
    public class SimPickerRowData : ProtoMessageBaseReduce<SimPickerRowData>
    {
        /// <summary>
        /// Assigning false only restates the CLR default, and it matches DefaultValue(false).
        /// </summary>
        public SimPickerRowData()
        {
            SelectDefault = false;
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        /// <summary>
        /// Encoded as a varint UInt64, unlike the Fixed64 identifiers used by the outfit and
        /// purchase messages.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
        public bool SelectDefault
        {
            get;
            set;
        }
        /// <summary>
        /// Holds a packed repeated list of criteria values, which may be null or empty when nothing
        /// failed.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] FailedCriteria
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Adds an object id, a definition id, a count, rarity text and a thumbnail flag to a base row.
    /// </summary>
    public class ObjectPickerRowData : ProtoMessageBaseReduce<ObjectPickerRowData>
    {
        /// <summary>
        /// Sets UseCatalogProductThumbnails to true to match its DefaultValue attribute, because a
        /// plain bool would start as false.
        /// </summary>
        public ObjectPickerRowData()
        {
            UseCatalogProductThumbnails = true;
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong ObjectId
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
        public ulong DefId
        {
            get;
            set;
        }
        [ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
        public uint Count
        {
            get;
            set;
        }
        [ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString RarityText
        {
            get;
            set;
        }
        [ProtoMember(6, ValueTypes.Bool), DefaultValue(true)]
        public bool UseCatalogProductThumbnails
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Marked Obsolete, but it keeps its full wire layout, including the nested work-day message.
    /// </summary>
    [Obsolete("removed on 2018-11-13")]
    public class CareerPickerRowData : ProtoMessageBaseReduce<CareerPickerRowData>
    {
        /// <summary>
        /// Holds one work-day span as a required start and end time, both of type UiDayAndTime.
        /// </summary>
        public class CareerWorkDay : ProtoMessageBaseReduce<CareerPickerRowData.CareerWorkDay>
        {
            [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
            public UiDayAndTime StartTime
            {
                get;
                set;
            }
            [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
            public UiDayAndTime EndTime
            {
                get;
                set;
            }
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        /// <summary>
        /// A row can carry any number of work days as a repeated message field.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerPickerRowData.CareerWorkDay[] WorkDays
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Refers to one outfit by sim id (Fixed64), category and index, all on top of the base row. It
    /// has no constructor because every default here is 0.
    /// </summary>
    public class OutfitPickerRowData : ProtoMessageBaseReduce<OutfitPickerRowData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
        public ulong OutfitSimId
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
        public uint OutfitCategory
        {
            get;
            set;
        }
        [ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
        public uint OutfitIndex
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Adds purchase details to a base row: a definition id, the number owned, tags, availability,
    /// a preview object id, a custom price and a discount flag.
    /// </summary>
    public class PurchasePickerRowData : ProtoMessageBaseReduce<PurchasePickerRowData>
    {
        /// <summary>
        /// Uses -1 as the default for both NumAvailable and CustomPrice, matching their attributes.
        /// Because these fields are signed Int32, -1 is allowed; as a protobuf varint it takes ten
        /// bytes whenever it is written.
        /// </summary>
        public PurchasePickerRowData()
        {
            this.NumAvailable = -1;
            this.CustomPrice = -1;
            this.IsDiscounted = false;
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        /// <summary>
        /// The Id of the test object definition.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong DefId
        {
            get;
            set;
        }
        /// <summary>
        /// The number of currently owned objects of this def id.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
        public uint NumOwned
        {
            get;
            set;
        }
        /// <summary>
        /// Set of Tags to change how the row might be displayed.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] TagList
        {
            get;
            set;
        }
        /// <summary>
        /// How many left of this thing can be purchased for this Sim. -1 for unlimited.
        /// </summary>
        [ProtoMember(5, ValueTypes.Int32), DefaultValue(-1)]
        public int NumAvailable
        {
            get;
            set;
        }
        /// <summary>
        /// For purchasable items, this is the existing object Id. This is how we will preview the
        /// correct object to transfer to the player when things are purchasable, like paintings or lights.
        /// It will default to no object ID.
        /// </summary>
        [ProtoMember(6, ValueTypes.Fixed64), DefaultValue(0)]
        public ulong ObjectId
        {
            get;
            set;
        }
        /// <summary>
        /// The desite custom price for this item. -1 by default, no custom price
        /// </summary>
        [ProtoMember(7, ValueTypes.Int32), DefaultValue(-1)]
        public int CustomPrice
        {
            get;
            set;
        }
        [ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
        public bool IsDiscounted
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Pairs a base row with an optional Lot.LotInfoItem message.
    /// </summary>
    public class LotPickerRowData : ProtoMessageBaseReduce<LotPickerRowData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
        public Lot.LotInfoItem LotInfoItem
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Carries a full recipe picker: column definitions, recipe rows, a skill id, a packed column
    /// sort list and an ingredient-check flag.
    /// </summary>
    public class RecipePickerData : ProtoMessageBaseReduce<RecipePickerData>
    {
        /// <summary>
        /// Sets DisplayIngredientCheck to true so that it matches DefaultValue(true).
        /// </summary>
        public RecipePickerData()
        {
            DisplayIngredientCheck = true;
        }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PickerColumn[] ColumnList
        {
            get;
            set;
        }
        /// <summary>
        /// Rows come in field 2 because field 1 holds the column definitions.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RecipePickerRowData[] RowData
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
        public ulong SkillId
        {
            get;
            set;
        }
        /// <summary>
        /// Holds a packed repeated list of column sort values, sent apart from the column messages
        /// themselves.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] ColumnSortList
        {
            get;
            set;
        }
        [ProtoMember(5, ValueTypes.Bool), DefaultValue(true)]
        public bool DisplayIngredientCheck
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Carries a sim picker: its rows, a name-display flag, optional club building info,
    /// relationship-bit collection ids and a column count.
    /// </summary>
    public class SimPickerData : ProtoMessageBaseReduce<SimPickerData>
    {
        /// <summary>
        /// Sets ShouldShowNames to true and ColumnCount to 3u, the two non-zero defaults declared
        /// by the attributes.
        /// </summary>
        public SimPickerData()
        {
            ShouldShowNames = true;
            ColumnCount = 3u;
        }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimPickerRowData[] RowData
        {
            get;
            set;
        }
        /// <summary>
        /// Flag to determine whether the sim names should be displayed in the UI
        /// </summary>
        [ProtoMember(2, ValueTypes.Bool), DefaultValue(true)]
        public bool ShouldShowNames
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Clubs.ClubBuildingInfo ClubBuildingInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Wire tags jump from 3 to 11 here; protobuf allows gaps, and the field number, not the
        /// declaration order, fixes the encoding.
        /// </summary>
        [ProtoMember(11, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] RelBitCollectionIds
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to 3, set in the constructor, so a reader that finds no field 12 still gets 3
        /// columns.
        /// </summary>
        [ProtoMember(12, ValueTypes.UInt32), DefaultValue(3)]
        public uint ColumnCount
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Wraps a repeated list of object picker rows and nothing else.
    /// </summary>
    public class ObjectPickerData : ProtoMessageBaseReduce<ObjectPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ObjectPickerRowData[] RowData
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Marked Obsolete; it only wraps repeated CareerPickerRowData, and its empty constructor sets
    /// no defaults.
    /// </summary>
    [Obsolete("removed on 2018-11-13")]
    public class CareerPickerData : ProtoMessageBaseReduce<CareerPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerPickerRowData[] RowData
        {
            get;
            set;
        }
        public CareerPickerData()
        {
        }
    }
    /// <summary>
    /// Carries outfit rows, a thumbnail type and packed outfit category filters.
    /// </summary>
    public class OutfitPickerData : ProtoMessageBaseReduce<OutfitPickerData>
    {
        /// <summary>
        /// The values 1 and 2 are the numbers written on the wire, so renumbering them would change
        /// how existing data decodes.
        /// </summary>
        public enum ObjectPickerThumbnailType
        {
            SimInfo = 1,
            Mannequin = 2
        }
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public OutfitPickerRowData[] RowData
        {
            get;
            set;
        }
        /// <summary>
        /// With no constructor, a new instance holds the enum value 0, the same value that
        /// DefaultValue(0) declares.
        /// </summary>
        [ProtoMember(2, ValueTypes.Enum), DefaultValue(0)]
        public OutfitPickerData.ObjectPickerThumbnailType ThumbnailType
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] OutfitCategoryFilters
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Carries purchase rows together with picker-level data: a Fixed64 object id, description and
    /// mail flags, repeated categories and an inventory object id.
    /// </summary>
    public class PurchasePickerData : ProtoMessageBaseReduce<PurchasePickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PurchasePickerRowData[] RowData
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
        public ulong ObjectId
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
        public bool ShowDescription
        {
            get;
            set;
        }
        [ProtoMember(4, ValueTypes.Bool), DefaultValue(false)]
        public bool MailmanPurchase
        {
            get;
            set;
        }
        /// <summary>
        /// Each category is a PurchasePickerCategory message, defined after this class; C# allows
        /// that order.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PurchasePickerCategory[] Categories
        {
            get;
            set;
        }
        [ProtoMember(6, ValueTypes.Fixed64), DefaultValue(0)]
        public ulong InventoryObjectId
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Describes one purchase category: a required tag type, plus an optional icon and description.
    /// </summary>
    public class PurchasePickerCategory : ProtoMessageBaseReduce<PurchasePickerCategory>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint TagType
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
        public IconInfo IconInfo
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Description
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Wraps a repeated list of lot picker rows and nothing else.
    /// </summary>
    public class LotPickerData : ProtoMessageBaseReduce<LotPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public LotPickerRowData[] RowData
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Has the same three field numbers and types as PurchasePickerCategory, so either message can
    /// decode the other's bytes.
    /// </summary>
    public class PickerFilterData : ProtoMessageBaseReduce<PickerFilterData>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint TagType
        {
            get;
            set;
        }
        [ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
        public UI.IconInfo IconInfo
        {
            get;
            set;
        }
        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Description
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Describes a dropdown: an optional default item, the repeated items, an invalid-state
    /// tooltip, a selected id and an options value.
    /// </summary>
    public class DropdownPickerData : ProtoMessageBaseReduce<DropdownPickerData>
    {

        [ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
        public UiDialogDropdownItem DefaultItem
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public UiDialogDropdownItem[] Items
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString InvalidTooltip
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a uint id whose default is 0, in the same field type as UiDialogDropdownItem.Id.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
        public UInt32 SelectedItemId
        {
            get;
            set;
        }

        /// <summary>
        /// Options is a plain UInt32 with a default of 0; this class gives its bits or values no
        /// meaning.
        /// </summary>
        [ProtoMember(5, ValueTypes.UInt32), DefaultValue(0)]
        public UInt32 Options
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Describes one dropdown entry: optional text, an optional icon and a numeric id, all of them
    /// optional fields.
    /// </summary>
    public class UiDialogDropdownItem : ProtoMessageBaseReduce<UiDialogDropdownItem>
    {
        [ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
        public Localization.LocalizedString Text
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
        public UI.IconInfo IconInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Id defaults to 0 and has no required flag, so an item with id 0 can be sent without this
        /// field.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
        public UInt32 Id
        {
            get;
            set;
        }
    }
}
