/*
 * Reads the command line into a Params object and hands it to the task for the chosen action.
 * ParseCommands walks the arguments once: the first action option sets the action, every other
 * option is matched by its text before the first colon, and the first argument not taken as an
 * option becomes the source. After the loop it fills in defaults, checks that a source is given
 * and, for any action but list, an output path, and expands environment variables in paths. It
 * returns null after printing help or an error, and Main then runs no task but still prints its
 * closing line.
 */
using Sims4.UserData;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace s4ticmd
{
    using s4ticmd.Tasks;

    class Program
    {
        static void Main(string[] args)
        {
            // The version banner comes first, then the command line is echoed.
            Console.WriteLine(GetVersion());
            // Arguments holding a space are wrapped in quotes only for this echo, so the printed
            // line shows where each argument begins and ends; args itself is not changed.
            Console.WriteLine("command: " + String.Join(" ", args.Select(k => { return k.IndexOf(' ') != -1 ? "\"" + k + "\"" : k; })));
            // A null result means help or an error message has already been printed.
            Params p = ParseCommands(args);
            if (p != null)
            {
                // ParseCommands sets action only to 'l', 'a' or 'u', with 'l' when no action
                // option was given.
                switch (p.action)
                {
                    case 'l': ListTask.Execute(p); break;

                    // Archive and update both go to ArchiveTask, which reads p.action to tell them
                    // apart.
                    case 'a': ArchiveTask.Execute(p); break;
                    case 'u': ArchiveTask.Execute(p); break;

                    default: Console.WriteLine("Error: command '-{0}' is not implemented", p.action); break;
                }
            }

            // Printed even when parsing returned null and no task ran.
            Console.WriteLine("done");
        }

        private static Params ParseCommands(params String[] args)
        {
            var p = new Params();

            // Option names already handled, compared with an argument's text before its colon; a
            // name found here sends the argument to NotCommand. Action options add their bare
            // forms, such as "l" and "list", while other options add the text as typed, such as
            // "-o".
            var parsedCommands = new List<String>();

            // Read by position below: index 1 is list, 4 archive and 5 update, and the first char
            // of the row's short form becomes p.action.
            String[][] lsOps = new[] {
                new[] { "h", "help" },
                new[] { "l", "list" },
                new[] { "c", "copy" },
                new[] { "m", "move" },
                new[] { "a", "archive" },
                new[] { "u", "update" },
                new[] { "x", "extract" },
            };

            // Sort keys for -ls, each row a short and a long form. Matching is case-sensitive, so
            // "d" is date and "D" is description; the first char of the short form becomes
            // p.list_sort.
            String[][] lsCmds = new[] {
                new[] { "i", "id" },
                new[] { "c", "creator" },
                new[] { "n", "name" },
                new[] { "D", "description" },
                new[] { "t", "type" },
                new[] { "d", "date" },
                new[] { "h", "hashtags" },
                new[] { "f", "flags" },
            };

            foreach (String k in args)
            {
                // Empty arguments are dropped and never become the source.
                if (k.Length == 0)
                {
                    continue;
                }

                // A lone "-" does not count as an option and can become the source.
                if (k.Length > 1 && k[0] == '-')
                {
                    // A limit of 2 keeps later colons in the value: "-o:C:\out.zip" splits into
                    // "-o" and "C:\out.zip".
                    String[] o = k.Split(new[] { ':' }, 2);
                    if (parsedCommands.IndexOf(o[0]) == -1)
                    {
                        // Action options are looked at only until one has set the action; a second
                        // one, such as another "-l", matches no case in the option switch and ends
                        // at NotCommand.
                        if (p.action == '\0')
                        {
                            if (!CheckParams(o, 1))
                            {
                                return null;
                            }

                            int index = -1;
                            // Substring(1) strips the dash. A name with no case here leaves index
                            // at -1 and goes on to the option switch.
                            switch (o[0].Substring(1))
                            {
                                case "h":
                                case "help":
                                    {
                                        // Usage is printed and the null result stops the run.
                                        HelpTask.Execute();
                                    }
                                    return null;

                                case "l":
                                case "list":
                                    {
                                        index = 1;
                                    }
                                    break;
                                case "a":
                                case "archive":
                                    {
                                        index = 4;
                                    }
                                    break;
                                case "u":
                                case "update":
                                    {
                                        index = 5;
                                    }
                                    break;
                            }

                            // Example: "-a" gives index 4, lsOps[4][0] is "a", so action becomes
                            // 'a' and both "a" and "archive" are recorded.
                            if (index != -1)
                            {
                                p.action = lsOps[index][0][0];
                                parsedCommands.AddRange(lsOps[index]);
                                continue;
                            }
                        }

                        // Each case sends a second value for a setting already set to NotCommand,
                        // demands its value through CheckParams when it takes one, records the
                        // option and continues. A name with no case falls out of the switch into
                        // NotCommand.
                        switch (o[0].Substring(1))
                        {
                            case "ls":
                                {
                                    if (p.list_sort != '\0')
                                    {
                                        goto NotCommand;
                                    }

                                    // "-ls" with no ":" part fails here, so o[1] exists below.
                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    int index = -1;
                                    char sort = '\0';
                                    if (o.Length > 1)
                                    {
                                        // A trailing "R" asks for reverse order and is cut off
                                        // before the lookup: "-ls:nameR" gives v "name", sort 'n'
                                        // and reverse true.
                                        var r = o[1].EndsWith("R");
                                        String v = r ? o[1].Substring(0, o[1].Length - 1) : o[1];
                                        // index here is the position within a row (0 short, 1
                                        // long) and is only tested against -1.
                                        for (int x = 0; x < lsCmds.Length; x++)
                                        {
                                            index = Array.IndexOf(lsCmds[x], v);
                                            if (index != -1)
                                            {
                                                sort = lsCmds[x][0][0];
                                                break;
                                            }
                                        }

                                        // A bare "R" matches no row but is accepted with sort left
                                        // at '\0', which becomes date after the loop, so "-ls:R"
                                        // means date reversed.
                                        if (index == -1 && r && v == "")
                                        {
                                            index = 0;
                                        }

                                        if (index != -1 && r)
                                        {
                                            p.list_sort_reverse = true;
                                        }
                                        p.list_sort = sort;
                                    }

                                    // An unknown key such as "-ls:size" ends the run with an
                                    // error.
                                    if (index == -1)
                                    {
                                        ErrorInvalidParameter(o[0]);
                                        return null;
                                    }
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "fI":
                                {
                                    if (p.filter_ids != null)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    try
                                    {
                                        // Each comma-separated item must start with "0x" and parse
                                        // as 64-bit hex; anything else, including an empty item
                                        // from a trailing comma or a value too large, throws into
                                        // the catch. Example: "-fI:0x1A,0x1a,0x0" parses to 26, 26
                                        // and 0, Distinct keeps one 26, and the zero is removed,
                                        // leaving [0x1A].
                                        var ids = o[1].Split(new[] { ',' }).Select(j =>
                                        {
                                            if (j.StartsWith("0x"))
                                            {
                                                return Convert.ToUInt64(j, 16);
                                            }
                                            throw new ArgumentException();
                                        }).Distinct().ToList();
                                        // If zero was the only id, filter_ids stays null and no id
                                        // filter applies, yet the option is still recorded.
                                        ids.Remove(0);
                                        if (ids.Count > 0)
                                        {
                                            p.filter_ids = ids.ToArray();
                                        }
                                        parsedCommands.Add(o[0]);
                                    }
                                    catch
                                    {
                                        // An invalid id list stops the run, as any other invalid
                                        // option does.
                                        ErrorInvalidParameter(o[0]);
                                        return null;
                                    }
                                }
                                continue;
                            case "fP":
                                {
                                    if (p.filter_persona != null)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    // Kept as typed; Utilities.CreateFilters later reads a "0x"
                                    // prefix as a hex id and any other text as a name.
                                    p.filter_persona = o[1];
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "fT":
                                {
                                    // 0 means not set yet; an unset type becomes 4 after the loop.
                                    if (p.filter_type != 0)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    // ToUpper follows the current culture. Names and digits map to
                                    // 1 to 4; Utilities.CreateFilters casts that number to its
                                    // item-type enum.
                                    switch (o[1].ToUpper())
                                    {
                                        case "HOUSEHOLD":
                                        case "HH":
                                        case "1":
                                            p.filter_type = 1;
                                            break;

                                        case "BLUEPRINT":
                                        case "BP":
                                        case "LOT":
                                        case "2":
                                            p.filter_type = 2;
                                            break;

                                        case "ROOM":
                                        case "RO":
                                        case "3":
                                            p.filter_type = 3;
                                            break;

                                        case "ALL":
                                        case "4":
                                            p.filter_type = 4;
                                            break;

                                        default:
                                            ErrorInvalidParameter(o[0]);
                                            return null;
                                    }
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "o":
                                {
                                    if (p.output_path != null)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    // Stored as typed; environment variables are expanded after
                                    // the loop.
                                    p.output_path = o[1];
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "d":
                                {
                                    if (p.dump_file != null)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    p.dump_file = o[1];
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "dt":
                                {
                                    if (p.dump_format != null)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 2))
                                    {
                                        return null;
                                    }

                                    // Stored lower-cased, so "-dt:JSON" gives "json"; any other
                                    // format ends the run.
                                    switch (o[1].ToLowerInvariant())
                                    {
                                        case "txt":
                                        case "json":
                                        case "xml":
                                            p.dump_format = o[1].ToLowerInvariant();
                                            break;

                                        default:
                                            ErrorInvalidParameter(o[0]);
                                            return null;
                                    }
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "r":
                                {
                                    if (p.recursive)
                                    {
                                        goto NotCommand;
                                    }

                                    if (!CheckParams(o, 1))
                                    {
                                        return null;
                                    }

                                    p.recursive = true;
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                            case "w":
                                {
                                    // Once overwrite holds anything but Default, a later -w is
                                    // skipped outright: it is neither recorded nor taken as the
                                    // source.
                                    if (p.overwrite != OverwriteMode.Default)
                                    {
                                        continue;
                                    }

                                    // "-w" alone, or "-w:" whose value is empty, means Replace;
                                    // "a" or "ask" keeps Default.
                                    if (o.Length > 1)
                                    {
                                        switch (o[1].ToLowerInvariant())
                                        {
                                            case "a":
                                            case "ask":
                                                {
                                                    p.overwrite = OverwriteMode.Default;
                                                }
                                                break;

                                            case "n":
                                            case "no":
                                                {
                                                    p.overwrite = OverwriteMode.Skip;
                                                }
                                                break;

                                            case "y":
                                            case "yes":
                                            case "":
                                                {
                                                    p.overwrite = OverwriteMode.Replace;
                                                }
                                                break;

                                            default:
                                                {
                                                    ErrorInvalidParameter(o[0]);
                                                    return null;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        p.overwrite = OverwriteMode.Replace;
                                    }
                                }
                                parsedCommands.Add(o[0]);
                                continue;
                        }
                    }
                }

            // Reached by every argument not consumed as an option, including unknown options and
            // repeats of one already set: the first becomes the source, later ones are ignored.
            NotCommand:
                if (p.source == null)
                {
                    p.source = k;
                }
            }

            // Defaults are applied only after the loop, so an option anywhere in args still
            // counts: list action, date order and type 4, which covers all types.
            if (p.action == '\0')
            {
                p.action = 'l';
            }

            if (p.list_sort == '\0')
            {
                p.list_sort = 'd';
            }

            if (p.filter_type == 0)
            {
                p.filter_type = 4;
            }

            // With no source, a command line that gave no recognised option, an empty one
            // included, shows help; once any option was recognised it is an error instead.
            if (p.source == null || p.source == "")
            {
                if (parsedCommands.Count == 0)
                {
                    HelpTask.Execute();
                }
                else
                {
                    Console.WriteLine("Error: no source defined");
                }
                return null;
            }

            // Every action except list needs -o.
            if (p.action != 'l' && String.IsNullOrWhiteSpace(p.output_path))
            {
                Console.WriteLine("Error: no destination defined");
                return null;
            }

            if (!String.IsNullOrWhiteSpace(p.source))
            {
                try
                {
                    // Expansion turns text like "%TEMP%\x" into the path held by TEMP; if it
                    // throws, the text is kept as typed.
                    p.source = Environment.ExpandEnvironmentVariables(p.source);
                }
                catch { }
            }

            if (!String.IsNullOrWhiteSpace(p.output_path))
            {
                try
                {
                    p.output_path = Environment.ExpandEnvironmentVariables(p.output_path);
                }
                catch { }
            }

            if (!String.IsNullOrWhiteSpace(p.dump_file))
            {
                try
                {
                    p.dump_file = Environment.ExpandEnvironmentVariables(p.dump_file);
                }
                catch { }
            }

            // An explicit -dt wins. Otherwise the dump file's extension chooses json, xml or txt
            // without regard to case, so "-d:out.JSON" gives json; any other extension, or no dump
            // file, gives txt.
            if (String.IsNullOrWhiteSpace(p.dump_format))
            {
                p.dump_format = "txt";

                if (p.dump_file != null)
                {
                    var ext = Path.GetExtension(p.dump_file).TrimStart(new[] { '.' }).ToLowerInvariant();
                    if (ext == "json" || ext == "xml" || ext == "txt") p.dump_format = ext;
                }
            }

            return p;
        }

        /// <summary>
        /// arr is an option split at its first colon, so count 2 demands a value part. A shorter
        /// array prints an error and returns false, which every caller turns into a null result.
        /// </summary>
        private static bool CheckParams(String[] arr, int count)
        {
            if (arr.Length < count)
            {
                ErrorInvalidParameter(arr.Length > 0 ? arr[0] : "");
                return false;
            }

            return true;
        }

        private static void ErrorInvalidParameter(string name)
        {
            Console.WriteLine("Invalid parameter. -{0}", name);
        }

        private static String GetVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var info = FileVersionInfo.GetVersionInfo(assembly.Location);
            var version = info.FileVersion;
            while (version.EndsWith(".0") && version.Count(k => k == '.') > 1)
            {
                version = version.Substring(0, version.Length - 2);
            }
            return String.Format("S4TI Command Line Tool. ©{1}. Version {0}", version, info.LegalCopyright.Substring(info.LegalCopyright.IndexOf('©') + 1));
        }
    }
}
