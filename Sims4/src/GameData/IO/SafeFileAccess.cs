using System.IO;
using Microsoft.Win32.SafeHandles;

namespace Sims4.GameData.IO {
	internal static class SafeFileAccess {
		// Helper function as FileStream ctor has only one overload with 4096 default buffer size:
		public static FileStream OpenRead(string filename, int bufferSize = 4096, FileOptions options = FileOptions.None) {
			// Sharing read, write and delete lets the file be opened while the game or another
			// process still holds it open for writing.
			return new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete, bufferSize, options);
		}
	}
}
