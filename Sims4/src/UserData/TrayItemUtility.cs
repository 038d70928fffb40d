using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Sims4.UserData;

namespace Sims4.UserData {
  public static class TrayItemUtility {
    /// <summary>
    /// Examines the supplied item for a gallery url.
    /// </summary>
    /// <param name="trayitem">The item you wish to check.</param>
    public static bool HasGalleryUrl(TrayItem trayitem) {
      // A RemoteId shorter than the 16 bytes read below holds no gallery id.
      if (trayitem == null || trayitem.Metadata.RemoteId == null || trayitem.Metadata.RemoteId.Length < 16) {
        return false;
      }
      ulong p1 = BitConverter.ToUInt64(trayitem.Metadata.RemoteId, 0);
      ulong p2 = BitConverter.ToUInt64(trayitem.Metadata.RemoteId, 0x08);
      // True if any of the first 16 bytes is nonzero.
      return (p1 | p2) != 0ul;
    }

    /// <summary>
    /// Constructs the item's Gallery URL.
    /// </summary>
    /// <param name="trayitem">The item you wish to build the string for.</param>
    public static string BuildGalleryUrl(TrayItem trayitem) {
      // 63 is only the starting capacity of the builder.
      StringBuilder url = new StringBuilder(@"https://www.ea.com/games/the-sims/the-sims-4/pc/gallery/", 63);
      if (trayitem != null && HasGalleryUrl(trayitem)) {
        var remoteId = trayitem.Metadata.RemoteId;
        for (var i = 0; i < remoteId.Length; i++) {
          // Each byte becomes two uppercase hex digits, e.g. 0x0A gives "0A". Without a remote id
          // only the base URL is returned.
          url.Append(remoteId[i].ToString("X2"));
        }
      }
      return url.ToString();
    }

    /// <summary>
    /// Represents information about an item creator.
    /// </summary>
    public class CreatorInfo {
      public CreatorInfo(string name, ulong remoteId, bool isOriginal = true, CreatorInfo other = null) {
        OriginId = name;
        RemoteId = remoteId;
        IsOriginal = isOriginal;
        Other = other;
        // IsValid is false for any name in the list below or for the listed id.
        IsValid = !_invalidUsers.Contains(name) && !(remoteId == _invalidId);
      }

      /// <summary>
      /// Name is the same value as OriginId.
      /// </summary>
      public string Name { get { return OriginId; } }
      public string OriginId { get; }
      public ulong RemoteId { get; }

      public bool IsOriginal { get; }
      public bool IsModifier { get { return !IsOriginal; } }

      public bool IsValid { get; }

      public CreatorInfo Other { get; internal set; }

      public static bool IsValidCreator(string name, ulong userId = 0) {
        return !_invalidUsers.Contains(name) && !(userId == _invalidId);
      }

      public static bool IsValidCreator(CreatorInfo creator) {
        return creator != null && !_invalidUsers.Contains(creator.OriginId) && !(creator.RemoteId == _invalidId);
      }

      private static readonly List<string> _invalidUsers = new List<string>() { "RLD!", "CODEX", "Player" };
      private static readonly ulong _invalidId = 13370000;
    }

    /// <summary>
    /// Describes which creator to return.
    /// </summary>
    public enum CreatorPath : int {
      /// <summary>
      /// The default lookup method, 
      /// Returns Modifier first, then Original if no Modifier is found.
      /// </summary>
      Default = 0,
      /// <summary>
      /// Selects the Original only. If no original was found, uses Maxis.
      /// </summary>
      Original = 1,
      /// <summary>
      /// Selects the Modifier only. If no modifier was found, does not fallback.
      /// </summary>
      Modifier = 2,
    }

    /// <summary>
    /// Examines the supplied item for a CAS Gallery url.
    /// </summary>
    /// <param name="trayitem">The item you wish to check.</param>
    /// <param name="creatorPath">Which creator/modifier to select.</param>
    /// <seealso cref="CreatorPath"/>
    public static bool HasCreatorGalleryUrl(TrayItem trayitem, CreatorPath creatorPath = CreatorPath.Default) {
      var username = GetCreatorInfo(trayitem, creatorPath);
      if (username == null) {
        return false;
      }
      var remoteId = username.RemoteId;
      var id = username.OriginId ?? "";
      // A link needs a nonzero id, a non-blank name and a valid creator.
      return remoteId != 0 && !string.IsNullOrWhiteSpace(id) && username.IsValid;
    }

    /// <summary>
    /// Gets the author of the supplied Tray Item.
    /// </summary>
    /// <param name="trayitem">The item you wish to check.</param>
    /// <returns>The name, or null if it does not exist.</returns>
    /// <param name="creatorPath">Which creator/modifier to select.</param>
    /// <seealso cref="CreatorPath"/>
    public static CreatorInfo GetCreatorInfo(TrayItem trayItem, CreatorPath creatorPath = CreatorPath.Default) {
      return GetCreatorInfoInternal(trayItem, creatorPath);
    }

    private static CreatorInfo GetCreatorInfoInternal(TrayItem trayItem, CreatorPath creatorPath = CreatorPath.Default, CreatorInfo other = null) {
      // Default tries the modifier first and falls through to the original when there is none.
      if (creatorPath != CreatorPath.Original) {
        if (!string.IsNullOrWhiteSpace(trayItem.Metadata.ModifierName)) {
          var modifier = new CreatorInfo(trayItem.Metadata.ModifierName, trayItem.Metadata.ModifierId, false);
          // Passing this object as other makes the nested call link back to it without recursing
          // again, so the pair refer to each other.
          modifier.Other = other ?? GetCreatorInfoInternal(trayItem, CreatorPath.Original, modifier);
          return modifier;
        }
        if (trayItem.Metadata.ModifierId != 0) {
          // A nonzero id with a blank name is given the name "Maxis".
          var modifier = new CreatorInfo("Maxis", trayItem.Metadata.ModifierId, false);
          modifier.Other = other ?? GetCreatorInfoInternal(trayItem, CreatorPath.Original, modifier);
          return modifier;
        }
        // The Modifier path never falls back to the original.
        if (creatorPath == CreatorPath.Modifier) {
          return null;
        }
      }
      if (creatorPath != CreatorPath.Modifier) {
        if (!string.IsNullOrWhiteSpace(trayItem.Metadata.CreatorName)) {
          var original = new CreatorInfo(trayItem.Metadata.CreatorName, trayItem.Metadata.CreatorId);
          original.Other = other ?? GetCreatorInfoInternal(trayItem, CreatorPath.Modifier, original);
          return original;
        }
        if (trayItem.Metadata.CreatorId != 0) {
          var original = new CreatorInfo("Maxis", trayItem.Metadata.CreatorId);
          original.Other = other ?? GetCreatorInfoInternal(trayItem, CreatorPath.Modifier, original);
          return original;
        }
      }
      return null;
    }

    /// <summary>
    /// Constructs the item's Gallery URL.
    /// </summary>
    /// <param name="trayitem">The item you wish to build the string for.</param>
    /// <param name="maxisCurated">Whether or not to return only Maxis curated items.</param>
    public static string BuildCreatorGalleryUrl(TrayItem trayitem, CreatorPath creatorPath = CreatorPath.Default, bool maxisCurated = true) {
      // With a missing or invalid creator, only the base URL is returned.
      var username = GetCreatorInfo(trayitem, creatorPath);
      StringBuilder url = new StringBuilder(@"https://www.thesims.com/gallery/", 150);
      if (username != null && username.IsValid) {
        var name = username.OriginId;
        if (string.IsNullOrWhiteSpace(name)) {
          name = "Maxis";
        }
        // The name is URL-encoded because it goes into the query string.
        var owner = WebUtility.UrlEncode(name);
        // bool.ToString yields "True" or "False".
        url.Append(@"browse?category=all&searchtype=ea_origin_id&sortby=downloads&time=all&searchquery=").Append(owner).Append(@"&max=50").Append ("&maxis=" + maxisCurated.ToString());
      }
      return url.ToString();
    }
  }
}
