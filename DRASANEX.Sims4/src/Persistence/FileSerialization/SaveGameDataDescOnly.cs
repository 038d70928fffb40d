/*
 * Declares a reduced view of a save: fields 1, 2 and 5 match Guid, SaveSlot and Households in
 * SaveGameData, but this view uses the DescOnly variants of the slot and household types.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    public class SaveGameDataDescOnly : ProtoMessageBaseReduce<SaveGameDataDescOnly>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt32)]
        public uint Guid { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Message)]
        public SaveSlotDataDescOnly SaveSlot { get; set; }

        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public HouseholdDataDescOnly[] Households { get; set; }
    }
}
