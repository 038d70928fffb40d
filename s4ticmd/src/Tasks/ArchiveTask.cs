/*
 * Writes the loaded tray items' files into a zip at the output path, or with action 'u' adds to an
 * existing zip only the items not fully present in it. Run loads the items, rejects archive
 * sources and a missing output path, cuts the item list down for an update, then rebuilds the
 * output zip by copying old entries and adding each item's files. Errors are printed and either
 * end the run or skip a single file; none are thrown to the caller. When a dump file is set, the
 * items left in the list go to ListTask at the end.
 */
using Sims4.UserData;
using SharpCompress;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Writers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace s4ticmd.Tasks
{
    using s4ticmd.IO;

    sealed class ArchiveTask
    {
        private Params p;

        /// <summary>
        /// Starts as the loaded items; for 'u' it shrinks to the items that will be added, and that
        /// shorter list is what the dump receives.
        /// </summary>
        private TrayItem[] _trayItems;

        private ArchiveTask(Params p)
        {
            this.p = p;
        }

        /// <summary>
        /// trayItems, when given, is used instead of loading from p.source.
        /// </summary>
        public static void Execute(Params p, TrayItem[] trayItems = null)
        {
            (new ArchiveTask(p)).Run(trayItems);
        }

        /// <summary>
        /// An error from loading items is printed and ends the run, since GetItems describes it
        /// only through an exception.
        /// </summary>
        private void Run(TrayItem[] trayItems = null)
        {
            try
            {
                _trayItems = trayItems ?? Utilities.GetItems(p);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            // No items means nothing is written and no dump is made.
            if (_trayItems.Length == 0)
            {
                return;
            }

            // When the items were loaded here, GetItems has already set source_is_archive through
            // PathIsArchive, so archive sources are rejected only after loading.
            if (p.source_is_archive)
            {
                Console.WriteLine("Error: Archive is not supported.");

                return;
            }

            if (String.IsNullOrWhiteSpace(p.output_path))
            {
                Console.WriteLine("Error: '-o:<filename>' is required.");
                
                return;
            }

            try
            {
                if (p.action == 'u')
                {
                    var unchanged = new List<TrayItem>();
                    // The lazy entry search below is finished by Any while this archive is still
                    // open. A missing or unreadable output file throws to the outer catch.
                    using (var archive = ArchiveFactory.Open(p.output_path))
                    {
                        foreach (var trayItem in _trayItems)
                        {
                            var files = trayItem.GetFilesWithoutPath();

                            // A file counts as present if an entry in any folder matches its name
                            // used as a pattern, or if its name holds '?'. The match is
                            // unanchored, so a name is also found inside a longer entry name.
                            int present = 0;
                            foreach (var f in files)
                            {
                                if (Utilities.EnumerateFileEntries(archive, f, null, SearchOption.AllDirectories).Any() || f.Contains('?'))
                                {
                                    ++present;
                                }
                            }

                            // An item is skipped only when every one of its files counts as
                            // present.
                            if (present == files.Length)
                            {
                                unchanged.Add(trayItem);
                            }
                        }
                    }

                    _trayItems = _trayItems.Except(unchanged).ToArray();
                }

                if (_trayItems.Length > 0)
                {
                    // For 'u' the archive is read first, and its entries are written again ahead
                    // of the new ones, since the new zip replaces the old file.
                    var previous = p.action == 'u' ? new MemoryStream(File.ReadAllBytes(p.output_path)) : null;

                    // OpenWrite does not truncate, so the file is cleared.
                    using (var fs = File.OpenWrite(p.output_path))
                    {
                        fs.SetLength(0);

                        var writerOptions = new SharpCompress.Writers.WriterOptions(SharpCompress.Common.CompressionType.Deflate);
                        using (var writer = WriterFactory.Open(fs, SharpCompress.Common.ArchiveType.Zip, writerOptions))
                        {
                            if (previous != null)
                            {
                                using (var archive = ArchiveFactory.Open(previous))
                                {
                                    foreach (var e in archive.Entries.Where(k => !k.IsDirectory))
                                    {
                                        using (var r = e.OpenEntryStream())
                                        {
                                            writer.Write(e.Key, r, e.LastModifiedTime);
                                        }
                                    }
                                }
                            }

                            foreach (var trayItem in _trayItems)
                            {
                                // source_is_archive is false by this point, so GetItemFiles
                                // returns paths on disk; each file is stored under its bare file
                                // name, so no folder structure goes into the zip.
                                foreach (var f in Utilities.GetItemFiles(p, trayItem))
                                {
                                    // A file that cannot be read is reported and skipped, and the
                                    // rest of the zip is still written.
                                    try
                                    {
                                        using (var r = ShareFileAccess.OpenRead(f))
                                        {
                                            writer.Write(Path.GetFileName(f), r, File.GetLastWriteTime(f));
                                        }
                                    }
                                    catch (FileNotFoundException)
                                    {
                                        Console.WriteLine("Error: file '{0}' not found.", f);
                                    }
                                    catch (ArgumentException)
                                    {
                                        Console.WriteLine("Error: file '{0}' not added.", f);
                                    }
                                    catch (Exception)
                                    {
                                        Console.WriteLine("Error: file '{0}' not added.", f);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            // Runs even after a write error caught above, but not after any early return.
            if (!String.IsNullOrWhiteSpace(this.p.dump_file))
            {
                ListTask.Execute(this.p, _trayItems);
            }
        }
    }
}
