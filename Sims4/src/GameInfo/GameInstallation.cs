using System;
using System.IO;

namespace Sims4.GameInfo {
	/// <summary>
	/// Where the game keeps the current user's data.
	/// </summary>
	public static class GameInstallation {
		/// <summary>
		/// The current user's Tray folder: Documents/Electronic Arts/The Sims 4/Tray.
		/// </summary>
		public static string UserDataTrayDir {
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Electronic Arts", "The Sims 4", "Tray"); }
		}
	}
}
