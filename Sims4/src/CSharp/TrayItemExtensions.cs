using Sims4.UserData;

namespace Sims4.CSharp {
	/// <summary>
	/// TrayItemUtility's gallery calls as extension methods of TrayItem.
	/// </summary>
	public static class TrayItemExtensions {
		public static bool HasGalleryUrl(this TrayItem trayitem) {
			return TrayItemUtility.HasGalleryUrl(trayitem);
		}

		public static string BuildGalleryUrl(this TrayItem trayitem) {
			return TrayItemUtility.BuildGalleryUrl(trayitem);
		}
	}
}
