/*
 * Checks the codec end to end through files in a temporary folder: round trips, a wrong offset,
 * truncated input, quick mode, ten-bit unpacking and cancelling from the form. Most tests seed the
 * drums with Drums, encrypt with Encrypt, delete the plain file, then decrypt and check errorCode
 * and whether output exists.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static ZeroEncrypter4.Tests.Helpers;

namespace ZeroEncrypter4.Tests
{
	public class CodecTests
	{
		[Fact]
		public void RoundTripRestoresFilesOfEverySize () {
			using (TempFolder folder = new TempFolder()) {
				string saved = Directory.CreateDirectory(Path.Combine(folder.Path, "saved")).FullName;
				foreach (int n in new[] { 1000, 1003 }) {
					byte[] plain = Bytes(n);
					codec engine = Drums(new codec(), "ABCDEFGHIJ");
					engine.savePath = saved;
					string ze4 = Encrypt(engine, folder.File("plain" + n + ".bin", plain));

					Assert.Equal(Path.Combine(saved, "plain" + n + ".bin.ze4"), ze4);
					// The output is 19 bytes plus five bytes for every four input bytes, rounded
					// up: n=1003 gives 19 + 251*5 = 1274.
					Assert.Equal(19 + ((n + 3) / 4) * 5, new FileInfo(ze4).Length);
					Assert.Equal(100, engine.progress);

					File.Delete(Path.Combine(folder.Path, "plain" + n + ".bin"));
					// With savePath empty, the decrypted file is expected beside the .ze4, which
					// sits in saved.
					engine.savePath = "";
					Decrypt(engine, ze4);
					Assert.Equal(0, engine.errorCode);
					Assert.Equal(plain, File.ReadAllBytes(Path.Combine(saved, "plain" + n + ".bin")));
				}
			}
		}

		[Fact]
		public void AnotherOffsetFailsWithCode4AndLeavesNoOutput () {
			using (TempFolder folder = new TempFolder()) {
				codec engine = Drums(new codec(), "ABCDEFGHIJ");
				string ze4 = Encrypt(engine, folder.File("a.txt", Bytes(500)));
				File.Delete(Path.Combine(folder.Path, "a.txt"));

				// The offset differs only in its last character, and decryption must still reject
				// it.
				Decrypt(Offset(engine, "ABCDEFGHIK"), ze4);

				Assert.Equal(4, engine.errorCode);
				Assert.False(File.Exists(Path.Combine(folder.Path, "a.txt")));
			}
		}

		[Fact]
		public void TruncatedFilesFailWithCode3 () {
			using (TempFolder folder = new TempFolder()) {
				codec engine = Drums(new codec(), "ABCDEFGHIJ");
				byte[] whole = File.ReadAllBytes(Encrypt(engine, folder.File("a.txt", Bytes(100))));
				File.Delete(Path.Combine(folder.Path, "a.txt"));

				// A file one byte short and a ten-byte stub must both fail.
				foreach (int length in new[] { whole.Length - 1, 10 }) {
					// Cleared so the second length cannot pass on the code left by the first.
					engine.errorCode = 0;
					Decrypt(engine, folder.File("a.txt.ze4", whole.Take(length).ToArray()));
					Assert.Equal(3, engine.errorCode);
					Assert.False(File.Exists(Path.Combine(folder.Path, "a.txt")));
				}
			}
		}

		[Fact]
		public void QuickModeFileDecodesWithItsStoredOffset () {
			using (TempFolder folder = new TempFolder()) {
				byte[] plain = Bytes(77);
				codec engine = Drums(new codec(), "ABCDEFGHIJ");
				engine.quickMode = true;
				string ze4 = Encrypt(engine, folder.File("q.bin", plain));
				File.Delete(Path.Combine(folder.Path, "q.bin"));

				// A different offset still decodes, because a quick-mode file carries its own
				// offset.
				Decrypt(Offset(engine, "ZYXWVUTSRQ"), ze4);

				Assert.Equal(0, engine.errorCode);
				Assert.True(engine.quickDecode);
				Assert.Equal(plain, File.ReadAllBytes(Path.Combine(folder.Path, "q.bin")));
			}
		}

		[Fact]
		public void DecrunchUnpacksTenBitValuesHighestBitFirst () {
			short[] values = new codec().decrunch(new byte[] { 0xFF, 0x00, 0xAA, 0x55, 0x0F, 0x77 });
			// Six bytes hold four ten-bit values: FF then 00 gives 1111111100 = 0x3FC, and the six
			// zero bits left plus 1010 from AA give 0x00A.
			Assert.Equal(new short[] { 0x3FC, 0x00A, 0x295, 0x10F }, values);
		}

		[Fact]
		public void CancelHaltsARunningEncryptionAndDeletesItsOutput () {
			using (TempFolder folder = new TempFolder())
			using (MainForm form = new MainForm()) {
				codec engine = Drums(Get<codec>(form, "encod"), "ABCDEFGHIJ");
				// The 32 MiB of zeros keep enc busy long enough to cancel it mid-run.
				engine.targetFile = folder.File("big.bin", new byte[32 << 20]);
				engine.fileSize = 32 << 20;
				Thread worker = new Thread(new ThreadStart(engine.enc));
				Set(form, "eThread", worker);
				worker.Start();
				// Waiting for some progress makes sure the cancel arrives during the run, not
				// before it.
				while (engine.progress < 1) {
					Thread.Sleep(10);
				}

				Assert.True(worker.IsAlive);
				Call(form, "btnCancelClick", null, null);

				Assert.EndsWith("Operation halted!", Log(form));
				Assert.False(File.Exists(engine.optFile));
			}
		}
	}
}
