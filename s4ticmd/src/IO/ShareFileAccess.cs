/*
 * Opens a file for reading while still letting other processes read, write or delete it;
 * ArchiveTask uses it for each file it adds to the zip.
 */
using System;
using System.IO;

namespace s4ticmd.IO
{
    static class ShareFileAccess
    {
        public static FileStream OpenRead(String filename, int bufferSize = 4096, FileOptions options = FileOptions.None)
        {
            return new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete, bufferSize, options);
        }
    }
}
