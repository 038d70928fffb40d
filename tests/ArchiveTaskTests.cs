/*
 * Runs the command-line program through Run inside a disposable TrayData folder to test three
 * commands on tray items as zip files: archiving (-a), updating (-u) and listing (-l). Entries
 * returns a zip's entry names in sorted order, so they can be compared with sorted folder
 * listings. The tests check that each file reaches the archive with its content and time, that an
 * update adds only new items, and that a missing companion or a zip given as the source is
 * reported.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;
using static Tests.ProgramTests;

namespace Tests
{
    public class ArchiveTaskTests
    {
        static string[] Entries(string zip)
        {
            using (var archive = ZipFile.OpenRead(zip))
            {
                return archive.Entries.Select(k => k.FullName).OrderBy(k => k).ToArray();
            }
        }

        [Fact]
        public void ArchiveZipsEveryFileOfEveryItem()
        {
            using (var tray = new TrayData())
            {
                var zip = tray.PathOf("out.zip");
                // The output path already holds 100000 zero bytes, so the entry check passes only
                // if archiving writes over that file.
                File.WriteAllBytes(zip, new byte[100000]);
                var files = Directory.GetFiles(tray.Folder).Select(Path.GetFileName).Where(k => k != "out.zip").OrderBy(k => k).ToArray();
                Assert.Equal(15, files.Length);

                Run("-a", tray.Folder, "-o:" + zip);

                Assert.Equal(files, Entries(zip));
                using (var archive = ZipFile.OpenRead(zip))
                {
                    var room = archive.GetEntry("0x00000000!0x0000000000000030.room");
                    Assert.Equal("0x00000000!0x0000000000000030.room", new StreamReader(room.Open()).ReadToEnd());
                    // Times are compared to the minute because zip entries store times with
                    // two-second resolution.
                    Assert.Equal(File.GetLastWriteTime(tray.PathOf(room.FullName)).ToString("yyyy-MM-dd HH:mm"), room.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));
                }
                Assert.Contains("0x0000000000000010  alice", Run("-l", zip));
            }
        }

        [Fact]
        public void UpdateAddsNewItemsAndKeepsTheOldOnes()
        {
            using (var tray = new TrayData())
            {
                var zip = tray.PathOf("out.zip");
                var dump = tray.PathOf("update.txt");
                Run("-a", tray.Folder, "-o:" + zip, "-fT:hh");
                Assert.Equal(6, Entries(zip).Length);

                // The first run took only households, which gave 6 entries. The dump must name the
                // added item 0x…20 and must not name household 0x…10, which was already archived.
                Run("-u", tray.Folder, "-o:" + zip, "-d:" + dump);

                Assert.Equal(Directory.GetFiles(tray.Folder, "0x*").Select(Path.GetFileName).OrderBy(k => k), Entries(zip));
                var text = File.ReadAllText(dump);
                Assert.Contains("0x0000000000000020", text);
                Assert.DoesNotContain("0x0000000000000010", text);
            }
        }

        [Fact]
        public void MissingCompanionAndArchiveSource()
        {
            using (var tray = new TrayData())
            {
                var zip = tray.PathOf("out.zip");
                var missing = tray.PathOf("0x00000002!0x0000000000000030.rmi");
                File.Delete(missing);

                var output = Run("-a", tray.Folder, "-o:" + zip, "-fT:room");

                Assert.Contains("Error: file '" + missing + "' not found.", output);
                // With the .rmi companion deleted, the room filter still writes 3 entries and
                // reports the missing path.
                Assert.Equal(3, Entries(zip).Length);
                Assert.Contains("Error: Archive is not supported.", Run("-a", zip, "-o:" + tray.PathOf("other.zip")));
                Assert.False(File.Exists(tray.PathOf("other.zip")));
            }
        }
    }
}
