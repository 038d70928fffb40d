using System;
using System.IO;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using ProtoBuffer;
using Sims4.UserData;

namespace Tests
{
    /// <summary>
    /// A temporary Tray folder holding a household (two sims), a lot (two thumbnails) and a room,
    /// each saved with TrayItem.Save, with their companion files.
    /// </summary>
    public sealed class TrayData : IDisposable
    {
        public const ulong Household = 0x10, Lot = 0x20, Room = 0x30;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "s4ti-" + Guid.NewGuid().ToString("N"));

        public TrayData(bool companions = true)
        {
            Directory.CreateDirectory(Folder);
            // 63723974400 reads as 1 May 2020; the lot is the newest, the household the oldest.
            Add(new TrayMetadata
            {
                Id = Household, Type = ExchangeItemTypes.Household, Name = "The \"Quoted\" Family", Description = @"C:\tray",
                CreatorName = "alice", CreatorId = 5, ItemTimestamp = 63723974400, RemoteId = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 },
                Metadata = new TrayMetadata.SpecificData
                {
                    IsModdedContent = true, DescriptionHashtags = "#family",
                    HhMetadata = new TrayHouseholdMetadata { FamilySize = 2, SimData = new[] { new TraySimMetadata { Id = 0x101 }, new TraySimMetadata { Id = 0x102 } } },
                },
            }, companions);
            Add(new TrayMetadata
            {
                Id = Lot, Type = ExchangeItemTypes.Blueprint, Name = "Lot2", CreatorName = "bob", CreatorId = 6, ModifierName = "carol", ModifierId = 7,
                ItemTimestamp = 63723974400 + 3 * 86400,
                Metadata = new TrayMetadata.SpecificData { IsImageModdedContent = true, BpMetadata = new TrayBlueprintMetadata { NumThumbnails = 2 } },
            }, companions);
            Add(new TrayMetadata
            {
                Id = Room, Type = ExchangeItemTypes.Room, Name = "Room10", CreatorName = "bob", CreatorId = 6, ItemTimestamp = 63723974400 + 86400,
                Metadata = new TrayMetadata.SpecificData { RoMetadata = new TrayRoomBlueprintMetadata() },
            }, companions);
        }

        /// <summary>
        /// A tray item built from its metadata, as read back from a .trayitem stream.
        /// </summary>
        public static TrayItem Item(TrayMetadata metadata)
        {
            var ms = new MemoryStream();
            ms.Write(BitConverter.GetBytes((uint)metadata.Type), 0, 4);
            ms.Write(new byte[4], 0, 4);
            ProtoFactory.CreateStream(metadata, ms);
            ms.Position = 0;
            return TrayItem.Open(ms);
        }

        /// <summary>
        /// Saves the item under its canonical name and, when asked, writes each companion file
        /// (the .hhi shard as 00abcd) holding its own name.
        /// </summary>
        public void Add(TrayMetadata metadata, bool companions = true)
        {
            var item = Item(metadata);
            item.Save(Path.Combine(Folder, string.Format("0x{0:x8}!0x{1:x16}.trayitem", (int)metadata.Type, metadata.Id)));
            if (companions)
            {
                foreach (var name in item.GetFilesWithoutPath())
                {
                    if (!name.EndsWith(".trayitem"))
                    {
                        var file = name.Replace("??????", "00abcd");
                        File.WriteAllText(Path.Combine(Folder, file), file);
                    }
                }
            }
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
