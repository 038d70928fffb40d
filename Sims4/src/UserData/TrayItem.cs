using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace Sims4.UserData {
  /// <summary>
  /// Provides a wrapper around trayitems.
  /// </summary>
  /// <seealso cref="EA.Sims4.Network.Exchange.TrayMetadata" />
  /// <remarks>
  /// Does not support further changes to trayitems.
  /// </remarks>
  public class TrayItem {
    // The filename of the item, if it came from disk
    private string _filename;
    // The relative path. Used for pack files.
    private string _relativePath;

    /// <summary>
    /// The underlying type of the item.
    /// </summary>
    private uint _type;

    /// <summary>
    /// The size of the data, not inclusive of the header or metadata.
    /// </summary>
    private uint _datasize;

    /// <summary>
    /// The metadata for this item.
    /// </summary>
    private DRASANEX.Sims4.Network.Exchange.TrayMetadata _metadata;

    /// <summary>
    /// The filename of the item, if it came from disk.
    /// Returns null if it was created from a stream
    /// </summary>
    public string FileName {
      get { return _filename; }
    }

    /// <summary>
    /// The relative path, if it was created from a stream.
    /// </summary>
    public string RelativePath {
      get { return _relativePath; }
    }

    /// <summary>
    /// What type the item is.
    /// </summary>
    public uint Type => _type;

    /// <summary>
    /// The size of the data (Excluding header and metadata).
    /// </summary>
    public uint DataSize => _datasize;

    /// <summary>
    /// The metadata associated with this item.
    /// </summary>
    public DRASANEX.Sims4.Network.Exchange.TrayMetadata Metadata => _metadata;

    /// <summary>
    /// Open an item from disk.
    /// </summary>
    /// <param name="filename">The item to open.</param>
    public static TrayItem Open(string filename) {
      // The 4 KB buffer is only a read hint. The name is set after Open(fs) so the path as passed
      // replaces the one Open reads from FileStream.Name.
      using (FileStream fs = Sims4.GameData.IO.SafeFileAccess.OpenRead(filename, 1024 * 4)) {
        TrayItem trayitem = Open(fs);
        trayitem._filename = filename;
        return trayitem;
      }
    }

    /// <summary>
    /// Opens an item from a stream.
    /// </summary>
    /// <param name="stream">The stream to read from.</param>
    /// <param name="relativePath">The relative path in the stream, if it exists.</param>
    /// <remarks>
    /// The TrayItem will not maintain a reference to the
    /// stream after reading it, in the case it is a FileStream
    /// it will still retain a reference to its name.
    /// 
    /// If you need information that is not obtainable from stream,
    /// you will need to use the FileName property on the result.
    /// </remarks>
    public static TrayItem Open(Stream stream, string relativePath = null) {
      // Read in the type and datasize
      byte[] data = new byte[4];
      // The header is a 4-byte type followed by a 4-byte data size, both read in machine byte
      // order by BitConverter. A short read of either throws InvalidDataException.
      if (stream.Read(data, 0, 4) != 4) {
        throw new InvalidDataException();
      }
      uint type = BitConverter.ToUInt32(data, 0);
      if (stream.Read(data, 0, 4) != 4) {
        throw new InvalidDataException();
      }
      uint dataSize = BitConverter.ToUInt32(data, 0);

      // The metadata message is read from the current position, right after the 8-byte header, and
      // the stream is left wherever that read ends.
      TrayItem trayitem = new TrayItem {_type = type, _datasize = dataSize};
      trayitem._metadata = ProtoBuffer.ProtoFactory.CreateMessage<DRASANEX.Sims4.Network.Exchange.TrayMetadata>(stream);
      // Try and get the filename from the stream, this should never throw.
      try {
        // Only a FileStream exposes a name. Items opened from any other stream keep a null
        // FileName.
        if (stream is FileStream) {
          string filename = ((FileStream)stream).Name;
          trayitem._filename = filename;
        }
      } catch {
        // Do nothing
      }
      // Stored as given, so it is null unless the caller supplies it.
      trayitem._relativePath = relativePath;
      
      return trayitem;
    }

    /// <summary>
    /// Returns a list of nearby files.
    /// </summary>
    /// <remarks>
    /// For pack files, use <see cref="Sims4.GameData.Xml.Pack.GetFiles()"/> instead.
    /// </remarks>
    [Obsolete("May not return an accurate list of needed files.")]
    public string[] GetFilesOld() {
      if (_filename == null) {
        throw new InvalidOperationException("Cannot get the list of files when open from stream.");
      }
      // Example: Id 0x0123456789abcdef formats as "0123456789abcdef", Substring(2, 12) gives
      // "23456789abcd", and the pattern then matches names whose second hex part holds those
      // characters in the middle.
      string searchpattern = string.Format("0x????????!0x??{0}??.*", _metadata.Id.ToString("x16").Substring(2, 12));
      IEnumerable<string> files = Directory.EnumerateFiles(Sims4.GameInfo.GameInstallation.UserDataTrayDir, searchpattern);
      List<string> result = new List<string>(5);
      bool foundBase = false;
      int foundHH = 0, foundBP = 0, foundRO = 0, foundHHS = 0, foundBPS = 0, foundROS = 0, foundSGI = 0;
      foreach (string f in files) {
        string name = Path.GetFileNameWithoutExtension(f);
        // A valid name is "0x" plus 8 hex, then "!0x" plus 16 hex, 29 characters in all. Hex sits
        // at indices 2-9 and 13-28.
        if (name.Length != 29) continue;
        bool isValidHex = true;
        // Validate that the part after the: "0x"
        for (int i = 2; i < 10; i++) {
          char c = name[i];
          // Only lowercase hex digits pass this check.
          if (c < '0' || c > '9') {
            if (c < 'a' || c > 'f') {
              isValidHex = false;
              break;
            }
          }
        }
        if (!isValidHex) {
          continue;
        }
        // Validate that the part after the '!0x' is valid.
        for (int i = 13; i < 29; i++) {
          char c = name[i];
          if (c < '0' || c > '9') {
            if (c < 'a' || c > 'f') {
              isValidHex = false;
              break;
            }
          }
        }
        if (!isValidHex) {
          continue;
        }
        // Now check the individual segments.
        uint partOne = uint.Parse(name.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
        ulong partTwo = ulong.Parse(name.Substring(13, 16), System.Globalization.NumberStyles.AllowHexSpecifier);
        switch (Path.GetExtension(f).ToLower()) {
          case ".trayitem":
            // Only the first matching .trayitem is kept. Type 4 is accepted whatever metadata is
            // present.
            if (foundBase || partTwo != _metadata.Id) continue;
            if (_metadata.Metadata.HhMetadata != null && partOne == 1) {
              result.Add(f);
              foundBase = true;
              continue;
            }
            if (_metadata.Metadata.BpMetadata != null && partOne == 2) {
              result.Add(f);
              foundBase = true;
              continue;
            }
            if (_metadata.Metadata.RoMetadata != null && partOne == 3) {
              result.Add(f);
              foundBase = true;
              continue;
            }
            if (partOne == 4) {
              result.Add(f);
              foundBase = true;
              continue;
            }
            continue;
          case ".householdbinary":
            if (partOne != 0 || partTwo != _metadata.Id || _metadata.Metadata.HhMetadata == null) continue;
            result.Add(f);
            foundHH++;
            continue;
          case ".blueprint":
            if (partOne != 0 || partTwo != _metadata.Id || _metadata.Metadata.BpMetadata == null) continue;
            result.Add(f);
            foundBP++;
            continue;
          case ".room":
            if (partOne != 0 || partTwo != _metadata.Id || _metadata.Metadata.RoMetadata == null) continue;
            result.Add(f);
            foundRO++;
            continue;
          case ".hhi":
            // Only the low byte must be 2 or 3. The upper bytes may hold any value.
            if (_metadata.Metadata.HhMetadata == null || partTwo != _metadata.Id || !((partOne & 0xFF) == 2 || (partOne & 0xFF) == 3)) continue;
            result.Add(f);
            foundHHS++;
            continue;
          case ".bpi":
            // ~0xF00 clears only bits 8-11. For example, 0x00000103 reduces to 3 and is accepted,
            // while 0x00001003 is not.
            if (_metadata.Metadata.BpMetadata == null || partTwo != _metadata.Id || !((partOne & ~0xF00) == 2 || (partOne & ~0xF00) == 3)) continue;
            result.Add(f);
            foundBPS++;
            continue;
          case ".rmi":
            if (_metadata.Metadata.RoMetadata == null || partTwo != _metadata.Id || !((partOne & ~0xF00) == 2 || (partOne & ~0xF00) == 3)) continue;
            result.Add(f);
            foundROS++;
            continue;
          case ".sgi":
            // .sgi files are matched against the sim ids, not the item id. ~0xF0 clears the sim
            // index nibble, so 0x00000023 reduces to 3.
            if ((partOne & ~0xF0) == 3 && _metadata.Metadata.HhMetadata != null && _metadata.Metadata.HhMetadata.SimData.FirstOrDefault(k => k.Id == partTwo) != null) {
              result.Add(f);
              foundSGI++;
              continue;
            }
            continue;
          default:
            continue;
        }
      }
      if (!foundBase) {
        throw new Exception("Missing .trayitem file");
      }
      return result.ToArray();
    }

    /// <summary>
    /// Tries to find all the files that belong to Household thumbnails.
    /// </summary>
    /// <param name="path">The path to look in.</param>
    /// <returns>An array of files. 2, and 3 may be null.</returns>
    private string[] GetHouseholdThumbsInternal(string path) {
      // The pattern takes six shard characters, then '0', then one index character at position 9
      // of the name.
      string searchpattern = string.Format("0x??????0?!0x{0:x16}.hhi", _metadata.Id);
      IEnumerable<string> files = Directory.EnumerateFiles(path, searchpattern, SearchOption.TopDirectoryOnly);
      string[] results = new string[5]; // 0, 1, 2, 3, 4 - Index positions are important.
      int foundhhi = 0;
      string shardId = null;
      foreach (string file in files) {
        string filename = Path.GetFileNameWithoutExtension(file);
        char idxChar = filename[9];
        // Only indices 0-3 are stored, so slot 4 always stays null.
        if (idxChar < '0' || idxChar > '3') continue;
        string checkShardId = filename.Substring(2, 6);
        int valid = 0;
        for (int i = 0; i < 6; i++) {
          // Shard hex is checked case-insensitively.
          char c = Char.ToUpper(checkShardId[i]);
          if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F'))) {
            break;
          }
          valid++;
        }
        if (valid != 6) continue;
        // The shard comes from the first valid file. A later file with the same index character
        // overwrites the slot.
        if (shardId == null) {
          shardId = checkShardId; // Update shardId.
        }
        // The index character selects the slot, e.g. '2' goes to results[2].
        results[idxChar-'0'] = file;
        foundhhi++;
      }
      // 2/3 should never event be missing, but, I suppose thats where
      // the safetyguards come in.
      if (results[2] == null)
        results[2] = Path.Combine(path, string.Format("0x{0}02!0x{1:x16}.hhi", shardId ?? "??????", _metadata.Id));
      // Missing slots 2 and 3 get a built path, with "??????" when no shard was seen. That path
      // may not exist, and the checking GetFiles overload then flags it as missing.
      if (results[3] == null)
        results[3] = Path.Combine(path, string.Format("0x{0}03!0x{1:x16}.hhi", shardId ?? "??????", _metadata.Id));
      return results;
    }

    /// <summary>
    /// Returns a list of all the files for this item.
    /// </summary>
    /// <remarks>
    /// This list contains the full filename path.
    /// </remarks>
    /// <param name="libraryPath">The path to use if FileName is null (from a stream)</param>
    public string[] GetFiles(string libraryPath = null) {
      // Either a filename or a library path is required to know which folder to use.
      if (String.IsNullOrWhiteSpace(_filename) && String.IsNullOrWhiteSpace(libraryPath)) {
        throw new InvalidOperationException("Must supply a library path when open from stream.");
      }
      // Only types 1 to 4 have a known file layout.
      if ((int)_metadata.Type < 1 || (int)_metadata.Type > 4) {
        throw new NotSupportedException("Type '"+_metadata.Type+"' is not supported!");
      }
      // A supplied libraryPath takes precedence over the folder of FileName.
      string path = !String.IsNullOrWhiteSpace(libraryPath) ? libraryPath : System.IO.Path.GetDirectoryName(_filename);
      var result = new List<string>(5);
      // Example: Type 1 with Id 0x1f gives "0x00000001!0x000000000000001f.trayitem".
      string fname = string.Format("0x{0:x8}!0x{1:x16}.trayitem", (int)_metadata.Type, _metadata.Id);
      if (!String.IsNullOrWhiteSpace(_filename) && !string.Equals(Path.GetFileName(_filename), fname, StringComparison.InvariantCultureIgnoreCase)) {
        result.Add(_filename); // Name doesn't match, add it.
      }
      result.Add(Path.Combine(path, fname));
      // Gallery items may carry household, blueprint and room metadata in any mix, so each block
      // checks its own part.
      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household || 
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.HhMetadata != null)) {
        result.Add(Path.Combine(path, string.Format("0x00000000!0x{0:x16}.householdbinary", _metadata.Id)));
        // Only slots 2 and 3 are used, and GetHouseholdThumbsInternal always fills both.
        string[] hhthumbs = GetHouseholdThumbsInternal(path);
        for (int i = 2; i < 4; i++) {
          if (hhthumbs[i] != null) {
            result.Add(hhthumbs[i]);
          }
        }
        // Stem sims data:
        for (int i = 0; i < _metadata.Metadata.HhMetadata.FamilySize; i++) {
          result.Add(Path.Combine(path, $"0x{i+1:x7}3!0x{_metadata.Metadata.HhMetadata.SimData[i].Id:x16}.sgi"));
        }
      }
      
      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint || 
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.BpMetadata != null)) {
        result.Add(Path.Combine(path, $"0x00000000!0x{_metadata.Id:x16}.blueprint"));
        // Only format argument {1} is used here; the 0 is never placed.
        result.Add(Path.Combine(path, string.Format("0x00000002!0x{1:x16}.bpi", 0, _metadata.Id)));
        result.Add(Path.Combine(path, string.Format("0x00000003!0x{1:x16}.bpi", 0, _metadata.Id)));
        // Thumbnails:
        for (int i = 1; i < _metadata.Metadata.BpMetadata.NumThumbnails; i++) {
          result.Add(Path.Combine(path, string.Format("0x{0:x6}03!0x{1:x16}.bpi", i, _metadata.Id)));
        }
      }

      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room ||
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.RoMetadata != null)) {
        result.Add(Path.Combine(path, $"0x00000000!0x{_metadata.Id:x16}.room"));
        result.Add(Path.Combine(path, string.Format("0x00000002!0x{1:x16}.rmi", 0, _metadata.Id)));
        result.Add(Path.Combine(path, string.Format("0x00000003!0x{1:x16}.rmi", 0, _metadata.Id)));
      }
      return result.ToArray();
    }

    /// <summary>
    /// Returns a list of all the files used, and flags any missing files.
    /// </summary>
    /// <param name="containsErrors">Whether or not there are not known</param>
    /// <param name="failedIndice">The positions in the array that are missing, if any.</param>
    public string[] GetFiles(out bool containsErrors, out List<int> failedIndice) {
      // Same as the overload below, with no library path.
      return GetFiles(null, out containsErrors, out failedIndice);
    }

    /// <summary>
    /// Returns a list of all the files used, and flags any missing files.
    /// </summary>
    /// <param name="libraryPath">The path to use if this came from a stream.</param>
    /// <param name="containsErrors">Whether or not there are files missing.</param>
    /// <param name="failedIndice">The positions in the array that are missing, if any.</param>
    public string[] GetFiles(string libraryPath, out bool containsErrors, out List<int> failedIndice) {
      var files = GetFiles(libraryPath);
      List<int> fidxs = new List<int>();
      containsErrors = false;
      bool foundmain = false;
      int foundhh = 0, foundbp = 0, foundro = 0, foundhhi = 0, foundbpi = 0, foundrmi = 0, foundsgi = 0;
      int th = 0;
      foreach (var item in files) {
        // th is advanced here because the continue skips the increment at the end of the loop.
        if (!File.Exists(item)) {
          containsErrors = true;
          fidxs.Add(th++);
          continue;
        }
        string name = Path.GetFileNameWithoutExtension(item);
        // Parsing assumes the 29-character name layout. Any shorter name throws.
        uint partOne = uint.Parse(name.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
        ulong partTwo = ulong.Parse(name.Substring(13, 16), System.Globalization.NumberStyles.AllowHexSpecifier);
        var ext = Path.GetExtension(item)?.ToLower();
        const int minHHSRange = 0;
        const int maxHHSRange = 4;
        const int minPBSRange = 2;
        const int maxPBSRange = 3;
        switch (ext) {
          case ".trayitem":
            if (!foundmain && partTwo == _metadata.Id) {
              if (partOne == 1 && _metadata.Metadata.HhMetadata != null) {
                foundmain = true;
              }
              if (partOne == 2 && _metadata.Metadata.BpMetadata != null) {
                foundmain = true;
              }
              if (partOne == 3 && _metadata.Metadata.RoMetadata != null) {
                foundmain = true;
              }
              if (partOne == 4) {
                foundmain = true;
              }
              // foundmain latches, so any later .trayitem is flagged as an error.
              if (foundmain) {
                break; // It is found, no need for an error.
              }
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".householdbinary":
            if (partOne == 0 && partTwo == _metadata.Id && _metadata.Metadata.HhMetadata != null) {
              foundhh++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".blueprint":
            if (partOne == 0 && partTwo == _metadata.Id && _metadata.Metadata.BpMetadata != null) {
              foundbp++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".room":
            if (partOne == 0 && partTwo == _metadata.Id && _metadata.Metadata.RoMetadata != null) {
              foundro++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".hhi":
            // The low byte must be between 0 and 4 inclusive.
            if (_metadata.Metadata.HhMetadata != null && partTwo == _metadata.Id && (partOne & 0xFF) >= minHHSRange && (partOne & 0xFF) <= maxHHSRange) {
              foundhhi++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".bpi":
            // ~0xFF00 keeps bits 0-7 and 16-31, which must together come to 0-4. Bits 8 and up
            // hold the thumbnail index, which must be below NumThumbnails; 0x00000203 gives index
            // 2.
            if (_metadata.Metadata.BpMetadata != null && partTwo == _metadata.Id && (partOne & ~0xFF00) >= minHHSRange && (partOne & ~0xFF00) <= maxHHSRange && (((partOne & 0xFFFFFF00) >> 8) < _metadata.Metadata.BpMetadata.NumThumbnails)) {
              foundbpi++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".rmi":
            if (_metadata.Metadata.RoMetadata != null && partTwo == _metadata.Id && partOne >= minHHSRange && partOne <= maxHHSRange) {
              foundrmi++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          case ".sgi":
            // Invalid things: Shard '0', taller than 15, larger than family size.
            if (_metadata.Metadata.HhMetadata != null && (partOne & ~0xF0) >= minPBSRange && (partOne & ~0xF0) <= maxPBSRange && ((partOne & 0xF0) > 0) && ((((partOne & 0xF0) >> 4) <= _metadata.Metadata.HhMetadata.FamilySize))) {
              foundsgi++;
              break;
            }
            containsErrors = true;
            fidxs.Add(th);
            break;
          default:
            // Unknown.
            containsErrors = true;
            fidxs.Add(th);
            break;
        }
        th++;
      }
      // When this throws, the caller receives no list at all, even if other files were found.
      if (!foundmain) {
        containsErrors = true;
        throw new Exception("Missing .trayitem file");
      }
      failedIndice = fidxs;
      return files;
    }

    /// <summary>
    /// Returns a list of all the files used. Assuming that all the files are in the same folder.
    /// </summary>
    public string[] GetFilesWithoutPath() {
      var result = new List<string>(5);
      if ((int)_metadata.Type < 1 || (int)_metadata.Type > 4) {
        throw new NotSupportedException("Type '" + _metadata.Type + "' is not supported!");
      }
      // An item read from a stream gets the name it is expected to have.
      if (string.IsNullOrWhiteSpace(_filename)) {
        result.Add(string.Format("0x{0:x8}!0x{1:x16}.trayitem", (int)_metadata.Type, _metadata.Id));
      } else {
        result.Add(Path.GetFileName(_filename));
      }
      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household ||
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.HhMetadata != null)) {
        result.Add(string.Format("0x00000000!0x{0:x16}.householdbinary", _metadata.Id));
        // The shard part of these names is not known here, so wildcards stand in its place.
        result.Add(string.Format("0x??????02!0x{0:x16}.hhi", _metadata.Id));
        result.Add(string.Format("0x??????03!0x{0:x16}.hhi", _metadata.Id));
        // Stem sims data:
        for (int i = 0; i < _metadata.Metadata.HhMetadata.FamilySize; i++) {
          result.Add(string.Format("0x{0:x7}3!0x{1:x16}.sgi", i+1, _metadata.Metadata.HhMetadata.SimData[i].Id));
        }
      }

      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint ||
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.BpMetadata != null)) {
        result.Add(string.Format("0x00000000!0x{0:x16}.blueprint", _metadata.Id));
        result.Add(string.Format("0x00000002!0x{1:x16}.bpi", 0, _metadata.Id));
        result.Add(string.Format("0x00000003!0x{1:x16}.bpi", 0, _metadata.Id));
        // Thumbnails:
        for (int i = 1; i < _metadata.Metadata.BpMetadata.NumThumbnails; i++) {
          result.Add(string.Format("0x{0:x6}03!0x{1:x16}.bpi", i, _metadata.Id));
        }
      }

      if (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room ||
          (_metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes && _metadata.Metadata.RoMetadata != null)) {
        result.Add(string.Format("0x00000000!0x{0:x16}.room", _metadata.Id));
        result.Add(string.Format("0x00000002!0x{1:x16}.rmi", 0, _metadata.Id));
        result.Add(string.Format("0x00000003!0x{1:x16}.rmi", 0, _metadata.Id));
      }
      return result.ToArray();
    }

    #region Object implementations
    // GetHashCode and Equals implementations.
    public override int GetHashCode() {
      // Every item with Id 0 hashes to 0, which matches Equals comparing by Id alone.
      if (Metadata.Id == 0) {
        // Gallery items.
        return 0;
      }
      // The high and low 32 bits are folded together with XOR. For example, Id 0x0000000100000002
      // gives 1 ^ 2 = 3.
      return (int)((Metadata.Id >> 32) ^ ((Metadata.Id << 32) >> 32));
    }

    public override bool Equals(object obj) {
      // Reference equality is checked first. Otherwise items are equal by Id alone, so any two
      // items with Id 0 are equal.
      if (base.Equals(obj)) return true;
      TrayItem other = obj as TrayItem;
      return other != null && Metadata.Id == other.Metadata.Id;
    }

    public override string ToString() {
      if (Metadata != null) {
        // The modifier is shown only when ModifierId is nonzero, whatever ModifierName holds.
        if (Metadata.ModifierId != 0) {
          return $"{Metadata.Name}, type: {Metadata.Type}, creator: {Metadata.CreatorName}, modifier: {Metadata.ModifierName}";
        } else {
          return $"{Metadata.Name}, type: {Metadata.Type}, creator: {Metadata.CreatorName}";
        }
      }
      return base.ToString();
    }
    #endregion

    #region Save Methods
    /// <summary>
    /// Saves all the .trayitem file items to a ".trayitem" file.
    /// </summary>
    /// <param name="filename">The filename of the file to save.</param>
    public void Save(string filename) {
      using (var fs = File.Create(filename)) {
        Save(fs);
      }
    }

    /// <summary>
    /// Saves all the .trayitem file to a Stream.
    /// </summary>
    /// <param name="stream">The stream to write to. You should ensure its reset.</param>
    public void Save(Stream stream) {
      if (stream == null) throw new ArgumentNullException(nameof(stream));
      // Any exception is written to the console and goes on to the caller.
      try {
        stream.Write(BitConverter.GetBytes(_type), 0, 4);
        // The data size is not known until the metadata has been written, so zero is written as a
        // placeholder.
        stream.Write(new byte[4], 0, 4); // We will fix this later.
        ProtoBuffer.ProtoFactory.CreateStream(_metadata, stream); // We cant fix this.
        // This seeks to absolute offset 4. It needs a seekable stream that starts at position 0
        // and holds nothing else, otherwise Length - 8 is not the data size.
        stream.Seek(4, SeekOrigin.Begin); // seek back 4 bytes.
        stream.Write(BitConverter.GetBytes((uint)(stream.Length - 8)), 0, 4);
      } catch (Exception e) {
        Console.WriteLine(e.Message);
        throw;
      }
    }
    #endregion

    /// <summary>
    /// Can be used to set the item up for sorting.
    /// </summary>
    public object Tag { get; set; }
  }
}
