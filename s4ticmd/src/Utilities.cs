/*
 * Loads tray items from a folder or an archive, filters and sorts them by the Params settings, and
 * resolves each item's file names. GetItems decides the source kind through PathIsArchive, reads
 * items with GetItemsFromFolder or GetItemsFromArchive, then applies the filters from
 * CreateFilters and the order from CreateComparer. EnumerateFileEntries turns a wildcard name into
 * a regex and walks an archive's entries; GetItemsFromArchive, GetItemFiles and ArchiveTask all
 * search archives through it. PathIsArchive writes source_is_archive back into Params, and later
 * code reads that flag.
 */
using DRASANEX.Sims4.Network;
using Consts = DRASANEX.Sims4.Network.Consts;
using Sims4.UserData;
using SharpCompress;
using SharpCompress.Archives;
using SharpCompress.Archives.Rar;
using SharpCompress.Common;
using SharpCompress.Readers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace s4ticmd
{
    class Utilities
    {
        /// <summary>
        /// The source counts as an archive when it names an existing file and not a folder; a
        /// trailing slash forces folder handling. The flag only goes from false to true, so a value
        /// set earlier sticks.
        /// </summary>
        public static bool PathIsArchive(Params p)
        {
            if (!p.source_is_archive && p.source != null && !p.source.EndsWith("/") && !p.source.EndsWith("\\") && !Directory.Exists(p.source) && File.Exists(p.source))
            {
                p.source_is_archive = true;
            }

            return p.source_is_archive;
        }

        /// <summary>
        /// filter_type is cast to the item-type enum without a check. A persona starting with "0x"
        /// is parsed as hex into filterPersonaId, and an invalid hex value throws a FormatException
        /// out of GetItems; other text becomes filterPersonaName, and an empty or null persona
        /// leaves null and 0.
        /// </summary>
        private static void CreateFilters(Params p, out Consts.ExchangeItemTypes filterTypes, out String filterPersonaName, out ulong filterPersonaId)
        {
            filterTypes = (Consts.ExchangeItemTypes)p.filter_type;

            filterPersonaName = null;
            filterPersonaId = 0;
            if (p.filter_persona != null && p.filter_persona.Length > 0)
            {
                if (p.filter_persona.StartsWith("0x"))
                {
                    filterPersonaId = Convert.ToUInt64(p.filter_persona, 16);
                }
                else
                {
                    filterPersonaName = p.filter_persona;
                }
            }
        }

        /// <summary>
        /// Any char without a case, 'd' and 'f' included, sorts by date descending, while every
        /// other mode starts ascending. Reverse flips the direction: "-ls:nR" gives name descending
        /// and "-ls:R" gives date ascending.
        /// </summary>
        private static TrayItemSorter CreateComparer(Params p)
        {
            TrayItemSortMode sortMode;
            var sortDirection = ListSortDirection.Ascending;

            switch (p.list_sort)
            {
                case 'i':
                    sortMode = TrayItemSortMode.Id;
                    break;

                case 'c':
                    sortMode = TrayItemSortMode.Owner;
                    break;

                case 'n':
                    sortMode = TrayItemSortMode.Name;
                    break;

                case 'D':
                    sortMode = TrayItemSortMode.Description;
                    break;

                case 't':
                    sortMode = TrayItemSortMode.Type;
                    break;

                case 'h':
                    sortMode = TrayItemSortMode.HashTags;
                    break;

                default:
                    sortMode = TrayItemSortMode.Date;
                    sortDirection = ListSortDirection.Descending;
                    break;
            }

            if (p.list_sort_reverse)
            {
                sortDirection = sortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            }

            return new TrayItemSorter(sortMode, sortDirection);
        }

        /// <summary>
        /// A source that is missing gives a missing-file exception, or a missing-folder exception
        /// when the source does not look like an archive; any other error while opening it goes on
        /// to the caller. Filtering and sorting stay lazy until ToArray.
        /// </summary>
        public static TrayItem[] GetItems(Params p)
        {
            IEnumerable<TrayItem> trayItems;
            try
            {
                // A missing source gives null here instead of an exception; the else branch below
                // turns null into the matching not-found error.
                trayItems = PathIsArchive(p) ? (File.Exists(p.source) ? GetItemsFromArchive(p.source) : null) :
                    (Directory.Exists(p.source) ? GetItemsFromFolder(p.source) : null);
            }
            catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
            {
                trayItems = null;
            }

            if (trayItems != null)
            {
                Consts.ExchangeItemTypes filterTypes;
                String filterPersonaName;
                ulong filterPersonaId;
                CreateFilters(p, out filterTypes, out filterPersonaName, out filterPersonaId);

                // An item passes when its type matches or the filter is AllTypes, when its id is
                // listed or no id list is set, and when no persona filter is set or the creator's
                // OriginId equals the name or its RemoteId equals the id. GetCreatorInfo runs for
                // every item that reaches the persona test, even with no persona filter.
                trayItems = trayItems.Where(k =>
                {
                    if (filterTypes == Consts.ExchangeItemTypes.AllTypes || k.Metadata.Type == filterTypes)
                    {
                        if (p.filter_ids == null || (Array.IndexOf(p.filter_ids, k.Metadata.Id) != -1))
                        {
                            var ci = TrayItemUtility.GetCreatorInfo(k);
                            if (filterPersonaName == null && filterPersonaId == 0)
                            {
                                return true;
                            }
    
                            if (filterPersonaName != null && ci.OriginId == filterPersonaName)
                            {
                                return true;
                            }
    
                            if (filterPersonaId != 0 && ci.RemoteId == filterPersonaId)
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }).OrderBy(k => k, CreateComparer(p));
            }
            else
            {
                // The extension is lower-cased, as the comparisons are.
                var ext = Path.GetExtension(p.source).ToLowerInvariant();
                // Example: a missing "C:\Tray\x.7z" gives FileNotFoundException, a missing
                // "C:\Tray" gives DirectoryNotFoundException.
                if (p.source_is_archive || ext == ".zip" || ext == ".rar" || ext == ".7z")
                {
                    throw new FileNotFoundException("\"" + p.source + "\" not found");
                }
                else
                {
                    throw new DirectoryNotFoundException("\"" + p.source + "\" not found");
                }
            }

            if (trayItems != null)
            {
                return trayItems.ToArray();
            }

            return new TrayItem[0];
        }

        private static IEnumerable<TrayItem> GetItemsFromFolder(String path)
        {
            // Only top-level files whose names fit the tray-item pattern are read, and
            // TrayItem.Open runs lazily, one file at a time, when GetItems calls ToArray.
            return Directory.EnumerateFiles(path, "0x????????!0x????????????????.trayitem").Select(k => TrayItem.Open(k));
        }

        private static IEnumerable<TrayItem> GetItemsFromArchive(String path)
        {
            using (var archive = ArchiveFactory.Open(path))
            {
                // The NotSupportedException is not caught in GetItems and goes on to its caller.
                if (archive.IsSolid)
                {
                    throw new NotSupportedException("Error: reading from solid archive is not supported");
                }

                // ToArray reads every matching entry while the archive is open; a lazy sequence
                // would be read after using has disposed it.
                return EnumerateFileEntries(archive, "0x????????!0x????????????????.trayitem", null, SearchOption.AllDirectories).Select(k => TrayItem.Open(k.OpenEntryStream(), k.Key)).ToArray();
            }
        }

        public static String[] GetItemFiles(Params p, TrayItem item)
        {
            // For an archive source the result holds archive entry keys; otherwise it holds the
            // paths from TrayItem.GetFiles.
            if (p.source_is_archive)
            {
                var files = item.GetFilesWithoutPath();
                IArchive archive = null;
                try
                {
                    for (int i = 0; i < files.Length; ++i)
                    {
                        // A name holding '?' is looked up among entries in the item's own folder,
                        // top level only, and the first match's key replaces it. Without a match
                        // the name stays bare, since continue skips the prefix below; if the
                        // lookup throws, the name falls through and gets the prefix.
                        if (files[i].Contains('?'))
                        {
                            try
                            {
                                // The archive is opened at most once, on the first wildcard name,
                                // and the finally block disposes it.
                                if (archive == null)
                                {
                                    archive = ArchiveFactory.Open(p.source);
                                }

                                var v = EnumerateFileEntries(archive, files[i], Path.GetDirectoryName(item.RelativePath)).FirstOrDefault();
                                if (v != null)
                                {
                                    files[i] = v.Key;
                                }
                                continue;
                            }
                            catch { }
                        }

                        // Example: an item at "Tray/x.trayitem" with file "y.dat" gives
                        // "Tray/y.dat".
                        files[i] = Path.GetDirectoryName(item.RelativePath) + "/" + files[i];
                    }
                }
                catch { }
                finally
                {
                    if (archive != null)
                    {
                        archive.Dispose();
                    }
                }

                return files;
            }

            return item.GetFiles(null);
        }

        /// <summary>
        /// A lazy iterator that reads archive.Entries while it is enumerated, so the archive must
        /// stay open until enumeration ends.
        /// </summary>
        public static IEnumerable<IArchiveEntry> EnumerateFileEntries(IArchive archive, String searchPattern, String searchPath = null, SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // No pattern, "*" or "*.*" becomes the empty regex, which matches every name.
            if (searchPattern == null || searchPattern == "*" || searchPattern == "*.*")
            {
                searchPattern = "";
            }

            if (searchPattern != "")
            {
                // Dots are escaped and "?" replaced before "*" is, so the ".*?" added for "*" keeps
                // its dot and its "?". The regex is unanchored, so it matches anywhere in the name.
                searchPattern = searchPattern.Replace(".", "\\.").Replace("?", ".").Replace("*", ".*?");
            }

            var rx = new Regex(searchPattern, RegexOptions.IgnoreCase);

            // Folders are compared segment by segment, split on both slash kinds, so "a/b" and
            // "a\b" name the same search path.
            var searchPathArr = searchPath == null ? null : searchPath.Split(new[] { '/', '\\' });

            foreach (var v in archive.Entries)
            {
                if (!v.IsDirectory)
                {
                    if (searchPath != null && searchPath != "")
                    {
                        var l = searchPathArr.Length;
                        var relPathArr = Path.GetDirectoryName(v.Key).Split(new[] { '/', '\\' });
                        // An entry must sit at least as deep as searchPath, and TopDirectoryOnly
                        // also refuses deeper ones. Example: with searchPath "a/b", the entry
                        // "a/b/c/x.txt" has folder segments a, b, c and is skipped under
                        // TopDirectoryOnly but kept under AllDirectories.
                        if (relPathArr.Length < l || (relPathArr.Length > l && searchOption == SearchOption.TopDirectoryOnly))
                        {
                            continue;
                        }

                        bool differs = false;
                        for (int i = 0; i < l; ++i)
                        {
                            // Leading segments must match searchPath, ignoring case.
                            if (!searchPathArr[i].Equals(relPathArr[i], StringComparison.OrdinalIgnoreCase))
                            {
                                differs = true;
                                break;
                            }
                        }

                        if (differs)
                        {
                            continue;
                        }
                    }
                    else if (searchOption == SearchOption.TopDirectoryOnly && Path.GetDirectoryName(v.Key) != "")
                    {
                        // With no searchPath and TopDirectoryOnly, only entries at the archive
                        // root are kept.
                        continue;
                    }

                    // The pattern is tested against the entry's file name only, never its folders.
                    if (searchPattern == "" || rx.IsMatch(Path.GetFileName(v.Key)))
                    {
                        yield return v;
                    }
                }
            }
        }
    }
}
