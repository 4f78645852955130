using System;
using System.IO;

namespace ZeroEncrypter4
{
	/// <summary>
	/// The rotor engine: 16 drums of 1024 positions turn each byte into a 10-bit symbol and back.
	/// </summary>
	public class codec
	{
		public const int maxLen = 0x400;
		private const int drums = 0x10;
		private const int headerLen = 19;

		public short[,] rotorS = new short[drums, maxLen];
		public short[,] rotorR = new short[drums, maxLen];
		public byte[] sysBytes = new byte[4];
		public byte[] offBytes = new byte[10];
		public string sysString = "";
		public string offString = "";
		public string hexChars = "0123456789ABCDEF";
		public string passChars = makePassChars();
		public string savePath = "";
		public string targetFile = "";
		public string optFile = "";
		public string optMsg = "";
		public long fileSize = 0;
		public long decSize = 0;
		public int progress = 0;
		public int errorCode = 0;
		public bool quickMode = false;
		public bool quickDecode = false;

		private int[] pos = new int[drums];
		private Random random = new Random();

		#region Settings

		/// <summary>
		/// One character per Offset byte: printable codes stand for themselves, the others are
		/// moved up by 0x100 so that every button and field shows something.
		/// </summary>
		private static string makePassChars () {

			char[] chars = new char[0x100];

			for (int t = 0; t < 0x100; t ++) {
				bool printable = (t > 0x20 && t < 0x7F) || (t > 0xA0 && t != 0xAD);
				chars[t] = (char)(printable ? t : 0x100 + t);
			}

			return new string(chars);

		}

		public void sysStringToBytes () {

			for (int t = 0; t < 4; t ++) {
				sysBytes[t] = Convert.ToByte(sysString.Substring(t * 2, 2), 16);
			}

			for (int t = 0; t < offString.Length; t ++) {
				offBytes[t] = (byte)passChars.IndexOf(offString[t]);
			}

		}

		public void resetRotors () {

			for (int d = 0; d < drums; d ++) {
				pos[d] = (offBytes[d % 10] * 4 + sysBytes[d % 4]) % maxLen;
			}

		}

		public int rnd (int max) {
			return random.Next(max);
		}

		#endregion

		#region Cipher

		public void enc () {

			int err = 0;
			bool written = false;
			short[] group = new short[4];

			progress = 0;
			resetRotors();
			optFile = outFile(Path.GetFileName(targetFile) + ".ze4");

			try {
				using (BinaryReader reader = new BinaryReader(File.Open(targetFile, FileMode.Open, FileAccess.Read)))
				using (BinaryWriter writer = new BinaryWriter(File.Open(optFile, FileMode.Create))) {

					written = true;
					writer.Write((byte)(quickMode ? 1 : 0));
					for (int t = 0; t < 10; t ++) {
						writer.Write(quickMode ? offBytes[t] : (byte)rnd(0x100));
					}
					writer.Write(fileSize);

					// The last group is filled up with random bytes, which dec drops again.
					for (long done = 0; done < fileSize; done += 4) {
						for (int t = 0; t < 4; t ++) {
							group[t] = turn(done + t < fileSize ? reader.ReadByte() : rnd(0x100));
						}
						writer.Write(crunch(group));
						progress = (int)Math.Min(99, done * 100 / fileSize);
					}

				}
			} catch (IOException) {
				err = 1;
			} catch (UnauthorizedAccessException) {
				err = 1;
			}

			finish(err, written);

		}

		public void dec () {

			int err = 0;
			bool written = false;
			string name = Path.GetFileName(targetFile);

			progress = 0;
			optFile = outFile(name.EndsWith(".ze4") ? name.Substring(0, name.Length - 4) : name);

			try {
				using (BinaryReader reader = new BinaryReader(File.Open(targetFile, FileMode.Open, FileAccess.Read))) {

					bool quick = decSize >= headerLen && reader.ReadByte() != 0;
					byte[] stored = reader.ReadBytes(10);
					long size = decSize >= headerLen ? reader.ReadInt64() : -1;

					if (size < 0 || decSize - headerLen != ((size + 3) / 4) * 5) {
						err = 3;
					} else {

						if (quick) {
							stored.CopyTo(offBytes, 0);
							quickDecode = true;
							optMsg = "Quick Mode file: the Offset stored in the file is used.";
						} else {
							optMsg = "The current System and Offset are used.";
						}
						resetRotors();

						using (BinaryWriter writer = new BinaryWriter(File.Open(optFile, FileMode.Create))) {
							written = true;
							for (long done = 0; done < size && err == 0; done += 4) {
								short[] group = decrunch(reader.ReadBytes(5));
								for (int t = 0; t < 4 && done + t < size && err == 0; t ++) {
									int x = turnBack(group[t]);
									// Only another licence, System or Offset gives a symbol over 255.
									if (x > 0xFF) {
										err = 4;
									} else {
										writer.Write((byte)x);
									}
								}
								progress = (int)Math.Min(99, done * 100 / size);
							}
						}

					}

				}
			} catch (IOException) {
				err = 1;
			} catch (UnauthorizedAccessException) {
				err = 1;
			}

			finish(err, written);

		}

		/// <summary>
		/// Ends a run. errorCode is set last, once a failed run's output is gone, because progress
		/// stops the worker as soon as it sees an error.
		/// </summary>
		private void finish (int err, bool written) {

			if (err != 0 && written) {
				File.Delete(optFile);
			}

			if (err == 0) {
				progress = 100;
			}

			errorCode = err;

		}

		private string outFile (string name) {
			return Path.Combine(savePath != "" ? savePath : Path.GetDirectoryName(targetFile), name);
		}

		/// <summary>
		/// Sends one byte through the drums from first to last, then steps them.
		/// </summary>
		private short turn (int x) {

			for (int d = 0; d < drums; d ++) {
				x = rotorS[d, (x + pos[d]) % maxLen];
			}

			step();
			return (short)x;

		}

		/// <summary>
		/// Sends one symbol back through the drums from last to first, then steps them.
		/// </summary>
		private int turnBack (int x) {

			for (int d = drums - 1; d >= 0; d --) {
				x = (rotorR[d, x] - pos[d] + maxLen) % maxLen;
			}

			step();
			return x;

		}

		/// <summary>
		/// Drum 0 moves on by one position; each drum that comes round to 0 moves the next one on.
		/// </summary>
		private void step () {

			for (int d = 0; d < drums; d ++) {
				pos[d] = (pos[d] + 1) % maxLen;
				if (pos[d] != 0) {
					break;
				}
			}

		}

		#endregion

		#region Packing

		/// <summary>
		/// Packs 4 symbols of 10 bits into 5 bytes, highest bit first.
		/// </summary>
		private byte[] crunch (short[] group) {

			long bits = 0;
			byte[] data = new byte[5];

			for (int t = 0; t < 4; t ++) {
				bits = (bits << 10) | (long)group[t];
			}

			for (int t = 4; t >= 0; t --) {
				data[t] = (byte)bits;
				bits >>= 8;
			}

			return data;

		}

		/// <summary>
		/// Unpacks every 5 bytes into 4 symbols of 10 bits, the reverse of crunch.
		/// </summary>
		public short[] decrunch (byte[] data) {

			short[] values = new short[data.Length / 5 * 4];

			for (int g = 0; g < data.Length / 5; g ++) {
				long bits = 0;
				for (int t = 0; t < 5; t ++) {
					bits = (bits << 8) | data[g * 5 + t];
				}
				for (int t = 3; t >= 0; t --) {
					values[g * 4 + t] = (short)(bits & 0x3FF);
					bits >>= 10;
				}
			}

			return values;

		}

		#endregion

	}
}
