/*
 * Drives the main window through its private controls and fields by name, with each test inside a
 * TempFolder so that the config file written on first start goes to that folder. Each test builds
 * a form, clicks controls, and then checks labels, button states, text boxes and the log text.
 * Some tests open a second MainForm in the same folder to confirm that values applied in the
 * options panel are read back on the next start.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ZeroEncrypter4.Tests.Helpers;

namespace ZeroEncrypter4.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void FirstStartWritesDefaultConfigAndStaysLocked () {
			using (TempFolder folder = new TempFolder())
			using (MainForm form = new MainForm()) {
				// The test pins the exact byte length of the default ze4.cfg, so any change to the
				// default config layout breaks it.
				Assert.Equal(783, new FileInfo(Path.Combine(folder.Path, "ze4.cfg")).Length);
				Assert.Equal("Licence: None", Get<Label>(form, "dispLic").Text);
				// With no licence loaded, encoding and decoding stay disabled.
				Assert.False(Get<Button>(form, "btnEncode").Enabled);
				Assert.False(Get<Button>(form, "btnDecode").Enabled);
			}
		}

		[Fact]
		public void ApplySavesSystemAndOffsetForTheNextStart () {
			using (new TempFolder()) {
				string system, offset;
				using (MainForm form = Shown()) {
					Click(form, "btnOptions");
					Click(form, "btnSysRan");
					Click(form, "btnOffRan");
					Get<CheckBox>(form, "chkSystem").Checked = true;
					Get<CheckBox>(form, "chkOffset").Checked = true;
					// The random values are read before applying, so they can be compared with
					// what the second form loads.
					system = Get<TextBox>(form, "txtSystem").Text;
					offset = Get<TextBox>(form, "txtOffset").Text;
					Click(form, "btnSConfig");

					Assert.EndsWith("Config changes saved!", Log(form));
					Assert.False(Get<Panel>(form, "pnlOptions").Visible);
				}
				using (MainForm form = new MainForm()) {
					Assert.Matches("^[0-9A-F]{8}$", system);
					Assert.Equal(system, Get<TextBox>(form, "txtSystem").Text);
					Assert.Equal(10, offset.Length);
					Assert.Equal(offset, Get<TextBox>(form, "txtOffset").Text);
				}
			}
		}

		[Fact]
		public void SaveFolderNamedInAnotherScriptIsKeptForTheNextStart () {
			using (TempFolder folder = new TempFolder()) {
				string target = Directory.CreateDirectory(Path.Combine(folder.Path, "Папка")).FullName;
				using (MainForm form = Shown()) {
					// The save path is set straight on the codec field rather than through the
					// options panel, and applying must still persist it.
					Get<codec>(form, "encod").savePath = target;
					Click(form, "btnOptions");
					Click(form, "btnOffRan");
					Click(form, "btnSConfig");
				}
				using (MainForm form = new MainForm()) {
					Assert.Equal(target, Get<TextBox>(form, "saveToText").Text);
				}
			}
		}

		[Fact]
		public void CancelBringsBackTheSavedValues () {
			using (new TempFolder())
			using (MainForm form = Shown()) {
				Click(form, "btnOptions");
				Get<TextBox>(form, "txtSystem").Text = "ABCDEF01";
				Click(form, "btnOff65");
				Click(form, "btnRConfig");

				// Cancel restores the saved values, discarding both the typed system value and the
				// offset button press.
				Assert.Equal("00000000", Get<TextBox>(form, "txtSystem").Text);
				Assert.Equal("", Get<TextBox>(form, "txtOffset").Text);
				Assert.EndsWith("Config changes abandoned.", Log(form));
			}
		}

		[Fact]
		public void OffsetStopsAtTenAndSystemKeepsUpperCaseHex () {
			using (new TempFolder())
			using (MainForm form = Shown()) {
				Click(form, "btnOptions");
				Get<TextBox>(form, "txtSystem").Text = "a1z";
				// Twelve presses leave only ten characters, so the offset stops growing at ten.
				for (int t = 0; t < 12; t ++) {
					Click(form, "btnOff65");
				}

				// "a1z" becomes "A1": lower case is raised and the non-hex 'z' is dropped. Apply
				// stays disabled until there are eight digits.
				Assert.Equal("A1", Get<TextBox>(form, "txtSystem").Text);
				Assert.Equal("AAAAAAAAAA", Get<TextBox>(form, "txtOffset").Text);
				Assert.False(Get<Button>(form, "btnSConfig").Enabled);
				Get<TextBox>(form, "txtSystem").Text = "A1B2C3D4";
				Assert.True(Get<Button>(form, "btnSConfig").Enabled);
			}
		}

		[Fact]
		public void LogKeepsTheNewest24Lines () {
			using (new TempFolder())
			using (MainForm form = new MainForm()) {
				Call(form, "console", "one");
				// The first line must not start with a doubled carriage return.
				Assert.DoesNotContain("\r\r", Log(form));

				for (int t = 0; t < 30; t ++) {
					Call(form, "console", "line " + t);
				}

				string[] lines = Log(form).Split('\n');
				Assert.Equal(24, lines.Length);
				Assert.Equal("line 6\r", lines[0]);
				Assert.Equal("line 29", lines[23]);
			}
		}

		[Fact]
		public void CloseClosesTheWindow () {
			using (new TempFolder())
			using (MainForm form = Shown()) {
				Click(form, "btnClose");
				Assert.True(form.IsDisposed);
			}
		}

		[Fact]
		public void ApplyRejectsALoadedFileThatIsNoLicence () {
			using (TempFolder folder = new TempFolder())
			using (MainForm form = Shown()) {
				// Setting these fields acts as if a licence file had been picked, so a blank
				// 0x500-byte file must be rejected on apply.
				folder.File("bad.rot", new byte[0x500]);
				Set(form, "licenseChanged", true);
				Set(form, "newDrumPath", folder.Path);
				Set(form, "newDrumFile", "bad.rot");
				Click(form, "btnOptions");
				Click(form, "btnOffRan");
				Click(form, "btnSConfig");

				Assert.Contains("Licence file not valid!", Log(form));
				Assert.False(Get<Button>(form, "btnEncode").Enabled);
			}
		}
	}
}
