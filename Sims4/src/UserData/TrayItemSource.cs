/*
 * Holds either a TrayItem or a file name and resolves the other on demand. FileName falls back to
 * the item's file name, and TrayItem opens the file on first access, then caches the result.
 */
using System;
using Sims4.GameData.IO;
using Sims4.UserData.Compression;

namespace Sims4.UserData {
	public class TrayItemSource {
		String filename;
		TrayItem trayItem;

		public TrayItemSource(TrayItem trayItem) { this.trayItem = trayItem; }
		public TrayItemSource(String filename) { this.filename = filename; }

		public String FileName {
			get { return (filename == null && trayItem != null) ? trayItem.FileName : filename; }
		}
		public TrayItem TrayItem {
			get {
				if(trayItem == null && filename != null)
					trayItem = TrayItem.Open(filename);
				return trayItem;
			}
		}
	}
}
