/*
 * Prints the fixed usage text of the tool. ParseCommands calls Execute for -h and when the command
 * line gives neither a source nor any recognised option; the optional Params argument is not read.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace s4ticmd.Tasks
{
    sealed class HelpTask
    {
        private HelpTask(Params p) { }

        public static void Execute(Params p = null)
        {
            // The text is one literal, not built from the option tables in ParseCommands, so a
            // change to option names or defaults there needs a matching edit here. Columns are
            // aligned with spaces, and the \r\n line breaks are the same on every platform.
            Console.WriteLine("usage: s4ticmd -[h|l|a|u] <source> [-ls:[i|c|n|D|t|d|h|f][R]] [-f[I|P|T]:<id|persona|type>] [-o:<destination>] [-d:<dumpfile>] [-dt:[txt|json|xml]]\r\n\r\n\r\n-l[ist] (default)          List all items of a directory or archive. If '-d' is not specified, output is displayed on screen.\r\n-a[rchive]                 Archive all items to an archive.\r\n-u[pdate]                  Update an archive with items found in <source>. Require '-o'.\r\n<source>                   Source path. Supports directory and archive.\r\n\r\n-ls:[i|c|n|D|t|d|h|f][R]   Define the sort order. Supports long and short forms.\r\n                           Append 'R' to reverse the sort order.\r\n                           options [i[d]|c[reator]|n[ame]|[D|description]t[ype]|d[ate](default)|h[ashtags]|f[lags]][R]\r\n[-fI:<id>,]                Define the item ids to be filtered. Values must be hex numbers (0x0000000000000000).\r\n[-fP:<persona|id>]         Define the user name to be filtered. Allows string or hex number (0x0000000000000000).\r\n[-fT:<type|[1-4]>]         Define the type of item to be filtered. Allows string or number (1-4).\r\n                           options [[household|hh|1]|[blueprint|bp|lot|2]|[room|ro|3]|[all|4](default)]\r\n\r\n-o:<destination>           Path to destination output. Supports folder or archive.\r\n-d:<dumpfile>              Filename to output the dump information. If not set, output is displayed on screen.\r\n\r\n-dt:[txt|json|xml]         Define the dump output format. Require '-d'.\r\n                           options [txt(default)|json|xml]\r\n\r\n-h[elp]                    Show this help.\r\n");
        }
    }
}
