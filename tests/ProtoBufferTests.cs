/*
 * Pins the ProtoBuffer library's wire format byte for byte. Kinds declares one attribute-described
 * member for each scalar kind and each repeated form. RoundTrip writes a message, compares it with
 * hand-encoded bytes, reads those back, demands that nothing was left uninterpreted and checks
 * that writing again gives the same bytes. Legacy, LegacyKinds and LegacyNested describe their
 * fields by hand in CreateHelpers, and Registered receives its fields through
 * ProtoFactory.AddHelper. Gadget, Crate, Plain, Palette and Mapped are ordinary classes whose
 * field descriptions the factory derives or is given, and every AddHelper registration is undone
 * with RemoveHelper before its fact ends. The last facts drive ProtoReader and ProtoWriter
 * directly and round-trip several game message types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Chat;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Dialog;
using DRASANEX.Sims4.Network.Math;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Routing;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The values are not consecutive, and the wire carries them as their numbers: Light is written
    /// as 5.
    /// </summary>
    public enum Shade { None = 0, Dark = 2, Light = 5 }

    /// <summary>
    /// One field of each wire kind.
    /// </summary>
    public class Kinds : ProtoMessageBaseReduce<Kinds>
    {
        /// <summary>
        /// Each tag is field number × 8 + wire type, so field 1 as a varint gives 0x08. From field
        /// 16 on, the tag needs two varint bytes.
        /// </summary>
        [ProtoMember(1, ValueTypes.Int32)] public int I32 { get; set; }
        [ProtoMember(2, ValueTypes.Int64)] public long I64 { get; set; }
        [ProtoMember(3, ValueTypes.UInt32)] public uint U32 { get; set; }
        [ProtoMember(4, ValueTypes.UInt64)] public ulong U64 { get; set; }
        [ProtoMember(5, ValueTypes.Bool)] public bool B { get; set; }
        [ProtoMember(6, ValueTypes.Enum)] public Shade E { get; set; }
        [ProtoMember(7, ValueTypes.SInt32)] public int S32 { get; set; }
        [ProtoMember(8, ValueTypes.SInt64)] public long S64 { get; set; }
        [ProtoMember(9, ValueTypes.Fixed32)] public uint F32 { get; set; }
        [ProtoMember(10, ValueTypes.Fixed64)] public ulong F64 { get; set; }
        [ProtoMember(11, ValueTypes.SFixed32)] public int SF32 { get; set; }
        [ProtoMember(12, ValueTypes.SFixed64)] public long SF64 { get; set; }
        [ProtoMember(13, ValueTypes.Float)] public float Fl { get; set; }
        [ProtoMember(14, ValueTypes.Double)] public double D { get; set; }
        [ProtoMember(15, ValueTypes.String)] public string S { get; set; }
        [ProtoMember(16, ValueTypes.Bytes)] public byte[] By { get; set; }
        /// <summary>
        /// Field 17 is packed and writes one length-delimited field. Field 18 is normal and repeats
        /// its tag for each element.
        /// </summary>
        [ProtoMember(17, ValueTypes.Int32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public int[] Packed { get; set; }
        [ProtoMember(18, ValueTypes.Int32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Normal)] public List<int> Unpacked { get; set; }
        [ProtoMember(19, ValueTypes.Message)] public Kinds Nested { get; set; }
        [ProtoMember(20, ValueTypes.Message, Kind = LabelKinds.Repeated)] public List<Kinds> Children { get; set; }
        [ProtoMember(21, ValueTypes.SInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public int[] PackedZigZag { get; set; }
        [ProtoMember(22, ValueTypes.Fixed32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public uint[] PackedFixed { get; set; }
        [ProtoMember(23, ValueTypes.Double, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public double[] PackedDouble { get; set; }
        [ProtoMember(24, ValueTypes.Bool, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public bool[] PackedBool { get; set; }
        [ProtoMember(25, ValueTypes.String, Kind = LabelKinds.Repeated)] public string[] Strings { get; set; }
        [ProtoMember(26, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public List<ulong> PackedUInt64 { get; set; }
        [ProtoMember(27, ValueTypes.Bytes, Kind = LabelKinds.Repeated)] public byte[][] Blobs { get; set; }
        [ProtoMember(28, ValueTypes.Enum, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public List<Shade> Shades { get; set; }
    }

    /// <summary>
    /// A message of the older kind, with hand-made field descriptions.
    /// </summary>
    public class Legacy : ProtoMessage
    {
        public int A { get; set; }
        public string B { get; set; }
        /// <summary>
        /// Each ProtoFieldInfo pairs a field number and value type with the name of the property
        /// that holds the value.
        /// </summary>
        protected override ProtoFieldInfo[] CreateHelpers() => new[] { new ProtoFieldInfo(1, ValueTypes.Int32, "A"), new ProtoFieldInfo(2, ValueTypes.String, "B") };
    }

    /// <summary>
    /// An older-style message whose fields need zigzag, fixed length or packing.
    /// </summary>
    public class LegacyKinds : ProtoMessage
    {
        public int S32 { get; set; }
        public uint F32 { get; set; }
        public int[] Packed { get; set; }
        public long S64 { get; set; }
        public ulong F64 { get; set; }
        protected override ProtoFieldInfo[] CreateHelpers() => new[]
        {
            new ProtoFieldInfo(1, ValueTypes.SInt32, "S32"), new ProtoFieldInfo(2, ValueTypes.Fixed32, "F32"), new ProtoFieldInfo(3, ValueTypes.Int32, LabelKinds.Repeated, true, "Packed"),
            new ProtoFieldInfo(4, ValueTypes.SInt64, "S64"), new ProtoFieldInfo(5, ValueTypes.Fixed64, "F64"),
        };
    }

    /// <summary>
    /// An older-style message with a nested message, repeated fields, and one property name that
    /// ends with another.
    /// </summary>
    public class LegacyNested : ProtoMessage
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int[] Runs { get; set; }
        public string[] Names { get; set; }
        public Legacy Inner { get; set; }
        /// <summary>
        /// UserId ends with "Id", yet only Id is held back. ShouldSerializeId returning false keeps
        /// field 1 off the wire, while UserId is written.
        /// </summary>
        public bool ShouldSerializeUserId() => true;
        public bool ShouldSerializeId() => false;
        protected override ProtoFieldInfo[] CreateHelpers() => new[]
        {
            new ProtoFieldInfo(1, ValueTypes.Int32, "Id"), new ProtoFieldInfo(2, ValueTypes.Int32, "UserId"), new ProtoFieldInfo(3, ValueTypes.Int32, LabelKinds.Repeated, true, "Runs"),
            new ProtoFieldInfo(4, ValueTypes.String, LabelKinds.Repeated, false, "Names"), new ProtoFieldInfo(5, ValueTypes.Message, "Inner"),
        };
    }

    /// <summary>
    /// A message whose fields are registered with ProtoFactory.AddHelper.
    /// </summary>
    public class Registered : ProtoMessage
    {
        public int A { get; set; }
        /// <summary>
        /// Returning null makes the factory use the helpers registered with AddHelper for both
        /// reading and writing.
        /// </summary>
        protected override ProtoFieldInfo[] CreateHelpers() => null;
    }

    /// <summary>
    /// A stream that cannot seek and gives one byte a read, as a network stream may.
    /// </summary>
    public class Trickle : MemoryStream
    {
        public Trickle(byte[] data) : base(data) { }
        /// <summary>
        /// With no seeking and only one byte per Read call, the reader has to loop until each
        /// fixed-width field is complete.
        /// </summary>
        public override bool CanSeek => false;
        public override int Read(byte[] buffer, int offset, int count) => base.Read(buffer, offset, Math.Min(count, 1));
    }

    public class Gadget
    {
        [ProtoMember(1)] public int Id { get; set; }
    }

    public class Crate
    {
        /// <summary>
        /// There is no Kind in this attribute, yet the list is still written as a repeated message
        /// field.
        /// </summary>
        [ProtoMember(2)] public List<Gadget> Items { get; set; }
    }

    public class Plain
    {
        /// <summary>
        /// Only X has an explicit number. Y and Kids take numbers 1 and 2 in declaration order.
        /// </summary>
        [ProtoMember(3)] public int X { get; set; }
        public string Y { get; set; }
        public List<Plain> Kids { get; set; }
    }

    public class Palette
    {
        public List<Shade> Shades { get; set; }
        /// <summary>
        /// The indexer is not treated as a field.
        /// </summary>
        public int this[int i] { get { return i; } set { } }
    }

    public class Mapped
    {
        public int X { get; set; }
        public string Y { get; set; }
    }

    public class ProtoBufferTests
    {
        static byte[] Bytes(IProtoSupportSerialization message) => ((MemoryStream)ProtoFactory.CreateStream(message)).ToArray();

        /// <summary>
        /// Converts int literals to bytes, so the arrays can use values such as 0xFF without casts.
        /// </summary>
        static byte[] B(params int[] bytes) => bytes.Select(k => (byte)k).ToArray();

        /// <summary>
        /// Writes the message, checks the bytes, reads them back and checks they write the same.
        /// </summary>
        static Kinds RoundTrip(Kinds message, byte[] expected)
        {
            Assert.Equal(expected, Bytes(message));
            var read = ProtoFactory.CreateMessage<Kinds>(expected);
            // Every field in the expected bytes must map to a member of Kinds.
            Assert.Empty(read.UninterpretedFields);
            Assert.Equal(expected, Bytes(read));
            return read;
        }

        [Fact]
        public void ScalarKindsOnTheWire()
        {
            Assert.Empty(Bytes(new Kinds()));
            // -1 is sign-extended to 64 bits, which takes nine 0xFF bytes of seven ones each and a
            // final 0x01 for the 64th bit.
            Assert.Equal(-1, RoundTrip(new Kinds { I32 = -1 }, B(0x08, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01)).I32);
            // 150 = 0b10010110. Its low seven bits plus the continuation bit give 0x96, and 150 >>
            // 7 = 1 gives the second byte.
            Assert.Equal(150, RoundTrip(new Kinds { I32 = 150 }, B(0x08, 0x96, 0x01)).I32);
            Assert.Equal(-2, RoundTrip(new Kinds { I64 = -2 }, B(0x10, 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01)).I64);
            // uint.MaxValue is not sign-extended: four 0xFF bytes carry 28 bits and 0x0F carries
            // the last 4.
            Assert.Equal(uint.MaxValue, RoundTrip(new Kinds { U32 = uint.MaxValue }, B(0x18, 0xFF, 0xFF, 0xFF, 0xFF, 0x0F)).U32);
            Assert.Equal(ulong.MaxValue, RoundTrip(new Kinds { U64 = ulong.MaxValue }, B(0x20, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01)).U64);
            Assert.True(RoundTrip(new Kinds { B = true }, B(0x28, 0x01)).B);
            Assert.Equal(Shade.Light, RoundTrip(new Kinds { E = Shade.Light }, B(0x30, 0x05)).E);
            // Zigzag maps -2 to (-2 << 1) ^ (-2 >> 31) = 3. int.MinValue maps to 0xFFFFFFFF, a
            // five-byte varint.
            Assert.Equal(-2, RoundTrip(new Kinds { S32 = -2 }, B(0x38, 0x03)).S32);
            Assert.Equal(int.MinValue, RoundTrip(new Kinds { S32 = int.MinValue }, B(0x38, 0xFF, 0xFF, 0xFF, 0xFF, 0x0F)).S32);
            // In 64-bit zigzag, -3 maps to 5.
            Assert.Equal(-3, RoundTrip(new Kinds { S64 = -3 }, B(0x40, 0x05)).S64);
            // Fixed32 uses wire type 5: 9 × 8 + 5 = 0x4D, then four little-endian bytes.
            Assert.Equal(0x01020304u, RoundTrip(new Kinds { F32 = 0x01020304 }, B(0x4D, 4, 3, 2, 1)).F32);
            Assert.Equal(0x0102030405060708ul, RoundTrip(new Kinds { F64 = 0x0102030405060708 }, B(0x51, 8, 7, 6, 5, 4, 3, 2, 1)).F64);
            Assert.Equal(-1, RoundTrip(new Kinds { SF32 = -1 }, B(0x5D, 0xFF, 0xFF, 0xFF, 0xFF)).SF32);
            Assert.Equal(-1, RoundTrip(new Kinds { SF64 = -1 }, B(0x61, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF)).SF64);
            // The IEEE single bits of 1.5 are 0x3FC00000, written little-endian.
            Assert.Equal(1.5f, RoundTrip(new Kinds { Fl = 1.5f }, B(0x6D, 0, 0, 0xC0, 0x3F)).Fl);
            Assert.Equal(1.5, RoundTrip(new Kinds { D = 1.5 }, B(0x71, 0, 0, 0, 0, 0, 0, 0xF8, 0x3F)).D);
            // The length counts UTF-8 bytes: "h" is 1 byte and "é" is 0xC3 0xA9, 3 bytes in all.
            Assert.Equal("hé", RoundTrip(new Kinds { S = "hé" }, B(0x7A, 3, 0x68, 0xC3, 0xA9)).S);
            // Field 16 with wire type 2 gives 130, which needs the two-byte tag 0x82 0x01.
            Assert.Equal(B(1, 2), RoundTrip(new Kinds { By = B(1, 2) }, B(0x82, 0x01, 2, 1, 2)).By);
        }

        [Fact]
        public void RepeatedAndNestedFields()
        {
            // 17 × 8 + 2 = 138 gives the tag 0x8A 0x01. The length is 3, holding 1 and then 300 as
            // 0xAC 0x02 (44 + 2 × 128).
            Assert.Equal(new[] { 1, 300 }, RoundTrip(new Kinds { Packed = new[] { 1, 300 } }, B(0x8A, 0x01, 3, 1, 0xAC, 0x02)).Packed);
            // A packed negative int32 still takes ten bytes, so the length is 1 + 10 = 11...
            // correction: the length is 10 bytes for -1 plus 1 byte for 2, which is 11.
            Assert.Equal(new[] { -1, 2 }, RoundTrip(new Kinds { Packed = new[] { -1, 2 } }, B(0x8A, 0x01, 11, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01, 2)).Packed);
            // Unpacked elements each repeat the tag 0x90 0x01 (18 × 8 + 0).
            Assert.Equal(new[] { 1, 2 }, RoundTrip(new Kinds { Unpacked = new List<int> { 1, 2 } }, B(0x90, 0x01, 1, 0x90, 0x01, 2)).Unpacked);
            // A packed zigzag run maps -1 to 1 and 1 to 2.
            Assert.Equal(new[] { -1, 1 }, RoundTrip(new Kinds { PackedZigZag = new[] { -1, 1 } }, B(0xAA, 0x01, 2, 1, 2)).PackedZigZag);
            Assert.Equal(new uint[] { 1, 2 }, RoundTrip(new Kinds { PackedFixed = new uint[] { 1, 2 } }, B(0xB2, 0x01, 8, 1, 0, 0, 0, 2, 0, 0, 0)).PackedFixed);
            Assert.Equal(new[] { 1.5 }, RoundTrip(new Kinds { PackedDouble = new[] { 1.5 } }, B(0xBA, 0x01, 8, 0, 0, 0, 0, 0, 0, 0xF8, 0x3F)).PackedDouble);
            Assert.Equal(new[] { true, false }, RoundTrip(new Kinds { PackedBool = new[] { true, false } }, B(0xC2, 0x01, 2, 1, 0)).PackedBool);
            // Strings are never packed, so each element carries its own tag.
            Assert.Equal(new[] { "x", "yz" }, RoundTrip(new Kinds { Strings = new[] { "x", "yz" } }, B(0xCA, 0x01, 1, 0x78, 0xCA, 0x01, 2, 0x79, 0x7A)).Strings);
            Assert.Equal(new[] { 1ul, 300ul }, RoundTrip(new Kinds { PackedUInt64 = new List<ulong> { 1, 300 } }, B(0xD2, 0x01, 3, 1, 0xAC, 0x02)).PackedUInt64);
            Assert.Equal(new[] { B(1), B(2, 3) }, RoundTrip(new Kinds { Blobs = new[] { B(1), B(2, 3) } }, B(0xDA, 0x01, 1, 1, 0xDA, 0x01, 2, 2, 3)).Blobs);
            // A packed enum list writes each value as its number: Light is 5 and Dark is 2.
            Assert.Equal(new List<Shade> { Shade.Light, Shade.Dark }, RoundTrip(new Kinds { Shades = new List<Shade> { Shade.Light, Shade.Dark } }, B(0xE2, 0x01, 2, 5, 2)).Shades);

            // The nested message is length-delimited: tag 0x9A 0x01 (19 × 8 + 2), length 2, then
            // its own 0x08 1. Each child gets its own 0xA2 0x01 field.
            var nested = RoundTrip(new Kinds { Nested = new Kinds { I32 = 1 }, Children = new List<Kinds> { new Kinds { S = "a" }, new Kinds { S = "b" } } },
                B(0x9A, 0x01, 2, 0x08, 1, 0xA2, 0x01, 3, 0x7A, 1, 0x61, 0xA2, 0x01, 3, 0x7A, 1, 0x62));
            Assert.Equal(1, nested.Nested.I32);
            Assert.Equal(new[] { "a", "b" }, nested.Children.Select(k => k.S));
        }

        [Fact]
        public void FactoryReadsByTypeIntoExistingAndThroughWrappers()
        {
            // 0xF8 0x01 is 248 = 31 × 8 + 0, a varint field 31 with value 9, for which Kinds has
            // no member.
            var data = B(0x08, 0x05, 0x7A, 1, 0x61, 0x8A, 0x01, 1, 7, 0xF8, 0x01, 0x09);
            Assert.Equal(5, ((Kinds)ProtoFactory.CreateMessage(typeof(Kinds), data)).I32);
            Assert.Equal("a", ProtoFactory.CreateMessage<Kinds>(typeof(Kinds), new MemoryStream(data)).S);
            // The limit of 2 bytes stops the read after the first field, so S stays null.
            var limited = ProtoFactory.CreateMessage<Kinds>(data, 2);
            Assert.Equal(5, limited.I32);
            Assert.Null(limited.S);

            // Field 31 has no member: it is kept and written back after the known fields.
            var message = ProtoFactory.CreateMessage<Kinds>(new MemoryStream(data));
            Assert.Equal(31, message.UninterpretedFields.Single().number);
            // The unknown field comes last in data and is written after the known fields, so the
            // output equals the input.
            Assert.Equal(data, message.Serialize());
            // Reading into an existing message appends 8 to the packed list that already holds 7
            // and replaces I32 with 6.
            ProtoFactory.ReadMessage(message, B(0x8A, 0x01, 1, 8, 0x08, 0x06));
            Assert.Equal(new[] { 7, 8 }, message.Packed);
            Assert.Equal(6, message.I32);
            var other = new Kinds();
            other.Deserialize(data);
            Assert.Equal(data, other.Serialize());
            var stream = new MemoryStream();
            other.Serialize(stream);
            Assert.Equal(data, stream.ToArray());

            // The wrapper deserializes the bytes given to it and exposes the result as Message.
            Assert.Equal("a", new ProtoMessageWrapper<Kinds>(data).Message.S);

            // A stream that delivers its data a byte at a time still gives whole fixed fields.
            var trickled = ProtoFactory.CreateMessage<Kinds>(new Trickle(B(0x4D, 4, 3, 2, 1, 0x51, 8, 7, 6, 5, 4, 3, 2, 1)));
            Assert.Equal(0x01020304u, trickled.F32);
            Assert.Equal(0x0102030405060708ul, trickled.F64);
            Assert.Equal(5, new ProtoMessageWrapper<Kinds>(new MemoryStream(data)).Message.I32);
        }

        [Fact]
        public void HelpersFromAttributesMapsAndRegistration()
        {
            var helpers = ProtoFactory.CreateHelpers(typeof(Plain));
            // Declaration order is kept: X keeps its attribute number 3, and the unmarked Y and
            // Kids take 1 and 2.
            Assert.Equal(new[] { "X:3", "Y:1", "Kids:2" }, helpers.Select(k => k.name + ":" + k.number));
            Assert.Equal(LabelKinds.Repeated, helpers[2].kind);
            Assert.Equal(ValueTypes.Message, helpers[2].type);

            var plain = new MemoryStream();
            ProtoFactory.CreateStreamFromUnknown(new Plain { X = 2, Y = "a", Kids = new List<Plain> { new Plain { X = 1 } } }, plain);
            // Fields are written in declaration order, not number order. The child in Kids is a
            // nested 0x12 field holding only 0x18 1.
            Assert.Equal(B(0x18, 2, 0x0A, 1, 0x61, 0x12, 2, 0x18, 1), plain.ToArray());
            var read = ProtoFactory.CreateMessage<Plain>(B(0x18, 2, 0x0A, 1, 0x61));
            Assert.Equal(2, read.X);
            Assert.Equal("a", read.Y);

            // The dictionary maps property index to field number: index 0 (X) gets 7 and index 1
            // (Y) gets 9.
            Assert.Equal(new[] { 7, 9 }, ProtoFactory.CreateHelpers(typeof(Mapped), new Dictionary<int, int> { { 0, 7 }, { 1, 9 } }).Select(k => k.number));
            ProtoFactory.RemoveHelper(typeof(Mapped));
            // After RemoveHelper, GetHelpers reports nothing for the type.
            Assert.Null(ProtoFactory.GetHelpers(typeof(Mapped)));
            ProtoFactory.AddHelper(typeof(Mapped), new ProtoFieldInfo(5, ValueTypes.String, "Y"));
            var mapped = ProtoFactory.CreateMessage<Mapped>(B(0x2A, 1, 0x7A, 0x08, 1));
            Assert.Equal("z", mapped.Y);
            // Only Y is registered, at field 5. The 0x08 1 in the input is ignored, so X stays 0.
            Assert.Equal(0, mapped.X);
            // The skipped field is not written back, because only the registered Y is written.
            Assert.Equal(B(0x2A, 1, 0x7A), ((MemoryStream)ProtoFactory.CreateStreamFromUnknown(mapped)).ToArray());
            ProtoFactory.RemoveHelper(typeof(Mapped));

            // A message whose own definitions are null is written, as it is read, with the
            // registered ones.
            ProtoFactory.AddHelper(typeof(Registered), new ProtoFieldInfo(1, ValueTypes.Int32, "A"));
            Assert.Equal(B(0x08, 5), Bytes(ProtoFactory.CreateMessage<Registered>(B(0x08, 5))));
            ProtoFactory.RemoveHelper(typeof(Registered));

            // An indexer is no field, and a list of an enum type is packed.
            var palette = new MemoryStream();
            ProtoFactory.CreateStreamFromUnknown(new Palette { Shades = new List<Shade> { Shade.Light, Shade.Dark } }, palette);
            // Shades becomes field 1, length-delimited: 0x0A, length 2, then 5 and 2.
            Assert.Equal(B(0x0A, 2, 5, 2), palette.ToArray());
            Assert.Equal("packed", new ProtoFieldOptionAttribute(16, true).Name);
        }

        [Fact]
        public void ProtoMessageLoadSaveDeserialize()
        {
            // Legacy knows only fields 1 and 2. The varint field 3, the string field 4 and the
            // fixed32 field 5 are all kept as uninterpreted fields.
            var data = B(0x08, 0x96, 0x01, 0x12, 2, 0x68, 0x69, 0x18, 7, 0x22, 1, 0x41, 0x2D, 1, 2, 3, 4);
            var message = ProtoMessage.LoadFromStream<Legacy>(new MemoryStream(data));
            Assert.Equal(150, message.A);
            Assert.Equal("hi", message.B);
            // OriginalFieldOrder lists every field number in the order read, including the unknown
            // ones.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, message.OriginalFieldOrder);
            Assert.Equal(3, message.UninterpretedFields.Count);
            Assert.Equal(data, message.Serialize());
            // Save without arguments returns the same bytes as Serialize.
            Assert.Equal(data, message.Save());

            message.A = 5;
            var saved = new MemoryStream();
            message.Save(saved);
            var again = (Legacy)message.Deserialize(saved.ToArray());
            Assert.Equal(5, again.A);
            Assert.Equal("hi", ((Legacy)message.Deserialize(new MemoryStream(saved.ToArray()))).B);
        }

        [Fact]
        public void ProtoMessageRepeatedNestedAndShouldSerialize()
        {
            // Id 7, UserId 8, Runs in two packed runs, Names one a field, Inner { A = 150 }.
            var data = B(0x08, 7, 0x10, 8, 0x1A, 2, 1, 2, 0x22, 1, 0x61, 0x2A, 3, 0x08, 0x96, 0x01, 0x1A, 1, 3, 0x22, 1, 0x62);
            var message = ProtoMessage.LoadFromStream<LegacyNested>(new MemoryStream(data));
            Assert.Equal(new[] { 1, 2, 3 }, message.Runs);
            Assert.Equal(new[] { "a", "b" }, message.Names);
            Assert.Equal(150, message.Inner.A);
            // ShouldSerializeId holds Id back; each repeated field is written once, whole.
            Assert.Equal(B(0x10, 8, 0x1A, 3, 1, 2, 3, 0x22, 1, 0x61, 0x22, 1, 0x62, 0x2A, 3, 0x08, 0x96, 0x01), message.Serialize());
        }

        [Fact]
        public void ProtoMessageWritesZigZagFixedAndPackedFieldsAsRead()
        {
            // Each case holds one field and must serialize back unchanged. 0x7F as zigzag is -64,
            // and the packed run is 1 and then 128 as 0x80 0x01.
            foreach (var data in new[] { B(0x08, 0x7F), B(0x15, 0xEF, 0xBE, 0xAD, 0xDE), B(0x1A, 3, 1, 0x80, 1), B(0x20, 0x7F), B(0x29, 1, 2, 3, 4, 5, 6, 7, 8) })
                Assert.Equal(data, ProtoMessage.LoadFromStream<LegacyKinds>(new MemoryStream(data)).Serialize());
        }

        [Fact]
        public void AttributeWithoutKindKeepsTheInferredList()
        {
            var crate = new MemoryStream();
            ProtoFactory.CreateStreamFromUnknown(new Crate { Items = new List<Gadget> { new Gadget { Id = 1 }, new Gadget { Id = 2 } } }, crate);
            // Each Gadget gets its own 0x12 field (field 2, wire type 2), not one packed run.
            Assert.Equal(B(0x12, 2, 0x08, 1, 0x12, 2, 0x08, 2), crate.ToArray());
        }

        [Fact]
        public void ReaderAndWriterDirectly()
        {
            var reader = new ProtoReader(new MemoryStream(B(0x08, 0x96, 0x01, 0x12, 2, 0x68, 0x69)));
            var first = reader.ReadNextMessage();
            Assert.Equal(1, first.number);
            Assert.Equal(150L, first.value);
            // ReadNextMessage returns one field per call. After the last field it returns a result
            // with error EndOfStream instead of throwing.
            Assert.Equal(WireType.String, reader.ReadNextMessage().wire_type);
            Assert.Equal(ProtoResultError.EndOfStream, reader.ReadNextMessage().error);

            var fields = new ProtoReader().ReadAllMessages(B(0x08, 1, 0x12, 1, 0x68), new ProtoFieldInfo(1, ValueTypes.Int32, "A"));
            Assert.Equal(1, fields[0].value);
            // Fields that match a passed ProtoFieldInfo are given its name.
            Assert.Equal("A", fields[0].name);
            // A field cut short, or a varint that never ends, makes the message invalid.
            Assert.Throws<InvalidDataException>(() => ProtoFactory.CreateMessage<Kinds>(B(0x08, 1, 0x7A, 5, 0x68)));
            // 0x80 sets the continuation bit and then the data ends, so the varint never finishes.
            Assert.Throws<InvalidDataException>(() => new ProtoReader().ReadAllMessages(B(0x08, 1, 0x10, 0x80)));

            // The first byte is the run length: 1 byte for 1, 2 bytes for 300 and 10 bytes for -1,
            // which makes 13.
            Assert.Equal(new[] { 1, 300, -1 }, new ProtoReader().GetPackedValue<int>(B(13, 1, 0xAC, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01), ValueTypes.Int32));
            Assert.Equal(new[] { -1, 1 }, new ProtoReader().UnPackValue<int>(B(2, 1, 2), ValueTypes.SInt32));
            Assert.Equal(new[] { 1.5f }, new ProtoReader().GetPackedValue<float>(B(4, 0, 0, 0xC0, 0x3F), ValueTypes.Float));

            var output = new MemoryStream();
            using (var writer = new ProtoWriter(output))
            {
                // The output shows field 1 written packed and zigzagged: tag 0x0A, length 2, with
                // -1 becoming 1 and 2 becoming 4.
                writer.WriteMessage(1, new long[] { -1, 2 }, false, true, true);
                // The output shows 7 written unpacked as a fixed64 field: tag 0x11 (2 × 8 + 1) and
                // eight little-endian bytes.
                writer.WriteMessage(2, new ulong[] { 7 }, true, false);
                // Fields that were read are written back unchanged after the two above.
                writer.WriteAllMessages(output, new ProtoReader().ReadAllMessages(B(0x1D, 1, 2, 3, 4, 0x21, 1, 2, 3, 4, 5, 6, 7, 8)));
            }
            Assert.Equal(B(0x0A, 2, 1, 4, 0x11, 7, 0, 0, 0, 0, 0, 0, 0, 0x1D, 1, 2, 3, 4, 0x21, 1, 2, 3, 4, 5, 6, 7, 8), output.ToArray());
            var negative = new MemoryStream();
            // An enum value of -1 is sign-extended into a ten-byte varint, the same as an int32.
            new ProtoWriter(negative).WriteMessage(3, (Enum)(Shade)(-1));
            Assert.Equal(B(0x18, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x01), negative.ToArray());

            // The variant value loads in a 64-bit process: its references are pointer-aligned.
            Assert.Equal("a", new ProtoVariantValue { ValueType = ValueTypes.String, _stringValue = "a" }._stringValue);
        }

        [Fact]
        public void GameMessages()
        {
            var chat = new ChatPersistancy
            {
                Groups = new[]
                {
                    new ChatPersistancy.ChatGroup { GroupName = "club", Users = new[] { new ChatPersistancy.ChatGroup.ChatGroupUser { NucleusId = 9, Name = "ann" }, new ChatPersistancy.ChatGroup.ChatGroupUser { NucleusId = 10 } } },
                    new ChatPersistancy.ChatGroup { GroupName = "empty" },
                },
            };
            var read = ProtoFactory.CreateMessage<ChatPersistancy>(Bytes(chat));
            Assert.Equal(new[] { "club", "empty" }, read.Groups.Select(k => k.GroupName));
            Assert.Equal(new ulong[] { 9, 10 }, read.Groups[0].Users.Select(k => k.NucleusId));
            Assert.Equal("ann", read.Groups[0].Users[0].Name);
            // A group written with no users is read back with Users null, not an empty array.
            Assert.Null(read.Groups[1].Users);

            var location = new Location { Transform = ProtoFactory.CreateMessage<Transform>(B(0x0A, 1, 0x41)), Level = -1, SurfaceId = new SurfaceId { PrimaryId = 3 } };
            var place = ProtoFactory.CreateMessage<Location>(Bytes(location));
            Assert.Equal(-1, place.Level);
            Assert.Equal(3ul, place.SurfaceId.PrimaryId);
            // Type was never set, yet it reads back as 1.
            Assert.Equal(1u, place.SurfaceId.Type);
            // The Transform bytes, which have no matching member, survive the round trip
            // unchanged.
            Assert.Equal(B(0x0A, 1, 0x41), Bytes(place.Transform));

            var args = ProtoFactory.CreateMessage<UiExchangeArgs>(Bytes(new UiExchangeArgs { ItemId = 4, ItemType = ExchangeItemTypes.Room, IsFavorite = true }));
            Assert.Equal(ExchangeItemTypes.Room, args.ItemType);
            Assert.True(args.IsFavorite);

            var keys = ProtoFactory.CreateMessage<ResourceKeyList>(Bytes(new ResourceKeyList { ResourceKeys = new[] { new ResourceKey(3, 0, 1), new ResourceKey(1, 2, 3) } })).ResourceKeys;
            Assert.Equal(new ResourceKey(1, 2, 3), keys[1]);
            Assert.True(keys[1] == new ResourceKey(1, 2, 3));
            Assert.True(keys[0] != keys[1]);
            Assert.Equal(new[] { keys[1], keys[0] }, keys.OrderBy(k => k));
            Assert.Equal(new ResourceKey(1, 2, 3).GetHashCode(), keys[1].GetHashCode());
            // The three constructor values are printed as the second, then the third, then the
            // first, with "!" and "." between them. ToString(true) moves the first value to the
            // front.
            Assert.Equal("0x00000002!0x0000000000000003.0x00000001", keys[1].ToString());
            Assert.Equal("0x00000001.0x00000002!0x0000000000000003", keys[1].ToString(true));
            Assert.True(ResourceKey.Empty.IsEmpty);
        }
    }
}
