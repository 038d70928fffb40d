/*
 * Holds every setting that ParseCommands reads from the command line; the tasks and Utilities read
 * it, and Utilities.PathIsArchive also sets source_is_archive.
 */
using System;

namespace s4ticmd
{
    internal class Params
    {
        /// <summary>
        /// '\0' and 0 mean not set here; ParseCommands replaces unset action, list_sort and
        /// filter_type with defaults once all arguments are read.
        /// </summary>
        public char action = '\0';

        public String source = null;
        public bool source_is_archive = false;

        public char list_sort = '\0';
        public bool list_sort_reverse = false;

        public String output_path = null;
        public String dump_file = null;
        public String dump_format = null;

        public bool recursive = false;
        public OverwriteMode overwrite = OverwriteMode.Default;

        public ulong[] filter_ids = null;
        public String filter_persona = null;
        public String[] filter_personas = null;
        public int filter_type = 0;
        public int[] filter_types = null;
    }
}
