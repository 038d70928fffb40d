/*
 * Prints or dumps a summary of tray items, drawn from each item's metadata, creator info and file
 * list. Execute builds an instance that holds the parameters. Run then takes the given items or
 * loads them with GetItems and stores them for the output methods. A non-empty dump_file sends the
 * summary to a text, xml or json file chosen by dump_format. Otherwise a fixed-width table goes to
 * the console, shaped by three parallel column arrays. The file writers print an item's or the
 * write's exception message and go on rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Web;
using Sims4.UserData;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using Sims4.CSharp;
using static s4ticmd.Utilities;

namespace s4ticmd.Tasks
{
    internal sealed class ListTask
    {
        /// <summary>
        /// Private, so instances come only from Execute; each call gets its own instance.
        /// </summary>
        private ListTask(Params p)
        {
            this.p = p;
        }

        /// <summary>
        /// Passing trayItems skips loading, while null makes Run call GetItems with the same
        /// parameters.
        /// </summary>
        public static void Execute(Params p, TrayItem[] trayItems = null)
        {
            ListTask task = new ListTask(p);
            task.Run(trayItems);
        }

        private void Run(TrayItem[] trayItems = null)
        {
            // A failure while gathering items is printed and ends the task.
            try {
                // The ?? keeps a caller's array as it is, even when it is empty.
                _trayItems = trayItems ?? GetItems(p);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                return;
            }

            // With no items nothing is printed, not even the console header.
            if (_trayItems.Length == 0) {
                return;
            }

            // A null or empty dump_file means console output.
            if (p.dump_file != null && p.dump_file.Length > 0) {
                this.OutputToFile();
            }
            else {
                this.OutputToConsole();
            }
        }

        private void OutputToFile()
        {
            // Format names are compared exactly, so any other value, such as "JSON" or null, falls
            // back to the text layout.
            if (p.dump_format == "json") {
                this.OutputToJSONFile();
            }
            else if (p.dump_format == "xml") {
                this.OutputToXMLFile();
            }
            else {
                this.OutputToTXTFile();
            }
        }

        private void OutputToTXTFile()
        {
            StringBuilder data = new StringBuilder();

            foreach (TrayItem trayitem in _trayItems) {
                // Items without a file name are reported under the source path itself.
                string filename = trayitem.FileName ?? p.source;
                try {
                    data.AppendLine("item:");
                    // For an archive the source shown is the file name, which falls back to the
                    // source path; for a folder it is the directory of that name.
                    data.Append("  source:   ").Append(p.source_is_archive ? filename : Path.GetDirectoryName(filename)).AppendLine();
                    // Id as 0x plus 16 hex digits, so 255 becomes 0x00000000000000ff.
                    data.Append("  id:       ").Append("0x" + trayitem.Metadata.Id.ToString("x16")).AppendLine();
                    // The creator is the OriginId from the default creator path, the same lookup
                    // every output format uses.
                    data.Append("  persona:  ").Append(TrayItemUtility.GetCreatorInfo(trayitem, TrayItemUtility.CreatorPath.Default).OriginId).AppendLine();
                    data.Append("  name:     ").Append(trayitem.Metadata.Name).AppendLine();
                    data.Append("  desc:     ").Append(trayitem.Metadata.Description).AppendLine();
                    data.Append("  type:     ").Append(trayitem.Metadata.Type.ToString()).AppendLine();
                    // UTC with milliseconds and a Z suffix, in the form yyyy-MM-ddTHH:mm:ss.fffZ;
                    // the quoted separators keep the culture from changing them.
                    data.Append("  date:     ").Append(Utility.TimestampToDateTime(trayitem.Metadata.ItemTimestamp).ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'")).AppendLine();
                    data.Append("  hashtags: ").Append(trayitem.Metadata.Metadata.DescriptionHashtags).AppendLine();
                    data.Append("  flags:    ").Append(GetFlags(trayitem)).AppendLine();
                    // The uri line appears only for items that have a gallery URL.
                    if (trayitem.HasGalleryUrl()) {
                        data.Append("  uri:      ").Append(trayitem.BuildGalleryUrl()).AppendLine();
                    }
                    // Archive entries keep their inner path; loose files are cut to their names.
                    var files = GetItemFiles(p, trayitem).Select(k => p.source_is_archive ? k : Path.GetFileName(k));
                    data.Append("  files:    ").Append(string.Join(";", files)).AppendLine();
                }
                catch (Exception ex) {
                    // A failing item's message is printed and the loop moves on to the next item.
                    Console.WriteLine(ex.Message);
                }
            }

            try {
                using (var fs = System.IO.File.OpenWrite(p.dump_file))
                using (var sw = new System.IO.StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(data.ToString());
                    // OpenWrite does not shorten an existing file, so the length is set to the
                    // written position to drop what a longer earlier dump left behind.
                    fs.SetLength(fs.Position);
                }
            }
            catch (Exception ex) {
                // A failed write is reported on the console and not thrown.
                Console.WriteLine(ex.Message);
            }
        }

        private void OutputToXMLFile()
        {
            // create xml
            XElement items = new XElement("items");
            // The root is tray, with each item added under its single items child.
            XElement tray = new XElement("tray", items);
            foreach (TrayItem trayitem in _trayItems) {
                string filename = trayitem.FileName ?? p.source;
                try {
                    // Null metadata strings become empty elements; the id goes in as XElement's
                    // own text for the value, not the 0x hex of the text dump.
                    XElement xitem = new XElement("item",
                        new XElement("source", p.source_is_archive ? filename : Path.GetDirectoryName(filename)),
                        new XElement("id", trayitem.Metadata.Id),
                        new XElement("persona", TrayItemUtility.GetCreatorInfo(trayitem, TrayItemUtility.CreatorPath.Default).OriginId),
                        new XElement("name", trayitem.Metadata.Name),
                        new XElement("description", trayitem.Metadata.Description),
                        new XElement("type", trayitem.Metadata.Type.ToString()),
                        new XElement("date", Utility.TimestampToDateTime(trayitem.Metadata.ItemTimestamp).ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'")),
                        new XElement("hashtags", trayitem.Metadata.Metadata.DescriptionHashtags),
                        new XElement("flags", GetFlags(trayitem))
                    );
                    if (trayitem.HasGalleryUrl()) {
                        xitem.Add(new XElement("uri", trayitem.BuildGalleryUrl()));
                    }
                    // One file element per file, named as in the text dump.
                    var files = GetItemFiles(p, trayitem).Select(k => new XElement("file", p.source_is_archive ? k : Path.GetFileName(k)));
                    xitem.Add(new XElement("files", files));
                    // Added only after every field was built, so a failing item leaves no partial
                    // element.
                    items.Add(xitem);
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }

            try {
                using (var fs = System.IO.File.OpenWrite(p.dump_file))
                using (var sw = new System.IO.StreamWriter(fs, Encoding.UTF8))
                {
                    tray.Save(sw);
                    // Trimmed as in the text dump so no bytes of a longer earlier file remain.
                    fs.SetLength(fs.Position);
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Builds one "name": value pair. Example: an int 5 gives "n": 5, and a uint 255 or a ulong
        /// id is written as a 0x-prefixed string of 8 or 16 hex digits inside quotes.
        /// </summary>
        private string AddJsonValue(string name, object value)
        {
            // int and long go out as bare numbers, while uint and ulong become quoted hex strings.
            if (value is int) {
                value = value.ToString();
            }
            else if (value is uint) {
                value = "\"0x" + ((uint)value).ToString("x8") + "\"";
            }
            else if (value is long) {
                value = value.ToString();
            }
            else if (value is ulong) {
                value = "\"0x" + ((ulong)value).ToString("x16") + "\"";
            }
            else if (value is string || value == null) {
                // A missing string is written as an empty one; quotes, backslashes and control
                // characters are escaped.
                value = "\"" + HttpUtility.JavaScriptStringEncode((string)value ?? "") + "\"";
            }
            else if (value is Array) {
                // An array gives its string elements quoted and joined by commas, without brackets
                // or escaping; non-string elements are dropped.
                value = string.Join(",", ((value as Array).OfType<string>()).Select(k => "\"" + k + "\""));
            }
            else if (value is System.Collections.IEnumerable) {
                // Strings are tested earlier because a string is itself enumerable; here a
                // sequence such as the files list becomes a bracketed array like ["a","b"],
                // escaped, with non-string elements dropped.
                value = "[" + string.Join(",", ((value as System.Collections.IEnumerable).OfType<string>()).Select(k => "\"" + HttpUtility.JavaScriptStringEncode(k) + "\"")) + "]";
            }
            else {
                // Any other type, such as the enum passed for type, is written as a quoted string.
                value = "\"" + HttpUtility.JavaScriptStringEncode(value.ToString()) + "\"";
            }
            // The name is inserted without escaping, so callers pass plain field names.
            return $"\"{name}\": {value}";
        }

        private void OutputToJSONFile()
        {
            StringBuilder data = new StringBuilder();

            data.AppendLine("[");
            // i counts items written so far; only items after the first get a leading comma.
            int i = 0;
            foreach (TrayItem trayitem in _trayItems) {
                // Where this item starts, so that a failed item can be taken out whole.
                int start = data.Length;
                // The comma lies after start, so dropping a failed item drops its comma too; if
                // the first item fails, the next good one still opens without a comma.
                if (i > 0) { data.AppendLine(","); }
                data.AppendLine("  {");

                string filename = trayitem.FileName ?? p.source;
                try {
                    data.Append("    " + AddJsonValue("source", p.source_is_archive ? filename : Path.GetDirectoryName(filename))).AppendLine(",");
                    // Id goes through AddJsonValue, which quotes it as hex when it is unsigned.
                    data.Append("    " + AddJsonValue("id", trayitem.Metadata.Id)).AppendLine(",");
                    data.Append("    " + AddJsonValue("persona", TrayItemUtility.GetCreatorInfo(trayitem, TrayItemUtility.CreatorPath.Default).OriginId)).AppendLine(",");
                    data.Append("    " + AddJsonValue("name", trayitem.Metadata.Name)).AppendLine(",");
                    data.Append("    " + AddJsonValue("desc", trayitem.Metadata.Description)).AppendLine(",");
                    // Type is passed unconverted and written as its quoted ToString text.
                    data.Append("    " + AddJsonValue("type", trayitem.Metadata.Type)).AppendLine(",");
                    data.Append("    " + AddJsonValue("date", Utility.TimestampToDateTime(trayitem.Metadata.ItemTimestamp).ToUniversalTime().ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"))).AppendLine(",");
                    data.Append("    " + AddJsonValue("hashtags", trayitem.Metadata.Metadata.DescriptionHashtags)).AppendLine(",");
                    data.Append("    " + AddJsonValue("flags", GetFlags(trayitem))).AppendLine(",");
                    if (trayitem.HasGalleryUrl()) {
                        data.Append("    " + AddJsonValue("uri", trayitem.BuildGalleryUrl())).AppendLine(",");
                    }
                    var files = GetItemFiles(p, trayitem).Select(k => p.source_is_archive ? k : Path.GetFileName(k));
                    // The last field has no trailing comma, keeping the object valid.
                    data.Append("    " + AddJsonValue("files", files)).AppendLine();
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                    // A failed item is left out, as in the xml dump, so the file stays valid.
                    data.Length = start;
                    continue;
                }
                // The brace gets no newline so the next item's comma follows it directly as "},".
                data.Append("  }"); i++;
            }
            // Ends the final brace line; if every item failed the output is an empty array.
            data.AppendLine();
            data.AppendLine("]");

            try {
                using (var fs = System.IO.File.OpenWrite(p.dump_file))
                using (var sw = new System.IO.StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(data.ToString());
                    // Trimmed as in the text dump so no bytes of a longer earlier file remain.
                    fs.SetLength(fs.Position);
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
        }

        private void OutputToConsole()
        {
            // create header
            Console.WriteLine(BuildHeader());

            // output data
            foreach (TrayItem trayitem in _trayItems) {
                // Falls back to the relative path when the item has no file name; only the last
                // path part is shown.
                var filename = trayitem.FileName ?? trayitem.RelativePath;

                StringBuilder sb = new StringBuilder();

                var item = Path.GetFileName(filename);
                // Column i takes its width from col_w and is shown only while col_v[i] is 1.
                if (col_v[0] == 1) sb.Append(CreateColumn(item, col_w[0]));
                // CreateColumn renders numbers as 0x hex, and a 64-bit id gives 18 characters,
                // exactly the column width.
                if (col_v[1] == 1) { sb.Append(CreateColumn(trayitem.Metadata.Id, col_w[1])); }
                if (col_v[2] == 1) { sb.Append(CreateColumn(TrayItemUtility.GetCreatorInfo(trayitem, TrayItemUtility.CreatorPath.Default).OriginId, col_w[2])); }
                if (col_v[3] == 1) { sb.Append(CreateColumn(trayitem.Metadata.Name, col_w[3])); }
                if (col_v[4] == 1) { sb.Append(CreateColumn(trayitem.Metadata.Description, col_w[4])); }
                if (col_v[5] == 1) { sb.Append(CreateColumn(trayitem.Metadata.Type.ToString(), col_w[5])); }
                // Short date in local time and the current culture, unlike the UTC dumps.
                if (col_v[6] == 1) { sb.Append(CreateColumn(Utility.TimestampToDateTime(trayitem.Metadata.ItemTimestamp).ToShortDateString(), col_w[6])); }
                if (col_v[7] == 1) { sb.Append(CreateColumn(trayitem.Metadata.Metadata.DescriptionHashtags, col_w[7])); }
                if (col_v[8] == 1) { sb.Append(CreateColumn(this.GetFlags(trayitem), col_w[8])); }
                // The empty format turns the count into plain decimal, so 3 files show as 3
                // instead of 0x hex.
                if (col_v[9] == 1) { sb.Append(CreateColumn(trayitem.GetFilesWithoutPath().Length, col_w[9], "")); }
                // Added only when enabled and the item has a URL; as the last column its absence
                // shifts nothing.
                if (col_v[10] == 1 && trayitem.HasGalleryUrl()) { sb.Append(CreateColumn(trayitem.BuildGalleryUrl(), col_w[10])); }

                Console.WriteLine(sb.ToString());
            }

            // create footer
            Console.WriteLine(BuildHeader());
        }

        /// <summary>
        /// Parallel arrays indexed by column: names, widths and visibility. All three must have the
        /// same length, and each name must be no longer than its width plus one or the padding
        /// count in BuildHeader goes negative.
        /// </summary>
        static readonly string[] col_n = { "file", "id", "creator", "name", "description", "type", "date", "hashtags", "flags", "nof", "uri" };
        static readonly int[] col_w = { 38, 18, 16, 20, 20, 9, 10, 20, 6, 3, 24 };
        /// <summary>
        /// The file and uri columns are hidden by default.
        /// </summary>
        static readonly int[] col_v = { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };

        /// <summary>
        /// Each visible column takes width+2 characters, the same as a padded CreateColumn cell, so
        /// the dashed rules line up with the data rows.
        /// </summary>
        private string BuildHeader()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < col_v.Length; i++) {
                if (col_v[i] == 0) continue;
                sb.Append('-', col_w[i] + 1);
                if (i < col_v.Length) { sb.Append(' '); }
            }
            sb.AppendLine();
            for (int i = 0; i < col_v.Length; i++) {
                if (col_v[i] == 0) continue;
                // Example: "flags" in width 6 gets 2 padding spaces, then the separator, 8
                // characters in all.
                sb.Append(col_n[i]).Append(' ', col_w[i] - col_n[i].Length + 1);
                if (i < col_v.Length) { sb.Append(' '); }
            }
            sb.AppendLine();
            for (int i = 0; i < col_v.Length; i++) {
                if (col_v[i] == 0) continue;
                sb.Append('-', col_w[i] + 1);
                if (i < col_v.Length) { sb.Append(' '); }
            }
            // No line break follows the last rule; Console.WriteLine adds it.
            return sb.ToString();
        }

        private string CreateColumn(object v, int maxwidth, string format = null)
        {
            // Null or any other type goes through Convert.ToString, so a null name gives an empty
            // cell; for integers a given format replaces both the 0x prefix and the hex format.
            string s;
            if (v is string) { s = v as string; }
            else if (v is int) { s = (format ?? "0x") + ((int)v).ToString(format ?? "x8"); }
            else if (v is uint) { s = (format ?? "0x") + ((uint)v).ToString(format ?? "x8"); }
            else if (v is long) { s = (format ?? "0x") + ((long)v).ToString(format ?? "x16"); }
            else if (v is ulong) { s = (format ?? "0x") + ((ulong)v).ToString(format ?? "x16"); }
            else { s = Convert.ToString(v); }
            // Too-long text is cut to maxwidth-3 characters plus "...": width 20 and a
            // 25-character name give 17 characters and the dots, exactly 20.
            if (s.Length > maxwidth) {
                s = s.Substring(0, maxwidth - 3) + "...";
            }
            // Padding to maxwidth+2 gives every cell the same width as its header column.
            return s + new string(' ', maxwidth - s.Length + 2);
        }

        private string GetFlags(TrayItem trayitem)
        {
            List<string> flags = new List<string>();
            // CC marks modded content and CI modded image content, joined by |: both give "CC|CI",
            // which fits the 6-wide column; none gives an empty string.
            if (trayitem.Metadata.Metadata.IsModdedContent) { flags.Add("CC"); }
            if (trayitem.Metadata.Metadata.IsImageModdedContent) { flags.Add("CI"); }
            return string.Join("|", flags.ToArray());
        }

        /// <summary>
        /// Set by the constructor and read by every output method.
        /// </summary>
        private Params p;
        /// <summary>
        /// Filled by Run before any output method reads it.
        /// </summary>
        private TrayItem[] _trayItems;
    }
}
