/*
 * Reads tray content files, which start with an 8-byte header holding a content type and a size. A
 * type-0 file is parsed directly as a FamilyData protobuf. For any other type, the extension
 * selects the parser: blueprint and room payloads are Snappy-decompressed and split into protobuf
 * sections with trailing architecture bytes, while householdbinary yields a protobuf plus the raw
 * bytes after it. FromTrayItem finds the files beside a tray item that share its id and opens each
 * one. Save writes back only type-0 files.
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
	public class TrayContentFile {
		#region "properties"
		// FileInfo
		public String Filename { get; private set; }
		// Header
		public UInt32 Type { get; private set; }
		/// <summary>
		/// Second header word. For blueprint, room and householdbinary files it is used as the byte
		/// length of the payload that follows the header, and Save writes the payload length here.
		/// </summary>
		public UInt32 DataSize { get; private set; }
		// Metadata
		public BluePrintData BpMetadata { get; private set; }
		public RoomData RoMetadata { get; private set; }
		public FamilyData HhMetadata { get; private set; }
		/// <summary>
		/// Bytes after the household protobuf in a .householdbinary file, kept unparsed.
		/// </summary>
		public Byte[] unknown { get; private set; }
		#endregion

		#region "static methods"
		public static TrayContentFile Open(String filename) {
			// The sharing flags let other processes keep reading, writing or deleting the file
			// while it is open.
			using(var fs = SafeFileAccess.OpenRead(filename, 4096)) {
				var buff = new Byte[4];

				// A short read of either header word throws, so files under 8 bytes are rejected.
				if(fs.Read(buff, 0, 4) != 4)	// header.content_type
					throw new InvalidDataException();
				var content_type = BitConverter.ToUInt32(buff, 0);
				if(fs.Read(buff, 0, 4) != 4)	// header.compression (0) / data size (uncompressed)
					throw new InvalidDataException();
				var datasize = BitConverter.ToUInt32(buff, 0);

				var meta = new TrayContentFile {
					Filename = filename,
					Type = content_type,
					DataSize = datasize
				};
				
				if(content_type == 0) {	// Household file
					// The rest of the stream after the header is handed to ProtoFactory, whatever
					// the extension.
					meta.HhMetadata = ProtoFactory.CreateMessage<FamilyData>(fs);
				} else {				// Blueprint or room
					Byte[] uncompressed;
					var ext = Path.GetExtension(filename);

					// The payload must fit in an Int32 and in the bytes after the header. Example:
					// a 100-byte file allows a datasize of at most 92.
					if(datasize > Int32.MaxValue || datasize > fs.Length - 8)
						throw new InvalidDataException();

					if(ext.Equals(".blueprint", StringComparison.InvariantCultureIgnoreCase)) {
						buff = new Byte[datasize];
						fs.Read(buff, 0, (Int32)datasize);

						if(Snappy.Decompress(buff, 0, (Int32)datasize, out uncompressed)) {
							meta.BpMetadata = new BluePrintData();

							// Layout: an Int32 section length, then that many LotObjectList bytes,
							// then architecture bytes to the end. When the first Int32 equals the
							// marker value, the first 8 bytes are kept as Unknown and the length
							// is read at 8 instead, so the section starts at 12.
							Int32 offset = 4;
							var length = BitConverter.ToInt32(uncompressed, 0);
							if(length == -22955347) {
								offset += 8;
								length = BitConverter.ToInt32(uncompressed, 8);
								meta.BpMetadata.Unknown = BitConverter.ToUInt64(uncompressed, 0);
							}
							CheckRange(uncompressed, offset, length);
							// The section is parsed only if its first byte is 0x08 or 0x12. Either
							// way, offset then skips length bytes.
							if(uncompressed[offset] == 0x08 || uncompressed[offset] == 0x12) {
								using(var msu = new MemoryStream(uncompressed, offset, length))
									meta.BpMetadata.LotObjectList = ProtoFactory.CreateMessage<LotObjectList>(msu);
							}
							offset += length;

							var architecture = new Byte[uncompressed.Length - offset];
							Buffer.BlockCopy(uncompressed, offset, architecture, 0, architecture.Length);
							meta.BpMetadata.Architecture = architecture;
						} else {
							// A decompression failure leaves BpMetadata null, but meta is still
							// returned.
							Console.WriteLine("Can't read file !");
						}
					} else if(ext.Equals(".room", StringComparison.InvariantCultureIgnoreCase)) {
						buff = new Byte[datasize];
						fs.Read(buff, 0, (Int32)datasize);

						if(Snappy.Decompress(buff, 0, (Int32)datasize, out uncompressed)) {
							Int32 offset = 0;
							meta.RoMetadata = new RoomData { Version = BitConverter.ToUInt32(uncompressed, offset) }; offset+= 4;

							Int32 length;
							// Version decides the layout. Above 0x0C, a length-prefixed unlock
							// list comes first, then unk2 and a length. For 0x0B and 0x0C, unk2
							// and a length come first. At 0x0A or below, the length is read below.
							// Example for 0x0D with a first length L: the unlock list spans 8 to
							// 8+L, unk2 sits at 8+L, and the next length at 12+L, leaving offset
							// at 16+L.
							if(meta.RoMetadata.Version > 0x0A) {
								if(meta.RoMetadata.Version > 0x0C) {
									length = BitConverter.ToInt32(uncompressed, offset); offset += 4;
									CheckRange(uncompressed, offset, length);
									using(var msu = new MemoryStream(uncompressed, offset, length)) {
										meta.RoMetadata.BuildBuyUnlockList = ProtoFactory.CreateMessage<ResourceKeyList>(msu);
									}
									offset += length;								
								}

								meta.RoMetadata.unk2 = BitConverter.ToUInt32(uncompressed, offset); offset += 4;
								length = BitConverter.ToInt32(uncompressed, offset); offset += 4;
							} else {
								length = 0;
							}

							// A zero length, whether forced for old versions or read as zero,
							// means the real length comes from the next Int32.
							if(length == 0) {
								length = BitConverter.ToInt32(uncompressed, offset); offset += 4;
							}

							CheckRange(uncompressed, offset, length);
							// The lot object section is parsed only when it starts with 0x12. For
							// version 0x0C or below, the Int32 after it gives the unlock list
							// length.
							if(uncompressed[offset] == 0x12) {
								using(var msu = new MemoryStream(uncompressed, offset, length)) {
									meta.RoMetadata.LotObjectList = ProtoFactory.CreateMessage<LotObjectList>(msu);
								}
								offset += length;

								if(meta.RoMetadata.Version <= 0x0C) {
									length = BitConverter.ToInt32(uncompressed, offset); offset += 4;
								}
							} else {
								offset += length;
								if(meta.RoMetadata.Version <= 0x0C) {
									length = BitConverter.ToInt32(uncompressed, offset); offset += 4;
								}
							}

							if(meta.RoMetadata.Version > 0x0C) {
								// For newer versions, a value of 1 here is followed by a key count
								// and that many 8-byte keys. The count is bounded by the remaining
								// bytes divided by 8 before the array is allocated.
								var numBbItems = BitConverter.ToInt32(uncompressed, offset); offset += 4;

								if(numBbItems == 0x01) {
									var resourceCount = BitConverter.ToInt32(uncompressed, offset); offset += 4;
									if(resourceCount < 0 || resourceCount > (uncompressed.Length - offset) / 8)
										throw new InvalidDataException();
									var bbitemKeys = new UInt64[resourceCount];
									for(Int32 i = 0; i < resourceCount; i++) {
										bbitemKeys[i] = BitConverter.ToUInt64(uncompressed, offset);
										offset += 8;
									}
								}
							} else {
								CheckRange(uncompressed, offset, length);
								using(var msu = new MemoryStream(uncompressed, offset, length)) {
									meta.RoMetadata.BuildBuyUnlockList = ProtoFactory.CreateMessage<ResourceKeyList>(msu);
								}
								offset += length;
							}

							// Callers get a non-null list with a non-null ResourceKeys array even
							// when no unlock list was parsed.
							if(meta.RoMetadata.BuildBuyUnlockList == null) {
								meta.RoMetadata.BuildBuyUnlockList = new ResourceKeyList();
							}
							if(meta.RoMetadata.BuildBuyUnlockList.ResourceKeys == null) {
								meta.RoMetadata.BuildBuyUnlockList.ResourceKeys = new ResourceKey[0];
							}

							// Everything past the parsed sections becomes Architecture, which is
							// empty when offset has reached the end.
							var architecture = new Byte[uncompressed.Length - offset];
							Buffer.BlockCopy(uncompressed, offset, architecture, 0, architecture.Length);
							meta.RoMetadata.Architecture = architecture;
						} else {
							Console.WriteLine("Can't read file !");
						}
					} else if(ext.Equals(".householdbinary", StringComparison.InvariantCultureIgnoreCase)) {
						buff = new Byte[datasize];
						fs.Read(buff, 0, (Int32)datasize);
						meta.HhMetadata = ProtoFactory.CreateMessage<FamilyData>(buff);

						// The trailing bytes are the file length minus the payload and the 8-byte
						// header. Example: a 1000-byte file with a datasize of 900 leaves 92.
						buff = new Byte[fs.Length - datasize - 8];
						fs.Read(buff, 0, buff.Length);
						meta.unknown = buff;
					} else {
						// Any other extension is rejected when the type is nonzero.
						throw new NotSupportedException();
					}
				}

				return meta;
			}
		}
		public static TrayContentFile[] FromTrayItem(TrayItem trayitem) {
			if(trayitem != null) {
				var id = trayitem.Metadata.Id;
				var dirpath = Path.GetDirectoryName(trayitem.FileName);
				// Matches names of the form "0x00000000!0x" followed by the id as 16 lowercase hex
				// digits and an extension.
				var pattern = "0x00000000!0x" + id.ToString("x16") + ".*";
				var results = Directory.EnumerateFiles(dirpath, pattern);

				String hh_filename = null, bp_filename = null, ro_filename = null;
				// AllTypes needs three distinct kinds, while any other type needs one. The loop
				// stops once that count is reached, and the first match of each kind wins.
				var results_type = trayitem.Metadata.Type == ExchangeItemTypes.AllTypes ? 3 : 1;
				var results_count = 0;
				foreach(var f in results) {
					// The prefix is 13 characters and the id 16, so the text after 29 characters
					// is the extension including its dot.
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
					if(results_count == results_type) break;
				}

				if(results_count > 0) {
					// Slots are fixed: 0 household, 1 blueprint, 2 room, and a slot stays null
					// when its file was not found. A null item or no matches yields an empty
					// array.
					var arr = new TrayContentFile[3];
					if(hh_filename != null) {
						arr[0] = Open(hh_filename);
					}
					if(bp_filename != null) {
						arr[1] = Open(bp_filename);
					}
					if(ro_filename != null) {
						arr[2] = Open(ro_filename);
					}
					return arr;
				}
			}
			return new TrayContentFile[0];
		}
		static void CheckRange(Byte[] data, Int32 offset, Int32 length) {
			// Comparing length against data.Length - offset avoids the overflow that offset +
			// length could cause.
			if(offset < 0 || length < 0 || offset > data.Length || length > data.Length - offset)
				throw new InvalidDataException();
		}
		#endregion

		#region "output"
		public void Save(String filename) {
			// File.Create truncates an existing file.
			using(var fs = File.Create(filename)) {
				this.Save(fs);
			}
		}
		/// <summary>
		/// Writes the type and 4 zero bytes, then the protobuf, then seeks back to 4 to patch in
		/// the payload length. The stream must be seekable and start empty at position 0. Example:
		/// 8 header bytes plus 120 protobuf bytes give a length of 128, so 120 is written.
		/// </summary>
		public void Save(Stream stream) {
			if(this.Type == 0) {	// Household file
				stream.Write(BitConverter.GetBytes(this.Type), 0, 4);			// header.type
				stream.Write(new Byte[4], 0, 4);	// header.compression

				ProtoFactory.CreateStream(this.HhMetadata, stream);

				stream.Seek(4, SeekOrigin.Begin);
				stream.Write(BitConverter.GetBytes((UInt32)(stream.Length - 8)), 0, 4);
			} else {
				throw new NotSupportedException();
			}
		}
		#endregion
	}
}
