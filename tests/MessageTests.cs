/*
 * Round-trips save-game and persistence messages through ProtoFactory. Fields of known members
 * must come back. Bytes of nested messages whose classes have no matching members are kept as
 * uninterpreted fields and written back unchanged. A declared default value decides whether a
 * field appears on the wire at all.
 */
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Network.Persistence;
using DRASANEX.Sims4.Network.Routing;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using ProtoBuffer;
using Xunit;

namespace Tests
{
    public class MessageTests
    {
        /// <summary>
        /// Field 1 varint 150, field 2 "hi", field 3 fixed32, field 4 fixed64: a message whose
        /// class holds no members keeps all four as uninterpreted fields.
        /// </summary>
        static readonly byte[] Unknown = { 0x08, 0x96, 0x01, 0x12, 0x02, 0x68, 0x69, 0x1d, 1, 2, 3, 4, 0x21, 1, 2, 3, 4, 5, 6, 7, 8 };

        static byte[] Bytes(ProtoBuffer.Serialization.IProtoSupportSerialization message)
        {
            // CreateStream returns a Stream, and here it is a MemoryStream, which the cast relies
            // on.
            return ((MemoryStream)ProtoFactory.CreateStream(message)).ToArray();
        }

        [Fact]
        public void SaveGameDataRoundTrip()
        {
            var save = new SaveGameData
            {
                Guid = 7,
                SaveSlot = ProtoFactory.CreateMessage<SaveSlotData>(Unknown),
                Households = new[] { ProtoFactory.CreateMessage<HouseholdData>(Unknown), new HouseholdData() },
                UninstalledRegionIds = new ulong[] { 1, 300 },
                TutorialTips = new ulong[] { 0x1122334455667788 },
                Mannequins = new[] { ProtoFactory.CreateMessage<MannequinSimData>(Unknown) },
                Relgraph = new SimRelationshipGraphData
                {
                    Nodes = new[]
                    {
                        new SimRelationshipNode { NodeId = 1, SimId = 99, FirstName = "Bella", Genus = new GenusData { Age = 3 }, OutgoingEdges = new[] { new SimRelationshipEdge { TargetNodeId = 2, EdgeData = 5 } } },
                        new SimRelationshipNode { NodeId = 2, LastName = "Goth" },
                    },
                },
            };
            // All four fields of Unknown are kept as soon as the message is created, before
            // anything is written.
            Assert.Equal(4, save.SaveSlot.UninterpretedFields.Count);

            var bytes = Bytes(save);
            var read = ProtoFactory.CreateMessage<SaveGameData>(bytes);

            Assert.Equal(7u, read.Guid);
            Assert.Equal(new ulong[] { 1, 300 }, read.UninstalledRegionIds);
            Assert.Equal(new ulong[] { 0x1122334455667788 }, read.TutorialTips);
            // SaveSlot written on its own reproduces Unknown byte for byte.
            Assert.Equal(Unknown, Bytes(read.SaveSlot));
            Assert.Equal(2, read.Households.Length);
            Assert.Equal(Unknown, Bytes(read.Households[0]));
            // A household created empty writes no bytes, yet it is still read back as its own
            // element, which makes the count 2.
            Assert.Empty(Bytes(read.Households[1]));
            Assert.Equal(Unknown, Bytes(read.Mannequins.Single()));
            var nodes = read.Relgraph.Nodes;
            Assert.Equal(new ulong[] { 1, 2 }, nodes.Select(k => k.NodeId));
            Assert.Equal("Bella", nodes[0].FirstName);
            Assert.Equal(3u, nodes[0].Genus.Age);
            Assert.Equal(5ul, nodes[0].OutgoingEdges.Single().EdgeData);
            Assert.Equal("Goth", nodes[1].LastName);
            // Account was never set and stays null after the read.
            Assert.Null(read.Account);
            // Writing the read message again gives the original bytes, so field order and encoding
            // are stable across a round trip.
            Assert.Equal(bytes, Bytes(read));
        }

        /// <summary>
        /// A persisted record holds the one payload its type names, and reads back with no other.
        /// </summary>
        [Fact]
        public void PersistableDataHoldsOnlyItsPayload()
        {
            var record = new PersistenceMaster.PersistableData { Type = PersistenceMaster.PersistableData.DATA_TYPE.Stereo, PersistableData_PersistableStereo = ProtoFactory.CreateMessage<PersistableStereo>(Unknown) };
            var bytes = Bytes(new PersistenceMaster { Data = new[] { record } });
            // The expected length counts only the outer list field, the type and one payload field
            // wrapping Unknown. Any other payload field would add bytes.
            Assert.Equal(2 + 2 + 3 + 1 + Unknown.Length, bytes.Length);
            var read = ProtoFactory.CreateMessage<PersistenceMaster>(bytes).Data.Single();
            Assert.Equal(PersistenceMaster.PersistableData.DATA_TYPE.Stereo, read.Type);
            Assert.Equal(Unknown, Bytes(read.PersistableData_PersistableStereo));
            // The payloads the type does not name stay null after the read.
            Assert.Null(read.PersistableData_PersistableSimInfoAttributes);
            Assert.Null(read.PersistableData_PersistableOwnableComponent);
        }

        /// <summary>
        /// A field equal to its declared [DefaultValue] is left off the wire; any other value,
        /// the type's zero among them, is written and comes back.
        /// </summary>
        [Fact]
        public void DeclaredDefaultsDecideWhatIsWritten()
        {
            // false is read back as false.
            Assert.False(ProtoFactory.CreateMessage<GameplayOptions>(Bytes(new GameplayOptions { AgingEnabled = false })).AgingEnabled);
            // Type 0 is written and read back as 0. An absent Type reads as 1, as GameMessages in
            // ProtoBufferTests shows, so the zero must have been on the wire.
            Assert.Equal(0u, ProtoFactory.CreateMessage<SurfaceId>(Bytes(new SurfaceId { Type = 0 })).Type);
            // A fresh instance holds only its declared defaults, so nothing is written.
            Assert.Empty(Bytes(new SurfaceId()));
            Assert.Empty(Bytes(new GameplayOptions()));
        }
    }
}
