/*
 * Finds and opens the household, blueprint and room files that belong to a tray item, using the
 * same name pattern and per-type matching as TrayContentFile.FromTrayItem. The results are stored
 * in named properties instead of an array, together with a TrayItemSource for the item.
 */
using System;
using System.IO;
using Sims4.GameData.IO;
using Sims4.UserData.Compression;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Sims;
using ProtoBuffer;

namespace Sims4.UserData {
	public class TrayContentFileAll {
		#region "properties"
		public TrayItemSource Source { get; private set; }
		public TrayContentFile BpContent { get; private set; }
		public TrayContentFile RoContent { get; private set; }
		public TrayContentFile HhContent { get; private set; }
		#endregion

		#region "static methods"
		/// <summary>
		/// Opens each non-null path into its matching property. Source is set only when trayItem is
		/// not null.
		/// </summary>
		static TrayContentFileAll Open(TrayItem trayItem, String hh_filename, String bp_filename, String ro_filename) {
			var tcfa = new TrayContentFileAll();
			if(trayItem != null)
				tcfa.Source = new TrayItemSource(trayItem);

			if(hh_filename != null) {
				tcfa.HhContent = TrayContentFile.Open(hh_filename);
			}
			if(bp_filename != null) {
				tcfa.BpContent = TrayContentFile.Open(bp_filename);
			}
			if(ro_filename != null) {
				tcfa.RoContent = TrayContentFile.Open(ro_filename);
			}

			return tcfa;
		}
		public static TrayContentFileAll FromTrayItem(TrayItem trayitem) {
			// Source is set even when trayitem is null, wrapping a null item.
			var tcfa = new TrayContentFileAll {
				Source = new TrayItemSource(trayitem)
			};

			if(trayitem != null) {
				var id = trayitem.Metadata.Id;
				var dirpath = Path.GetDirectoryName(trayitem.FileName);
				// Names are "0x00000000!0x", the id in 16 hex digits, then the extension. Skipping
				// 29 characters therefore leaves the extension with its dot.
				var pattern = "0x00000000!0x" + id.ToString("x16") + ".*";
				var results = Directory.EnumerateFiles(dirpath, pattern);

				String hh_filename = null, bp_filename = null, ro_filename = null;
				// AllTypes stops the search after one file of each of the three kinds, any other
				// type after one file. Later matches of a kind already found are ignored.
				var results_type = trayitem.Metadata.Type == ExchangeItemTypes.AllTypes
					? 3
					: 1;
				var results_count = 0;
				foreach(var f in results) {
					var ext = Path.GetFileName(f).Substring(29);
					switch(ext) {
						case ".householdbinary":
							if(trayitem.Metadata.Type == ExchangeItemTypes.Household || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes) {
								if(hh_filename == null) {
									hh_filename = f;
									results_count++;
								}
							}
							break;
						case ".blueprint":
							if(trayitem.Metadata.Type == ExchangeItemTypes.Blueprint || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes) {
								if(bp_filename == null) {
									bp_filename = f;
									results_count++;
								}
							}
							break;
						case ".room":
							if(trayitem.Metadata.Type == ExchangeItemTypes.Room || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes) {
								if(ro_filename == null) {
									ro_filename = f;
									results_count++;
								}
							}
							break;
					}
					if(results_count == results_type)
						break;
				}

				// Properties for kinds with no matching file stay null.
				if(results_count > 0) {
					if(hh_filename != null) {
						tcfa.HhContent = TrayContentFile.Open(hh_filename);
					}
					if(bp_filename != null) {
						tcfa.BpContent = TrayContentFile.Open(bp_filename);
					}
					if(ro_filename != null) {
						tcfa.RoContent = TrayContentFile.Open(ro_filename);
					}
				}
			}

			return tcfa;
		}
		#endregion
	}
}
