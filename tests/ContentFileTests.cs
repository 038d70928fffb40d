using System;
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using Sims4.UserData;
using Xunit;

namespace Tests
{
    public class ContentFileTests
    {
        static byte[] Cat(params byte[][] parts) => parts.SelectMany(k => k).ToArray();
        /// <summary>
        /// BitConverter uses the host's byte order, which is little-endian on common platforms.
        /// </summary>
        static byte[] I(int v) => BitConverter.GetBytes(v);

        /// <summary>
        /// A content file: 4-byte type, 4-byte size, then the content compressed by Snappier.
        /// </summary>
        static void Write(string path, byte[] content)
        {
            var compressed = Snappier.Snappy.CompressToArray(content);
            File.WriteAllBytes(path, Cat(I(1), I(compressed.Length), compressed));
        }

        /// <summary>
        /// A protobuf payload that the asserts expect to parse as a LotObjectList with two
        /// uninterpreted fields.
        /// </summary>
        static readonly byte[] Lot = { 0x08, 0x05, 0x12, 0x03, 0x08, 0x01, 0x10 };
        /// <summary>
        /// The room asserts expect this payload to parse as a single uninterpreted field.
        /// </summary>
        static readonly byte[] LotObjects = { 0x12, 0x03, 0x08, 0x01, 0x10 };
        /// <summary>
        /// A household payload that the asserts expect to yield two uninterpreted fields.
        /// </summary>
        static readonly byte[] Family = { 0x08, 0x96, 0x01, 0x12, 0x02, 0x68, 0x69 };
        /// <summary>
        /// 300 bytes that cycle through 0 to 6, used as the architecture tail of blueprint and room
        /// content.
        /// </summary>
        static readonly byte[] Architecture = Enumerable.Range(0, 300).Select(k => (byte)(k % 7)).ToArray();
        /// <summary>
        /// Holds one ResourceKey (1, 2, 3), serialized by ProtoFactory; the cast assumes that
        /// CreateStream returns a MemoryStream.
        /// </summary>
        static readonly byte[] Keys = ((MemoryStream)ProtoFactory.CreateStream(new ResourceKeyList { ResourceKeys = new[] { new ResourceKey(1, 2, 3) } })).ToArray();

        [Fact]
        public void OpenEachContentKind()
        {
            using (var tray = new TrayData(false))
            {
                // The header declares a size of 0, yet the whole payload still parses, and Save
                // writes the real length back.
                File.WriteAllBytes(tray.PathOf("a.householdbinary"), Cat(I(0), I(0), Family));
                var household = TrayContentFile.Open(tray.PathOf("a.householdbinary"));
                Assert.Equal(2, household.HhMetadata.UninterpretedFields.Count);
                household.Save(tray.PathOf("b.householdbinary"));
                Assert.Equal(Cat(I(0), I(Family.Length), Family), File.ReadAllBytes(tray.PathOf("b.householdbinary")));
                // The declared size here is shorter than the file, so the two trailing bytes end
                // up in unknown.
                File.WriteAllBytes(tray.PathOf("c.householdbinary"), Cat(I(1), I(Family.Length), Family, new byte[] { 9, 9 }));
                household = TrayContentFile.Open(tray.PathOf("c.householdbinary"));
                Assert.Equal(2, household.HhMetadata.UninterpretedFields.Count);
                Assert.Equal(new byte[] { 9, 9 }, household.unknown);

                // Blueprint content begins with the object-list length, and Unknown reads as 0
                // when no 8-byte value comes first.
                Write(tray.PathOf("a.blueprint"), Cat(I(Lot.Length), Lot, Architecture));
                var lot = TrayContentFile.Open(tray.PathOf("a.blueprint")).BpMetadata;
                Assert.Equal(2, lot.LotObjectList.UninterpretedFields.Count);
                Assert.Equal(Architecture, lot.Architecture);
                Assert.Equal(0ul, lot.Unknown);
                // This time an 8-byte value is written first; it is read into Unknown, and the
                // rest parses as before.
                Write(tray.PathOf("b.blueprint"), Cat(BitConverter.GetBytes(0x2FEA1BAADul), I(Lot.Length), Lot, Architecture));
                lot = TrayContentFile.Open(tray.PathOf("b.blueprint")).BpMetadata;
                Assert.Equal(0x2FEA1BAADul, lot.Unknown);
                Assert.Equal(Architecture, lot.Architecture);

                // Up to 0x0A, then 0x0B-0x0C with an extra field, then above 0x0C with the unlock
                // list first.
                Write(tray.PathOf("a.room"), Cat(I(0x0A), I(LotObjects.Length), LotObjects, I(Keys.Length), Keys, Architecture));
                Write(tray.PathOf("b.room"), Cat(I(0x0C), I(77), I(LotObjects.Length), LotObjects, I(Keys.Length), Keys, Architecture));
                // In the 0x0D layout, two ints and a ulong follow the object list and come before
                // the architecture.
                Write(tray.PathOf("c.room"), Cat(I(0x0D), I(Keys.Length), Keys, I(77), I(LotObjects.Length), LotObjects, I(1), I(1), BitConverter.GetBytes(5ul), Architecture));
                foreach (var name in new[] { "a.room", "b.room", "c.room" })
                {
                    var room = TrayContentFile.Open(tray.PathOf(name)).RoMetadata;
                    // Only the 0x0A layout has no extra field, so a.room gives 0 and the other two
                    // give 77.
                    Assert.Equal(name == "a.room" ? 0u : 77u, room.unk2);
                    Assert.Single(room.LotObjectList.UninterpretedFields);
                    Assert.Equal(new ResourceKey(1, 2, 3), room.BuildBuyUnlockList.ResourceKeys.Single());
                    Assert.Equal(Architecture, room.Architecture);
                }
            }
        }

        [Fact]
        public void FromTrayItemFindsTheCompanions()
        {
            using (var tray = new TrayData(false))
            {
                File.WriteAllBytes(tray.PathOf("0x00000000!0x0000000000000010.householdbinary"), Cat(I(0), I(0), Family));
                Write(tray.PathOf("0x00000000!0x0000000000000020.blueprint"), Cat(I(Lot.Length), Lot, Architecture));
                Write(tray.PathOf("0x00000000!0x0000000000000030.room"), Cat(I(0x0A), I(LotObjects.Length), LotObjects, I(Keys.Length), Keys, Architecture));

                // Each content file shares its trayitem's instance id, but under a 0x00000000
                // prefix.
                var household = TrayItem.Open(tray.PathOf("0x00000001!0x0000000000000010.trayitem"));
                // The result has one slot per kind, in the order household, blueprint, room, and
                // only the slot for the item's own kind is filled.
                var files = TrayContentFile.FromTrayItem(household);
                Assert.NotNull(files[0].HhMetadata);
                Assert.Null(files[1]);
                Assert.Null(files[2]);
                Assert.NotNull(TrayContentFile.FromTrayItem(TrayItem.Open(tray.PathOf("0x00000002!0x0000000000000020.trayitem")))[1].BpMetadata);
                Assert.NotNull(TrayContentFile.FromTrayItem(TrayItem.Open(tray.PathOf("0x00000003!0x0000000000000030.trayitem")))[2].RoMetadata);

                // TrayContentFileAll exposes the same lookup through named properties and keeps
                // the exact TrayItem instance it was given.
                var all = TrayContentFileAll.FromTrayItem(household);
                Assert.Same(household, all.Source.TrayItem);
                Assert.Equal(2, all.HhContent.HhMetadata.UninterpretedFields.Count);
                Assert.Null(all.BpContent);
                Assert.NotNull(TrayContentFileAll.FromTrayItem(TrayItem.Open(tray.PathOf("0x00000003!0x0000000000000030.trayitem"))).RoContent.RoMetadata);

                File.Delete(tray.PathOf("0x00000000!0x0000000000000030.room"));
                // If the companion is missing, the result is an empty array, not an array of null
                // slots.
                Assert.Empty(TrayContentFile.FromTrayItem(TrayItem.Open(tray.PathOf("0x00000003!0x0000000000000030.trayitem"))));
            }
        }

        [Fact]
        public void BluePrintDataLoadSave()
        {
            // The prefix, length, object list and architecture must survive Load and then Save
            // byte for byte.
            var data = Cat(BitConverter.GetBytes(0x2FEA1BAADul), I(Lot.Length), Lot, Architecture);
            var blueprint = new BluePrintData();
            blueprint.Load(data);
            Assert.Equal(2, blueprint.LotObjectList.UninterpretedFields.Count);
            var saved = new MemoryStream();
            blueprint.Save(saved);
            Assert.Equal(data, saved.ToArray());

            // Without an object list, an empty one is written, so the architecture reads back.
            saved = new MemoryStream();
            new BluePrintData { Architecture = Architecture }.Save(saved);
            blueprint = new BluePrintData();
            blueprint.Load(saved.ToArray());
            Assert.Equal(Architecture, blueprint.Architecture);
        }

        /// <summary>
        /// Four ASCII tag bytes followed by the ints 1 to 9, 40 bytes in all.
        /// </summary>
        static byte[] Ldnb(string tag) => Cat(System.Text.Encoding.ASCII.GetBytes(tag), Enumerable.Range(1, 9).SelectMany(I).ToArray());

        [Fact]
        public void BPArchitectureParseUnparse()
        {
            // The same value is passed to both Parse and Unparse, so the round trip can be
            // compared byte for byte.
            const ulong check = 0x2FE9E6C2Dul;
            var data = Cat(
                I(3), I(1), BitConverter.GetBytes(11ul), BitConverter.GetBytes(12ul),     // object ids
                I(1), BitConverter.GetBytes(13ul), I(3), new byte[] { 7, 8, 9 },            // embedded images
                Ldnb("LDNB"),
                I(1), I(0x319E4F1D), I(0), BitConverter.GetBytes(0x1234ul),               // type, group, instance
                I(15), new byte[] { 1 }, Enumerable.Repeat((byte)4, 0x5C).ToArray(),
                new byte[] { 1, 2, 3 });
            var architecture = new BPArchitecture();
            architecture.Parse(check, data);
            Assert.Equal(12ul, architecture.ObjectIDList.Indices.Single().FallbackId);
            Assert.Equal(new byte[] { 7, 8, 9 }, architecture.EmbeddedImageList.Images.Single().ImageData);
            // Ldnb writes the ints 1, 2, 3 and so on in order, so unk6 reading 2 shows it comes
            // from the second int after the tag.
            Assert.Equal(2u, architecture.unk4_LDNB.unk6);
            // The key was written as type, group, instance, and ResourceKey takes its arguments in
            // that same order.
            Assert.Equal(new ResourceKey(0x319E4F1D, 0, 0x1234), architecture.ResourceKeys2.ResourceKeys.Single());
            // Bytes left after the last section are kept in reserved, so Unparse can write them
            // back.
            Assert.Equal(new byte[] { 1, 2, 3 }, architecture.reserved);
            Assert.Equal(data, architecture.Unparse(check));

            // A wrong tag, and a count past the data, are refused.
            var offset = 0;
            // A bad tag throws before offset advances, so the caller's position stays at 0.
            Assert.Throws<InvalidDataException>(() => new LDNB().Parse(Ldnb("XXXX"), ref offset));
            Assert.Equal(0, offset);
            // Each id entry takes two ulongs (16 bytes), so a count of 1000 needs 16000 bytes, but
            // only 16 follow.
            Assert.Throws<InvalidDataException>(() => new BPArchitecture().Parse(check, Cat(I(3), I(1000), new byte[16])));
        }

        [Fact]
        public void RoomArchitectureParseUnparse()
        {
            // KeyEx(n) writes a ulong n and then the ints n+1 to n+4, which is 24 bytes per key.
            byte[] KeyEx(int n) => Cat(BitConverter.GetBytes((ulong)n), I(n + 1), I(n + 2), I(n + 3), I(n + 4));
            var w = new MemoryStream();
            var b = new BinaryWriter(w);
            b.Write(1);                                                             // section1 count
            b.Write((ushort)30);                                                    // version 30: the optional byte and field
            b.Write((ushort)1); b.Write((ushort)2); b.Write((ushort)3); b.Write(1.5f); b.Write((byte)4); b.Write((ushort)5);
            b.Write((ushort)1); b.Write((ushort)6);
            b.Write((byte)7); b.Write(8u); b.Write(9u); b.Write(10ul); for (uint i = 11; i <= 17; i++) b.Write(i);
            b.Write(18u); b.Write(19u); b.Write(20u); b.Write(21u);
            b.Write(1u); b.Write(KeyEx(22));
            b.Write(30u);                                                           // unknown2
            for (var k = 0; k < 3; k++)
            {
                b.Write(1u); b.Write(Enumerable.Repeat((byte)k, 9).ToArray());
                b.Write(0x100ul + (ulong)k); b.Write(0x200u); b.Write(0x300u);      // instance, type, group
                b.Write(1u); b.Write(KeyEx(40 + k));
            }
            b.Write(1u); b.Write(1u); b.Write(50ul); b.Write(51ul);                 // object ids
            b.Write(1u); b.Write(52ul); b.Write(2u); b.Write(new byte[] { 5, 6 });  // embedded images
            var data = w.ToArray();

            var room = new RoomArchitecture();
            room.Parse(data);
            // Entry k of section4 was written with instance 0x100+k, type 0x200 and group 0x300,
            // so index 1 gives instance 0x101.
            Assert.Equal(new ResourceKey(0x200, 0x300, 0x101), room.section4[1].resourceKey);
            // From KeyEx(22): 22 + 4 = 26, which shows that unknown4 is the fourth int of the key.
            Assert.Equal(26u, room.section1[0].resourceKeys.values[0].unknown4);
            // The id pair was written as 50 and then 51, and FallbackId takes the second.
            Assert.Equal(51ul, room.objectIDList.Indices[0].FallbackId);
            // Unparse must reproduce every byte, including the fields present only because the
            // version is 30.
            Assert.Equal(data, room.Unparse());

            // A section1 count of 100 with only 8 bytes behind it must throw instead of reading
            // past the end.
            Assert.Throws<InvalidDataException>(() => new RoomArchitecture().Parse(Cat(I(100), new byte[8])));
        }

        [Fact]
        public void UncompressFileAndStream()
        {
            // 200000 bytes in a repeating pattern, followed by the architecture tail, as a large
            // input for one Uncompress call.
            var data = Enumerable.Range(0, 200000).Select(k => (byte)(k * 31 % 251)).Concat(Architecture).ToArray();
            var compressed = Snappier.Snappy.CompressToArray(data);
            var output = new MemoryStream();
            // The header's first int is 0 and its second is the compressed length; Uncompress
            // returns true and writes out the original bytes.
            Assert.True(Utility.Uncompress(new MemoryStream(Cat(I(0), I(compressed.Length), compressed)), output));
            Assert.Equal(data, output.ToArray());
            // Content shorter than a tag and its four bytes.
            var one = Snappier.Snappy.CompressToArray(new byte[] { 0x61 });
            output = new MemoryStream();
            Assert.True(Utility.Uncompress(new MemoryStream(Cat(I(0), I(one.Length), one)), output));
            Assert.Equal(new byte[] { 0x61 }, output.ToArray());

            using (var tray = new TrayData(false))
            {
                File.WriteAllBytes(tray.PathOf("in"), Cat(I(0), I(compressed.Length), compressed));
                // A longer file in its place is cut to the new output.
                File.WriteAllBytes(tray.PathOf("out"), new byte[data.Length + 10]);
                Assert.True(Utility.Uncompress(tray.PathOf("in"), tray.PathOf("out")));
                Assert.Equal(data, File.ReadAllBytes(tray.PathOf("out")));
            }
        }

        [Fact]
        public void ContentFileMistakes()
        {
            using (var tray = new TrayData(false))
            {
                // A file extension outside the known kinds is refused with NotSupportedException.
                File.WriteAllBytes(tray.PathOf("a.unknown"), Cat(I(1), I(2), new byte[2]));
                Assert.Throws<NotSupportedException>(() => TrayContentFile.Open(tray.PathOf("a.unknown")));
                // A declared size of 100 over only 2 bytes of content throws InvalidDataException,
                // both when the file is opened and when the stream is uncompressed directly.
                File.WriteAllBytes(tray.PathOf("a.room"), Cat(I(1), I(100), new byte[2]));
                Assert.Throws<InvalidDataException>(() => TrayContentFile.Open(tray.PathOf("a.room")));
                Assert.Throws<InvalidDataException>(() => Utility.Uncompress(new MemoryStream(Cat(I(0), I(100), new byte[2])), new MemoryStream()));
            }
        }
    }
}
