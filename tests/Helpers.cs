/*
 * Gives the codec tests a private working folder and reflection access to MainForm's private
 * fields and handlers. Drums and Offset give a codec seeded permutations and a fixed System, so
 * every run gets the same drum wiring. Encrypt and Decrypt point the codec at a file, set its size
 * field from disk and run enc or dec on the calling thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZeroEncrypter4;

// MainForm reads and writes ze4.cfg in the working folder, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZeroEncrypter4.Tests
{
	/// <summary>
	/// A new empty working folder for one test, removed afterwards.
	/// </summary>
	sealed class TempFolder : IDisposable
	{
		/// <summary>
		/// A random name under the temp path keeps the folders of successive tests apart.
		/// </summary>
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
		/// <summary>
		/// Captured before the constructor changes it, so Dispose can switch back before deleting
		/// the folder.
		/// </summary>
		private readonly string previous = Environment.CurrentDirectory;

		public TempFolder () {
			Directory.CreateDirectory(Path);
			Environment.CurrentDirectory = Path;
		}

		public string File (string name, byte[] data) {
			string file = System.IO.Path.Combine(Path, name);
			System.IO.File.WriteAllBytes(file, data);
			return file;
		}

		public void Dispose () {
			Environment.CurrentDirectory = previous;
			Directory.Delete(Path, true);
		}
	}

	static class Helpers
	{
		/// <summary>
		/// Private instance members only: GetField then misses static fields, and a missing name
		/// yields null and throws on use.
		/// </summary>
		private const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Get<T> (object owner, string name) {
			return (T)owner.GetType().GetField(name, hidden).GetValue(owner);
		}

		public static void Set (object owner, string name, object value) {
			owner.GetType().GetField(name, hidden).SetValue(owner, value);
		}

		public static void Call (object owner, string name, params object[] args) {
			owner.GetType().GetMethod(name, hidden).Invoke(owner, args);
		}

		public static string Log (MainForm form) {
			return Get<TextBox>(form, "txtConsole").Text;
		}

		/// <summary>
		/// DoEvents lets the messages posted by the click run before the caller inspects the form.
		/// </summary>
		public static void Click (MainForm form, string button) {
			Get<Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		public static MainForm Shown () {
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Fills the drums as readDrum does after a valid licence: each drum a permutation of
		/// 0..maxLen-1 and its inverse. Then sets a System and an Offset as Apply does.
		/// </summary>
		public static codec Drums (codec engine, string offset) {
			// The fixed seed gives the same wiring on every run, so results repeat.
			Random random = new Random(16);
			for (int d = 0; d < 16; d ++) {
				// Ordering by random keys shuffles 0..maxLen-1 into a permutation.
				short[] wiring = Enumerable.Range(0, codec.maxLen).Select(p => (short)p).OrderBy(p => random.Next()).ToArray();
				for (int p = 0; p < codec.maxLen; p ++) {
					engine.rotorS[d, p] = wiring[p];
					// rotorR is the inverse wiring: if rotorS[d,5] is 9, then rotorR[d,9] is 5.
					engine.rotorR[d, wiring[p]] = (short)p;
				}
			}
			return Offset(engine, offset);
		}

		public static codec Offset (codec engine, string offset) {
			engine.sysString = "1F2E3D4C";
			engine.offString = offset;
			// The conversion comes first so resetRotors starts from the System and Offset just
			// set.
			engine.sysStringToBytes();
			engine.resetRotors();
			return engine;
		}

		public static string Encrypt (codec engine, string file) {
			engine.targetFile = file;
			// enc reads the input length from fileSize, which is taken here from the file on disk.
			engine.fileSize = new FileInfo(file).Length;
			engine.enc();
			return engine.optFile;
		}

		public static void Decrypt (codec engine, string file) {
			engine.targetFile = file;
			// Decryption takes its length from decSize rather than fileSize.
			engine.decSize = new FileInfo(file).Length;
			engine.dec();
		}

		public static byte[] Bytes (int length) {
			byte[] data = new byte[length];
			// Seeded by the length, so a given size always yields the same bytes.
			new Random(length).NextBytes(data);
			return data;
		}
	}
}
