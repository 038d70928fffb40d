/*
 * Drives the list command of s4ticmd through ProgramTests.Run against a TrayData folder holding
 * three items: H is the household, L the blueprint and R the room, as the printed type column
 * shows. The facts check the printed table, the sort keys, the filters, the text, JSON and XML
 * dumps, a zip archive as the source and rejected arguments. Ids reduces the output to the item
 * ids in printed order, so most checks compare order only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using Xunit;
using static Tests.ProgramTests;

namespace Tests
{
    public class ListTaskTests
    {
        /// <summary>
        /// The ids of the table rows that a list run printed, in order.
        /// </summary>
        static string[] Ids(string output)
        {
            // A table row starts with "0x" and 16 hex digits, 18 characters in all. Every other
            // output line is dropped.
            return output.Split('\n').Where(k => k.StartsWith("0x")).Select(k => k.Substring(0, 18)).ToArray();
        }

        /// <summary>
        /// The three item ids as the table prints them, in 16-digit hex.
        /// </summary>
        static readonly string H = "0x0000000000000010", L = "0x0000000000000020", R = "0x0000000000000030";

        [Fact]
        public void ListPrintsEveryItemNewestFirst()
        {
            using (var tray = new TrayData())
            {
                // A folder alone as the argument lists its items.
                var output = Run(tray.Folder);
                Assert.Equal(new[] { L, R, H }, Ids(output));
                // Cells are split at every pair of spaces and empty pieces are dropped, so a value
                // holding single spaces stays whole. Trim removes a space left over from an
                // odd-length gap.
                var rows = output.Split('\n').Where(k => k.StartsWith("0x")).Select(k => k.Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray()).ToArray();
                // Empty cells vanish in this split, so rows differ in length. The final cell is
                // the file count: 5 for L here and 6 for H, matching the dumps below.
                Assert.Equal(new[] { L, "carol", "Lot2", "Blueprint", new DateTime(2020, 5, 4).ToShortDateString(), "CI", "5" }, rows[0]);
                Assert.Equal(new[] { R, "bob", "Room10", "Room", new DateTime(2020, 5, 2).ToShortDateString(), "4" }, rows[1]);
                Assert.Equal(new[] { H, "alice", "The \"Quoted\" Family", @"C:\tray", "Household", new DateTime(2020, 5, 1).ToShortDateString(), "#family", "CC", "6" }, rows[2]);
                Assert.EndsWith("done" + Environment.NewLine, output);
                // An explicit -l gives the same order as the default command.
                Assert.Equal(Ids(output), Ids(Run("-l", tray.Folder)));
            }
        }

        [Fact]
        public void SortKeysAndReverse()
        {
            using (var tray = new TrayData())
            {
                // The suffix after "-ls:" picks the sort key. ":i" sorts by id ascending, and the
                // trailing R in ":idR" reverses that order.
                Assert.Equal(new[] { H, L, R }, Ids(Run(tray.Folder, "-ls:i")));
                Assert.Equal(new[] { R, L, H }, Ids(Run(tray.Folder, "-ls:idR")));
                // Creator ties (bob) fall back to the oldest first.
                Assert.Equal(new[] { H, R, L }, Ids(Run(tray.Folder, "-ls:creator")));
                Assert.Equal(new[] { L, R, H }, Ids(Run(tray.Folder, "-ls:n")));
                Assert.Equal(new[] { H, L, R }, Ids(Run(tray.Folder, "-ls:t")));
                Assert.Equal(new[] { R, L, H }, Ids(Run(tray.Folder, "-ls:D")));
                Assert.Equal(new[] { R, L, H }, Ids(Run(tray.Folder, "-ls:hashtags")));
                // "R" alone reverses the default order L, R, H.
                Assert.Equal(new[] { H, R, L }, Ids(Run(tray.Folder, "-ls:R")));
            }
        }

        [Fact]
        public void FiltersKeepIdsPersonaAndType()
        {
            using (var tray = new TrayData())
            {
                // Ids can be given in short hex form. The matches keep the default order, so R
                // comes before H.
                Assert.Equal(new[] { R, H }, Ids(Run(tray.Folder, "-fI:0x10,0x30")));
                // The persona is the modifier when there is one.
                Assert.Equal(new[] { L }, Ids(Run(tray.Folder, "-fP:carol")));
                // A persona filter also accepts a hex value, which here selects R alone.
                Assert.Equal(new[] { R }, Ids(Run(tray.Folder, "-fP:0x6")));
                Assert.Equal(new[] { H }, Ids(Run(tray.Folder, "-fT:hh")));
                // The type filter takes a short name, a number or a full name.
                Assert.Equal(new[] { L }, Ids(Run(tray.Folder, "-fT:2")));
                Assert.Equal(new[] { R }, Ids(Run(tray.Folder, "-fT:room")));
            }
        }

        [Fact]
        public void DumpsAreTxtJsonAndXml()
        {
            using (var tray = new TrayData())
            {
                var txt = tray.PathOf("dump.txt");
                // "-d:" writes a dump to the given path, in a format chosen from the extension
                // unless "-dt:" names one.
                Run(tray.Folder, "-d:" + txt);
                var text = File.ReadAllText(txt);
                Assert.Contains("  id:       0x0000000000000010", text);
                Assert.Contains("  persona:  carol", text);
                // Dump dates use an ISO form with milliseconds and a Z suffix.
                Assert.Contains("  date:     2020-05-01T00:00:00.000Z", text);
                Assert.Contains("  uri:      https://www.ea.com/games/the-sims/the-sims-4/pc/gallery/0102030405060708090A0B0C0D0E0F10", text);
                Assert.Contains("  files:    0x00000003!0x0000000000000030.trayitem;0x00000000!0x0000000000000030.room;0x00000002!0x0000000000000030.rmi;0x00000003!0x0000000000000030.rmi", text);

                // A shorter dump over a longer file leaves no old bytes.
                Run(tray.Folder, "-fT:room", "-d:" + txt);
                // The second dump holds R alone. Splitting the first dump at "item:" gives R's
                // block as element 1, because the dump keeps the order L, R, H. Equality with the
                // whole file shows that the shorter dump left none of the longer file's bytes.
                Assert.Equal("item:" + text.Split(new[] { "item:" }, StringSplitOptions.RemoveEmptyEntries)[1], File.ReadAllText(txt));

                var json = tray.PathOf("dump.json");
                Run(tray.Folder, "-d:" + json);
                // The JSON dump is a top-level array with one object per item.
                var items = ((object[])new JavaScriptSerializer().DeserializeObject(File.ReadAllText(json))).Cast<Dictionary<string, object>>().ToArray();
                Assert.Equal(3, items.Length);
                // items[2] is H, since the dump keeps the listing order.
                var hh = items[2];
                Assert.Equal(H, hh["id"]);
                Assert.Equal("Household", hh["type"]);
                Assert.Equal("The \"Quoted\" Family", hh["name"]);
                Assert.Equal(@"C:\tray", hh["desc"]);
                Assert.Equal(tray.Folder, hh["source"]);
                // Empty hashtags are written as an empty string, whereas an item without a uri has
                // no uri key at all.
                Assert.Equal("", items[0]["hashtags"]);
                Assert.Equal(6, ((object[])hh["files"]).Length);
                Assert.False(items[1].ContainsKey("uri"));

                var xml = tray.PathOf("dump.out");
                // "-dt:xml" selects XML even though the extension is ".out".
                Run(tray.Folder, "-d:" + xml, "-dt:xml");
                var x = XDocument.Load(xml).Root.Element("items").Elements("item").ToArray();
                // The XML dump writes ids in decimal: 32, 48 and 16 are L, R and H.
                Assert.Equal(new[] { "32", "48", "16" }, x.Select(k => k.Element("id").Value));
                Assert.Equal("CI", x[0].Element("flags").Value);
                Assert.Equal(5, x[0].Element("files").Elements("file").Count());
            }
        }

        [Fact]
        public void ZipSourceListsItsEntriesInAnyFolder()
        {
            using (var tray = new TrayData())
            {
                var zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
                try
                {
                    using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                    {
                        foreach (var f in Directory.GetFiles(tray.Folder))
                            archive.CreateEntryFromFile(f, "Tray/" + Path.GetFileName(f));
                    }
                    Assert.Equal(new[] { L, R, H }, Ids(Run("-l", zip)));

                    var json = tray.PathOf("zip.json");
                    Run("-l", zip, "-fT:hh", "-d:" + json);
                    var item = ((object[])new JavaScriptSerializer().DeserializeObject(File.ReadAllText(json))).Cast<Dictionary<string, object>>().Single();
                    // For a zip source, "source" is the archive path and each file name keeps its
                    // folder inside the archive.
                    Assert.Equal(zip, item["source"]);
                    Assert.Contains("Tray/0x00abcd02!0x0000000000000010.hhi", (object[])item["files"]);
                }
                finally
                {
                    // The finally block deletes the archive even when an assertion fails.
                    File.Delete(zip);
                }
            }
        }

        [Fact]
        public void MistakesListNothing()
        {
            using (var tray = new TrayData())
            {
                var output = Run(tray.Folder, "-ls:xyz");
                Assert.Contains("Invalid parameter.", output);
                Assert.Empty(Ids(output));
                // "12" is not accepted as an id in the "-fI:" filter, so the command prints the
                // error and no rows.
                output = Run(tray.Folder, "-fI:12");
                Assert.Contains("Invalid parameter.", output);
                Assert.Empty(Ids(output));
                // A missing folder prints no table separator.
                Assert.DoesNotContain("-----", Run(Path.Combine(tray.Folder, "missing")));
                Directory.CreateDirectory(tray.PathOf("empty"));
                // An empty folder still ends with "done" but prints no table.
                Assert.Equal("done", Run(tray.PathOf("empty")).Trim().Split('\n').Last().Trim());
                Assert.DoesNotContain("-----", Run(tray.PathOf("empty")));
            }
        }
    }
}
