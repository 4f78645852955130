/*
 * Event handlers for the main form: a scrolling log box, an options panel that edits and saves a
 * system string and an offset, file encryption and decryption on a worker thread, cancellation,
 * choice of output folder and license file, a quick-mode toggle, and a grid of buttons that type
 * offset characters. The handlers share the encod object, which holds the settings, the target
 * file, and the progress and error values the worker reports. The encrypt and decrypt handlers
 * fill encod, disable the controls, subscribe progress to progressTimer, and start the timer and
 * then the thread. The progress handler or btnCancelClick ends the run by stopping the thread,
 * unsubscribing, and restoring the controls.
 */
using System;
using System.IO;
using System.Timers;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZeroEncrypter4
{
	public partial class MainForm : Form
	{
		#region CustomDisplay

		/// <summary>
		/// Appends msg as the newest line of txtConsole and keeps only the last 24 lines. The whole
		/// text is split and rebuilt on each call, so the box always ends up with "\r\n" line
		/// breaks whatever breaks it held before.
		/// </summary>
		private void console (string msg) {

			string tmpStr = txtConsole.Text;
			// Splitting on '\n' alone leaves a trailing '\r' on each line that came from a "\r\n"
			// pair. The loop below strips it so the join does not produce doubled carriage
			// returns.
			List<string> tmpLst = new List<string>(tmpStr.Split('\n'));

			for (byte t = 0; t < tmpLst.Count; t ++) {
				if (tmpLst[t].IndexOf('\r') >= 0) {
					// Drops the last character of any line that contains a '\r'. This assumes the
					// '\r' sits at the end, as it does after a split on "\r\n" text.
					tmpLst[t] = tmpLst[t].Substring(0, tmpLst[t].Length - 1);
				}
			}

			tmpLst.Add(msg);

			while (tmpLst.Count > 24) {
				tmpLst.RemoveRange(0, 1);
			}

			tmpStr = string.Join("\r\n", tmpLst.ToArray());
			txtConsole.Text = tmpStr;

		}

		#endregion

		#region Configuration

		/// <summary>
		/// Only shows the panel. The values in it are applied by btnSConfigClick or reverted by
		/// btnRConfigClick.
		/// </summary>
		private void btnOptionsClick (object sender, EventArgs e) {
			pnlOptions.Visible = true;
		}

		/// <summary>
		/// Applies the panel values only when the system text has exactly 8 characters and the
		/// offset has exactly 10. Otherwise the click does nothing and the panel stays open. The
		/// text-changed handlers also keep this button disabled until both lengths are reached.
		/// </summary>
		private void btnSConfigClick (object sender, EventArgs e) {

			if (txtSystem.Text.Length == 8 && txtOffset.Text.Length == 10) {
				// The two strings are assigned before sysStringToBytes and resetRotors run, and
				// saveConfig comes after them, so the saved configuration matches what the encoder
				// was just given.
				encod.sysString = txtSystem.Text;
				encod.offString = txtOffset.Text;
				encod.sysStringToBytes();
				encod.resetRotors();
				saveConfig();
				pnlOptions.Visible = false;
			}

		}

		/// <summary>
		/// Discards panel edits by reloading the stored configuration through readConfig, then
		/// hides the panel.
		/// </summary>
		private void btnRConfigClick (object sender, EventArgs e) {
			readConfig();
			pnlOptions.Visible = false;
			console("Config changes abandoned.");
		}

		#endregion

		#region CryptEvents

		/// <summary>
		/// Appends passChars[ipt] to the offset box, but only while it holds fewer than 10
		/// characters. This caps the offset at the length btnSConfigClick requires.
		/// </summary>
		private void appendOffset (byte ipt) {

			int offsetLength = txtOffset.Text.Length;

			if (offsetLength < 10) {
				txtOffset.Text += encod.passChars[ipt];
			}

		}

		/// <summary>
		/// Starts encryption of a user-chosen file on a new worker thread running encod.enc.
		/// Progress is reported through the timer-driven progress handler with pMode 0.
		/// </summary>
		private void btnEncodeClick (object sender, EventArgs e) {

			long fsize = 0;
			OpenFileDialog ofd = new OpenFileDialog();

			ofd.Title = "Select a file to encrypt...";
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK) {

				// Clears any error code left from an earlier run. Otherwise the first timer tick
				// would see it and end the new run at once.
				encod.errorCode = 0;
				FileInfo thisFile = new FileInfo(ofd.FileName);
				fsize = thisFile.Length;

				// Accepts sizes from 1 byte up to 2147483647 bytes. A file of exactly 2147483648
				// bytes (2 GiB) or more is refused, and so is an empty file.
				if (fsize > 0 && fsize < 2147483648) {

					encod.targetFile = ofd.FileName;
					encod.fileSize = fsize;
					// The thread is created here but not started until after the timer, so the
					// first tick finds counters that are already reset.
					eThread = new Thread(new ThreadStart(encod.enc));

					// Every control that could start another run or change settings is disabled
					// while the worker runs. Cancel is the only one enabled. progress and
					// btnCancelClick restore the same set.
					btnEncode.Enabled = false;
					btnDecode.Enabled = false;
					btnCancel.Enabled = true;
					btnOptions.Enabled = false;
					btnSaveTo.Enabled = false;
					btnQuick.Enabled = false;
					btnClose.Enabled = false;

					progressTimer.AutoReset = true;
					// Resetting both counters makes the first tick show an elapsed value of 1 and
					// restarts the remaining-time estimate.
					timeElapsed = 0;
					timeRemaining = 0;

					// progress is added here and removed when the run ends. If it were not
					// removed, each later run would add another copy, and every tick would count
					// elapsed time more than once.
					progressTimer.Elapsed += new ElapsedEventHandler(progress);
					// pMode picks the completion message in progress: 0 means encryption and 1
					// means decryption.
					pMode = 0;
					console("Encrypting " + encod.targetFile);

					// The timer starts before the worker, so ticks are already running by the time
					// progress can move.
					progressTimer.Start();
					eThread.Start();

				} else {

					// Only zero and oversized files reach this branch. The size check above allows
					// no other case.
					if (fsize == 0) {
						console("I'm sorry, but this file is empty. Please select a file which contains data.");
					} else {
						console("I'm sorry, but this file is larger than 2GB. Please select a smaller file.");
					}

				}

			}

		}

		/// <summary>
		/// Runs on each timer tick. It mirrors encod.progress into the bar, then either finishes
		/// the run (progress above 99 or any non-zero error code) or updates the elapsed and
		/// remaining time text.
		/// </summary>
		private void progress (object sender, ElapsedEventArgs e) {

			float timeVar = 0;
			progressBar.Value = encod.progress;

			if (encod.progress > 99 || encod.errorCode != 0) {

				btnEncode.Enabled = true;
				btnDecode.Enabled = true;
				btnCancel.Enabled = false;
				btnOptions.Enabled = true;
				btnSaveTo.Enabled = true;
				btnQuick.Enabled = true;
				btnClose.Enabled = true;

				// Abort followed by Join makes sure the worker has ended before the run is
				// reported as finished. The controls are already re-enabled at this point.
				eThread.Abort();
				eThread.Join();

				// Codes 3 and 4 get specific decode messages, and any other positive code gets the
				// general message. The numeric code is logged afterwards in every error case.
				if (encod.errorCode > 0) {

					switch (encod.errorCode) {
						case 3:
							console("Unable to decode file. The payload data size does not match the file size value stored in the file header.");
							break;
						case 4:
							console("Unable to decode file. Please make sure the license file, System setting and Offset are the same as those used to encrypt the file.");
							break;
						default:
							console("An unexpected error has occurred. Please contact the programmer of Zero Encrypter at developer@mail.example for information.");
							break;
					}

					console("Error Code = " + Convert.ToString(encod.errorCode));

				} else {

					switch (pMode) {
						case 0:
							console("Encryption process completed!");
							break;
						case 1:
							console("Decryption process completed!");
							// After a decryption with quickDecode set, the saved configuration is
							// reloaded into the form and encoder.
							if (encod.quickDecode) {
								readConfig();
							}
							break;
					}

				}

				// Removing a new delegate works because delegates compare equal when they share
				// target and method. This unsubscribes the one added at start, so the next run
				// begins with a single handler.
				progressTimer.Elapsed -= new ElapsedEventHandler(progress);
				progressTimer.Stop();
				// Remaining time is shown as 0 once the run has stopped. timeElapsed counts timer
				// ticks, not measured time.
				txtProgress.Text = "Time Elapsed: " + Convert.ToString(timeElapsed) + "s | Time Remaining: 0s";

			} else {

				timeElapsed ++;
				txtProgress.Text = "Time Elapsed: " + Convert.ToString(timeElapsed) + "s | Time Remaining: ";

				// At progress 0 the division above would be by zero, so the text shows
				// "Calculating..." instead of a number.
				if (encod.progress == 0) {
					txtProgress.Text += "Calculating...";
				} else {
					// Estimates seconds per percent from the ticks so far, then multiplies by the
					// percent left. For example, 20 ticks at progress 25 gives 0.8 per percent and
					// (100 - 25) * 0.8 = 60.
					timeVar = (1f * timeElapsed) / encod.progress;
					timeRemaining = Convert.ToUInt32((100 - encod.progress) * timeVar);
					txtProgress.Text += Convert.ToString(timeRemaining) + "s";
				}

				switch (pMode) {
					case 1:
						// During decryption, optMsg is logged once, on the first tick only,
						// because timeElapsed equals 1 only then.
						if (timeElapsed == 1) {
							console(encod.optMsg);
						}
						break;
				}

			}

		}

		/// <summary>
		/// Starts decryption on a worker thread running encod.dec. It follows the same sequence as
		/// encryption, but with no size check, decSize instead of fileSize, and pMode 1.
		/// </summary>
		private void btnDecodeClick (object sender, EventArgs e) {

			long fsize = 0;
			OpenFileDialog ofd = new OpenFileDialog();

			ofd.Title = "Select a file to decrypt...";
			// The filter restricts the dialog to the program's encrypted data file extension.
			ofd.Filter = "Zero Encrypter Data Files (*.ze4)|*.ze4";
			ofd.RestoreDirectory = true;

			if (ofd.ShowDialog() == DialogResult.OK) {

				encod.errorCode = 0;
				FileInfo thisFile = new FileInfo(ofd.FileName);
				fsize = thisFile.Length;
				encod.targetFile = ofd.FileName;
				// optMsg is cleared so that the first-tick log line in progress shows only what
				// this decryption run sets.
				encod.optMsg = "";
				encod.decSize = fsize;
				eThread = new Thread(new ThreadStart(encod.dec));

				btnEncode.Enabled = false;
				btnDecode.Enabled = false;
				btnCancel.Enabled = true;
				btnOptions.Enabled = false;
				btnSaveTo.Enabled = false;
				btnQuick.Enabled = false;
				btnClose.Enabled = false;

				progressTimer.AutoReset = true;
				timeElapsed = 0;
				timeRemaining = 0;

				progressTimer.Elapsed += new ElapsedEventHandler(progress);
				pMode = 1;
				console("Decrypting " + encod.targetFile);

				progressTimer.Start();
				eThread.Start();

			}

		}

		#endregion

		/// <summary>
		/// The dialog result is not checked. A cancelled dialog leaves SelectedPath at its starting
		/// empty value, so the empty check is what stops the save.
		/// </summary>
		private void btnSaveToClick (object sender, EventArgs e) {

			FolderBrowserDialog fbdlg = new FolderBrowserDialog();
			fbdlg.ShowDialog();

			if (fbdlg.SelectedPath != "") {
				saveToText.Text = fbdlg.SelectedPath;
				// The chosen folder goes into the text box, into encod.savePath, and into the
				// saved configuration at once, so all three stay in step.
				encod.savePath = fbdlg.SelectedPath;
				saveConfig();
			}

		}

		private void btnCloseClick (object sender, EventArgs e) {
			Close();
		}

		#region OptsPanelOptions

		/// <summary>
		/// Records a newly chosen license file as a folder part and a file name part in newDrumPath
		/// and newDrumFile, and flags the change through licenseChanged. The options panel code
		/// uses these values; it is not applied here.
		/// </summary>
		private void btnLicenceClick (object sender, EventArgs e) {

			int fnIndex = 0;
			OpenFileDialog licenDia = new OpenFileDialog();

			licenDia.Title = "Select a *.rot file...";
			licenDia.Filter = "Zero Encrypter License Files (*.rot)|*.rot";
			licenDia.RestoreDirectory = true;

			if (licenDia.ShowDialog() == DialogResult.OK) {

				licenseChanged = true;
				// Splits at the last directory separator into folder and file name. For example,
				// "/home/user/keys/main.rot" gives "/home/user/keys" and "main.rot".
				fnIndex = licenDia.FileName.LastIndexOf(Path.DirectorySeparatorChar);
				txtLicense.Text = licenDia.FileName;
				// Putting the caret at the end scrolls a long path so that the file name is
				// visible in the box.
				txtLicense.SelectionStart = txtLicense.Text.Length;
				// OpenFileDialog returns a full path, so fnIndex points at a real separator and
				// both substrings are well formed.
				newDrumPath = licenDia.FileName.Substring(0, fnIndex);
				newDrumFile = licenDia.FileName.Substring(fnIndex + 1);

			}

		}

		/// <summary>
		/// Builds a 10-character random offset from passChars at indices returned by
		/// encod.rnd(256). Assigning the text raises TextChanged, so txtOffChanged filters the
		/// result and updates btnSConfig.
		/// </summary>
		private void btnOffRanClick (object sender, EventArgs e) {

			int t = 0;
			string tmpStr = "";

			for (t = 0; t < 10; t ++) {
				tmpStr += encod.passChars[encod.rnd(256)];
			}

			txtOffset.Text = tmpStr;

		}

		/// <summary>
		/// Builds an 8-character random system string, one hexChars entry per character, using
		/// indices from encod.rnd(16).
		/// </summary>
		private void btnSysRanClick (object sender, EventArgs e) {

			int t;
			string tmpStr = "";

			for (t = 0; t < 8; t ++) {
				tmpStr += encod.hexChars[encod.rnd(16)];
			}

			txtSystem.Text = tmpStr;

		}

		/// <summary>
		/// Filters the system box to hexChars, converting it to upper case first. btnSConfig is
		/// enabled only when both boxes are at full length. Both boxes are checked here because
		/// either one can leave the other incomplete.
		/// </summary>
		private void txtSystemChanged (object sender, EventArgs e) {

			txtLimit(txtSystem, encod.hexChars, true);

			if (txtSystem.Text.Length < 8 || txtOffset.Text.Length < 10) {
				btnSConfig.Enabled = false;
			} else {
				btnSConfig.Enabled = true;
			}

		}

		/// <summary>
		/// Does the same for the offset box, but keeps case, since the offset characters come from
		/// passChars as they are.
		/// </summary>
		private void txtOffChanged (object sender, EventArgs e) {

			txtLimit(txtOffset, encod.passChars, false);

			if (txtSystem.Text.Length < 8 || txtOffset.Text.Length < 10) {
				btnSConfig.Enabled = false;
			} else {
				btnSConfig.Enabled = true;
			}

		}

		/// <summary>
		/// Removes every character of txtBox that does not appear in limit, upper-casing the text
		/// first when upper is true. It does not shorten text that is too long.
		/// </summary>
		private void txtLimit (TextBox txtBox, string limit, bool upper) {

			string txtStr = txtBox.Text;

			int t = 0;
			int strLen = txtStr.Length;

			if (upper) {
				txtStr = txtStr.ToUpper();
			}

			// The scan runs from the end toward the start, so removing the character at t never
			// shifts a character that has not been checked yet. For example, with limit "AB", the
			// text "AcB" keeps 'B', removes 'c' to give "AB", then keeps 'A'.
			t = strLen - 1;

			while(t > -1) {

				if (limit.IndexOf(txtStr[t]) < 0) {
					txtStr = txtStr.Remove(t, 1);
				}

				t --;
			}

			// Writing Text back resets the caret in a TextBox. It is then placed at the end so
			// that typing continues where the user left off.
			txtBox.Text = txtStr;
			txtBox.SelectionStart = txtStr.Length;

		}

		/// <summary>
		/// Toggles quickMode on encod, updates the label, and logs a warning that the current
		/// offset will be written into the next encrypted file.
		/// </summary>
		private void btnQuickClick (object sender, EventArgs e) {

			encod.quickMode = ! encod.quickMode;

			if (encod.quickMode) {
				lblQuick.Text = "On";
				console("Be careful! Quick Mode stores your current Offset in the next file you encrypt for automatic decryption. A random offset is recommended!");
			} else {
				lblQuick.Text = "Off";
				console("Quick Mode is now off. Your current Offset will not be stored in the next file you encrypt.");
			}

		}

		/// <summary>
		/// Stops a running encryption or decryption. The controls are restored first, then the
		/// worker is aborted and joined, then the timer handler is removed.
		/// </summary>
		private void btnCancelClick (object sender, EventArgs e) {

			btnEncode.Enabled = true;
			btnDecode.Enabled = true;
			btnCancel.Enabled = false;
			btnOptions.Enabled = true;
			btnSaveTo.Enabled = true;
			btnQuick.Enabled = true;
			btnClose.Enabled = true;

			eThread.Abort();
			// Join waits until the worker has ended, so the file deleted below is no longer being
			// written when it is removed.
			eThread.Join();
			console("Operation halted!");

			// This unsubscribes the same handler the start handlers added, for the same reason as
			// at the end of progress.
			progressTimer.Elapsed -= new ElapsedEventHandler(progress);
			progressTimer.Stop();
			progressBar.Value = 0;
			// Deletes the file named by encod.optFile.
			File.Delete(encod.optFile);

			// If a quick decode was in progress, the saved configuration is reloaded, as after a
			// completed quick decode.
			if (encod.quickDecode) {
				readConfig();
			}

		}

		#endregion

		#region OffsetButtons

		/// <summary>
		/// Each handler in this region passes its own number to appendOffset, so the button
		/// numbered n appends passChars[n]. Once the offset holds 10 characters, further clicks
		/// change nothing.
		/// </summary>
		private void btnOff0Click (object sender, EventArgs e) {
			appendOffset(0);
		}

		private void btnOff1Click (object sender, EventArgs e) {
			appendOffset(1);
		}

		private void btnOff2Click (object sender, EventArgs e) {
			appendOffset(2);
		}

		private void btnOff3Click (object sender, EventArgs e) {
			appendOffset(3);
		}

		private void btnOff4Click (object sender, EventArgs e) {
			appendOffset(4);
		}

		private void btnOff5Click (object sender, EventArgs e) {
			appendOffset(5);
		}

		private void btnOff6Click (object sender, EventArgs e) {
			appendOffset(6);
		}

		private void btnOff7Click (object sender, EventArgs e) {
			appendOffset(7);
		}

		private void btnOff8Click (object sender, EventArgs e) {
			appendOffset(8);
		}

		private void btnOff9Click (object sender, EventArgs e) {
			appendOffset(9);
		}

		private void btnOff10Click (object sender, EventArgs e) {
			appendOffset(10);
		}

		private void btnOff11Click (object sender, EventArgs e) {
			appendOffset(11);
		}

		private void btnOff12Click (object sender, EventArgs e) {
			appendOffset(12);
		}

		private void btnOff13Click (object sender, EventArgs e) {
			appendOffset(13);
		}

		private void btnOff14Click (object sender, EventArgs e) {
			appendOffset(14);
		}

		private void btnOff15Click (object sender, EventArgs e) {
			appendOffset(15);
		}

		private void btnOff16Click (object sender, EventArgs e) {
			appendOffset(16);
		}

		private void btnOff17Click (object sender, EventArgs e) {
			appendOffset(17);
		}

		private void btnOff18Click (object sender, EventArgs e) {
			appendOffset(18);
		}

		private void btnOff19Click (object sender, EventArgs e) {
			appendOffset(19);
		}

		private void btnOff20Click (object sender, EventArgs e) {
			appendOffset(20);
		}

		private void btnOff21Click (object sender, EventArgs e) {
			appendOffset(21);
		}

		private void btnOff22Click (object sender, EventArgs e) {
			appendOffset(22);
		}

		private void btnOff23Click (object sender, EventArgs e) {
			appendOffset(23);
		}

		private void btnOff24Click (object sender, EventArgs e) {
			appendOffset(24);
		}

		private void btnOff25Click (object sender, EventArgs e) {
			appendOffset(25);
		}

		private void btnOff26Click (object sender, EventArgs e) {
			appendOffset(26);
		}

		private void btnOff27Click (object sender, EventArgs e) {
			appendOffset(27);
		}

		private void btnOff28Click (object sender, EventArgs e) {
			appendOffset(28);
		}

		private void btnOff29Click (object sender, EventArgs e) {
			appendOffset(29);
		}

		private void btnOff30Click (object sender, EventArgs e) {
			appendOffset(30);
		}

		private void btnOff31Click (object sender, EventArgs e) {
			appendOffset(31);
		}

		private void btnOff32Click (object sender, EventArgs e) {
			appendOffset(32);
		}

		private void btnOff33Click (object sender, EventArgs e) {
			appendOffset(33);
		}

		private void btnOff34Click (object sender, EventArgs e) {
			appendOffset(34);
		}

		private void btnOff35Click (object sender, EventArgs e) {
			appendOffset(35);
		}

		private void btnOff36Click (object sender, EventArgs e) {
			appendOffset(36);
		}

		private void btnOff37Click (object sender, EventArgs e) {
			appendOffset(37);
		}

		private void btnOff38Click (object sender, EventArgs e) {
			appendOffset(38);
		}

		private void btnOff39Click (object sender, EventArgs e) {
			appendOffset(39);
		}

		private void btnOff40Click (object sender, EventArgs e) {
			appendOffset(40);
		}

		private void btnOff41Click (object sender, EventArgs e) {
			appendOffset(41);
		}

		private void btnOff42Click (object sender, EventArgs e) {
			appendOffset(42);
		}

		private void btnOff43Click (object sender, EventArgs e) {
			appendOffset(43);
		}

		private void btnOff44Click (object sender, EventArgs e) {
			appendOffset(44);
		}

		private void btnOff45Click (object sender, EventArgs e) {
			appendOffset(45);
		}

		private void btnOff46Click (object sender, EventArgs e) {
			appendOffset(46);
		}

		private void btnOff47Click (object sender, EventArgs e) {
			appendOffset(47);
		}

		private void btnOff48Click (object sender, EventArgs e) {
			appendOffset(48);
		}

		private void btnOff49Click (object sender, EventArgs e) {
			appendOffset(49);
		}

		private void btnOff50Click (object sender, EventArgs e) {
			appendOffset(50);
		}

		private void btnOff51Click (object sender, EventArgs e) {
			appendOffset(51);
		}

		private void btnOff52Click (object sender, EventArgs e) {
			appendOffset(52);
		}

		private void btnOff53Click (object sender, EventArgs e) {
			appendOffset(53);
		}

		private void btnOff54Click (object sender, EventArgs e) {
			appendOffset(54);
		}

		private void btnOff55Click (object sender, EventArgs e) {
			appendOffset(55);
		}

		private void btnOff56Click (object sender, EventArgs e) {
			appendOffset(56);
		}

		private void btnOff57Click (object sender, EventArgs e) {
			appendOffset(57);
		}

		private void btnOff58Click (object sender, EventArgs e) {
			appendOffset(58);
		}

		private void btnOff59Click (object sender, EventArgs e) {
			appendOffset(59);
		}

		private void btnOff60Click (object sender, EventArgs e) {
			appendOffset(60);
		}

		private void btnOff61Click (object sender, EventArgs e) {
			appendOffset(61);
		}

		private void btnOff62Click (object sender, EventArgs e) {
			appendOffset(62);
		}

		private void btnOff63Click (object sender, EventArgs e) {
			appendOffset(63);
		}

		/// <summary>
		/// appendOffset takes a byte, so every index passed here must be a constant from 0 to 255.
		/// A larger literal would not compile.
		/// </summary>
		private void btnOff64Click (object sender, EventArgs e) {
			appendOffset(64);
		}

		private void btnOff65Click (object sender, EventArgs e) {
			appendOffset(65);
		}

		private void btnOff66Click (object sender, EventArgs e) {
			appendOffset(66);
		}

		private void btnOff67Click (object sender, EventArgs e) {
			appendOffset(67);
		}

		private void btnOff68Click (object sender, EventArgs e) {
			appendOffset(68);
		}

		private void btnOff69Click (object sender, EventArgs e) {
			appendOffset(69);
		}

		private void btnOff70Click (object sender, EventArgs e) {
			appendOffset(70);
		}

		private void btnOff71Click (object sender, EventArgs e) {
			appendOffset(71);
		}

		private void btnOff72Click (object sender, EventArgs e) {
			appendOffset(72);
		}

		private void btnOff73Click (object sender, EventArgs e) {
			appendOffset(73);
		}

		private void btnOff74Click (object sender, EventArgs e) {
			appendOffset(74);
		}

		private void btnOff75Click (object sender, EventArgs e) {
			appendOffset(75);
		}

		private void btnOff76Click (object sender, EventArgs e) {
			appendOffset(76);
		}

		private void btnOff77Click (object sender, EventArgs e) {
			appendOffset(77);
		}

		private void btnOff78Click (object sender, EventArgs e) {
			appendOffset(78);
		}

		private void btnOff79Click (object sender, EventArgs e) {
			appendOffset(79);
		}

		private void btnOff80Click (object sender, EventArgs e) {
			appendOffset(80);
		}

		private void btnOff81Click (object sender, EventArgs e) {
			appendOffset(81);
		}

		private void btnOff82Click (object sender, EventArgs e) {
			appendOffset(82);
		}

		private void btnOff83Click (object sender, EventArgs e) {
			appendOffset(83);
		}

		private void btnOff84Click (object sender, EventArgs e) {
			appendOffset(84);
		}

		private void btnOff85Click (object sender, EventArgs e) {
			appendOffset(85);
		}

		private void btnOff86Click (object sender, EventArgs e) {
			appendOffset(86);
		}

		private void btnOff87Click (object sender, EventArgs e) {
			appendOffset(87);
		}

		private void btnOff88Click (object sender, EventArgs e) {
			appendOffset(88);
		}

		private void btnOff89Click (object sender, EventArgs e) {
			appendOffset(89);
		}

		private void btnOff90Click (object sender, EventArgs e) {
			appendOffset(90);
		}

		private void btnOff91Click (object sender, EventArgs e) {
			appendOffset(91);
		}

		private void btnOff92Click (object sender, EventArgs e) {
			appendOffset(92);
		}

		private void btnOff93Click (object sender, EventArgs e) {
			appendOffset(93);
		}

		private void btnOff94Click (object sender, EventArgs e) {
			appendOffset(94);
		}

		private void btnOff95Click (object sender, EventArgs e) {
			appendOffset(95);
		}

		private void btnOff96Click (object sender, EventArgs e) {
			appendOffset(96);
		}

		private void btnOff97Click (object sender, EventArgs e) {
			appendOffset(97);
		}

		private void btnOff98Click (object sender, EventArgs e) {
			appendOffset(98);
		}

		private void btnOff99Click (object sender, EventArgs e) {
			appendOffset(99);
		}

		private void btnOff100Click (object sender, EventArgs e) {
			appendOffset(100);
		}

		private void btnOff101Click (object sender, EventArgs e) {
			appendOffset(101);
		}

		private void btnOff102Click (object sender, EventArgs e) {
			appendOffset(102);
		}

		private void btnOff103Click (object sender, EventArgs e) {
			appendOffset(103);
		}

		private void btnOff104Click (object sender, EventArgs e) {
			appendOffset(104);
		}

		private void btnOff105Click (object sender, EventArgs e) {
			appendOffset(105);
		}

		private void btnOff106Click (object sender, EventArgs e) {
			appendOffset(106);
		}

		private void btnOff107Click (object sender, EventArgs e) {
			appendOffset(107);
		}

		private void btnOff108Click (object sender, EventArgs e) {
			appendOffset(108);
		}

		private void btnOff109Click (object sender, EventArgs e) {
			appendOffset(109);
		}

		private void btnOff110Click (object sender, EventArgs e) {
			appendOffset(110);
		}

		private void btnOff111Click (object sender, EventArgs e) {
			appendOffset(111);
		}

		private void btnOff112Click (object sender, EventArgs e) {
			appendOffset(112);
		}

		private void btnOff113Click (object sender, EventArgs e) {
			appendOffset(113);
		}

		private void btnOff114Click (object sender, EventArgs e) {
			appendOffset(114);
		}

		private void btnOff115Click (object sender, EventArgs e) {
			appendOffset(115);
		}

		private void btnOff116Click (object sender, EventArgs e) {
			appendOffset(116);
		}

		private void btnOff117Click (object sender, EventArgs e) {
			appendOffset(117);
		}

		private void btnOff118Click (object sender, EventArgs e) {
			appendOffset(118);
		}

		private void btnOff119Click (object sender, EventArgs e) {
			appendOffset(119);
		}

		private void btnOff120Click (object sender, EventArgs e) {
			appendOffset(120);
		}

		private void btnOff121Click (object sender, EventArgs e) {
			appendOffset(121);
		}

		private void btnOff122Click (object sender, EventArgs e) {
			appendOffset(122);
		}

		private void btnOff123Click (object sender, EventArgs e) {
			appendOffset(123);
		}

		private void btnOff124Click (object sender, EventArgs e) {
			appendOffset(124);
		}

		private void btnOff125Click (object sender, EventArgs e) {
			appendOffset(125);
		}

		private void btnOff126Click (object sender, EventArgs e) {
			appendOffset(126);
		}

		private void btnOff127Click (object sender, EventArgs e) {
			appendOffset(127);
		}

		/// <summary>
		/// Each append uses Text +=, which raises TextChanged on the offset box. txtOffChanged then
		/// filters the box and rechecks whether btnSConfig can be enabled after every click.
		/// </summary>
		private void btnOff128Click (object sender, EventArgs e) {
			appendOffset(128);
		}

		private void btnOff129Click (object sender, EventArgs e) {
			appendOffset(129);
		}

		private void btnOff130Click (object sender, EventArgs e) {
			appendOffset(130);
		}

		private void btnOff131Click (object sender, EventArgs e) {
			appendOffset(131);
		}

		private void btnOff132Click (object sender, EventArgs e) {
			appendOffset(132);
		}

		private void btnOff133Click (object sender, EventArgs e) {
			appendOffset(133);
		}

		private void btnOff134Click (object sender, EventArgs e) {
			appendOffset(134);
		}

		private void btnOff135Click (object sender, EventArgs e) {
			appendOffset(135);
		}

		private void btnOff136Click (object sender, EventArgs e) {
			appendOffset(136);
		}

		private void btnOff137Click (object sender, EventArgs e) {
			appendOffset(137);
		}

		private void btnOff138Click (object sender, EventArgs e) {
			appendOffset(138);
		}

		private void btnOff139Click (object sender, EventArgs e) {
			appendOffset(139);
		}

		private void btnOff140Click (object sender, EventArgs e) {
			appendOffset(140);
		}

		private void btnOff141Click (object sender, EventArgs e) {
			appendOffset(141);
		}

		private void btnOff142Click (object sender, EventArgs e) {
			appendOffset(142);
		}

		private void btnOff143Click (object sender, EventArgs e) {
			appendOffset(143);
		}

		private void btnOff144Click (object sender, EventArgs e) {
			appendOffset(144);
		}

		private void btnOff145Click (object sender, EventArgs e) {
			appendOffset(145);
		}

		private void btnOff146Click (object sender, EventArgs e) {
			appendOffset(146);
		}

		private void btnOff147Click (object sender, EventArgs e) {
			appendOffset(147);
		}

		private void btnOff148Click (object sender, EventArgs e) {
			appendOffset(148);
		}

		private void btnOff149Click (object sender, EventArgs e) {
			appendOffset(149);
		}

		private void btnOff150Click (object sender, EventArgs e) {
			appendOffset(150);
		}

		private void btnOff151Click (object sender, EventArgs e) {
			appendOffset(151);
		}

		private void btnOff152Click (object sender, EventArgs e) {
			appendOffset(152);
		}

		private void btnOff153Click (object sender, EventArgs e) {
			appendOffset(153);
		}

		private void btnOff154Click (object sender, EventArgs e) {
			appendOffset(154);
		}

		private void btnOff155Click (object sender, EventArgs e) {
			appendOffset(155);
		}

		private void btnOff156Click (object sender, EventArgs e) {
			appendOffset(156);
		}

		private void btnOff157Click (object sender, EventArgs e) {
			appendOffset(157);
		}

		private void btnOff158Click (object sender, EventArgs e) {
			appendOffset(158);
		}

		private void btnOff159Click (object sender, EventArgs e) {
			appendOffset(159);
		}

		private void btnOff160Click (object sender, EventArgs e) {
			appendOffset(160);
		}

		private void btnOff161Click (object sender, EventArgs e) {
			appendOffset(161);
		}

		private void btnOff162Click (object sender, EventArgs e) {
			appendOffset(162);
		}

		private void btnOff163Click (object sender, EventArgs e) {
			appendOffset(163);
		}

		private void btnOff164Click (object sender, EventArgs e) {
			appendOffset(164);
		}

		private void btnOff165Click (object sender, EventArgs e) {
			appendOffset(165);
		}

		private void btnOff166Click (object sender, EventArgs e) {
			appendOffset(166);
		}

		private void btnOff167Click (object sender, EventArgs e) {
			appendOffset(167);
		}

		private void btnOff168Click (object sender, EventArgs e) {
			appendOffset(168);
		}

		private void btnOff169Click (object sender, EventArgs e) {
			appendOffset(169);
		}

		private void btnOff170Click (object sender, EventArgs e) {
			appendOffset(170);
		}

		private void btnOff171Click (object sender, EventArgs e) {
			appendOffset(171);
		}

		private void btnOff172Click (object sender, EventArgs e) {
			appendOffset(172);
		}

		private void btnOff173Click (object sender, EventArgs e) {
			appendOffset(173);
		}

		private void btnOff174Click (object sender, EventArgs e) {
			appendOffset(174);
		}

		private void btnOff175Click (object sender, EventArgs e) {
			appendOffset(175);
		}

		private void btnOff176Click (object sender, EventArgs e) {
			appendOffset(176);
		}

		private void btnOff177Click (object sender, EventArgs e) {
			appendOffset(177);
		}

		private void btnOff178Click (object sender, EventArgs e) {
			appendOffset(178);
		}

		private void btnOff179Click (object sender, EventArgs e) {
			appendOffset(179);
		}

		private void btnOff180Click (object sender, EventArgs e) {
			appendOffset(180);
		}

		private void btnOff181Click (object sender, EventArgs e) {
			appendOffset(181);
		}

		private void btnOff182Click (object sender, EventArgs e) {
			appendOffset(182);
		}

		private void btnOff183Click (object sender, EventArgs e) {
			appendOffset(183);
		}

		private void btnOff184Click (object sender, EventArgs e) {
			appendOffset(184);
		}

		private void btnOff185Click (object sender, EventArgs e) {
			appendOffset(185);
		}

		private void btnOff186Click (object sender, EventArgs e) {
			appendOffset(186);
		}

		private void btnOff187Click (object sender, EventArgs e) {
			appendOffset(187);
		}

		private void btnOff188Click (object sender, EventArgs e) {
			appendOffset(188);
		}

		private void btnOff189Click (object sender, EventArgs e) {
			appendOffset(189);
		}

		private void btnOff190Click (object sender, EventArgs e) {
			appendOffset(190);
		}

		private void btnOff191Click (object sender, EventArgs e) {
			appendOffset(191);
		}

		private void btnOff192Click (object sender, EventArgs e) {
			appendOffset(192);
		}

		private void btnOff193Click (object sender, EventArgs e) {
			appendOffset(193);
		}

		private void btnOff194Click (object sender, EventArgs e) {
			appendOffset(194);
		}

		private void btnOff195Click (object sender, EventArgs e) {
			appendOffset(195);
		}

		private void btnOff196Click (object sender, EventArgs e) {
			appendOffset(196);
		}

		private void btnOff197Click (object sender, EventArgs e) {
			appendOffset(197);
		}

		private void btnOff198Click (object sender, EventArgs e) {
			appendOffset(198);
		}

		private void btnOff199Click (object sender, EventArgs e) {
			appendOffset(199);
		}

		private void btnOff200Click (object sender, EventArgs e) {
			appendOffset(200);
		}

		private void btnOff201Click (object sender, EventArgs e) {
			appendOffset(201);
		}

		private void btnOff202Click (object sender, EventArgs e) {
			appendOffset(202);
		}

		private void btnOff203Click (object sender, EventArgs e) {
			appendOffset(203);
		}

		private void btnOff204Click (object sender, EventArgs e) {
			appendOffset(204);
		}

		private void btnOff205Click (object sender, EventArgs e) {
			appendOffset(205);
		}

		private void btnOff206Click (object sender, EventArgs e) {
			appendOffset(206);
		}

		private void btnOff207Click (object sender, EventArgs e) {
			appendOffset(207);
		}

		private void btnOff208Click (object sender, EventArgs e) {
			appendOffset(208);
		}

		private void btnOff209Click (object sender, EventArgs e) {
			appendOffset(209);
		}

		private void btnOff210Click (object sender, EventArgs e) {
			appendOffset(210);
		}

		private void btnOff211Click (object sender, EventArgs e) {
			appendOffset(211);
		}

		private void btnOff212Click (object sender, EventArgs e) {
			appendOffset(212);
		}

		private void btnOff213Click (object sender, EventArgs e) {
			appendOffset(213);
		}

		private void btnOff214Click (object sender, EventArgs e) {
			appendOffset(214);
		}

		private void btnOff215Click (object sender, EventArgs e) {
			appendOffset(215);
		}

		private void btnOff216Click (object sender, EventArgs e) {
			appendOffset(216);
		}

		private void btnOff217Click (object sender, EventArgs e) {
			appendOffset(217);
		}

		private void btnOff218Click (object sender, EventArgs e) {
			appendOffset(218);
		}

		private void btnOff219Click (object sender, EventArgs e) {
			appendOffset(219);
		}

		private void btnOff220Click (object sender, EventArgs e) {
			appendOffset(220);
		}

		private void btnOff221Click (object sender, EventArgs e) {
			appendOffset(221);
		}

		/// <summary>
		/// 222 is the highest index with a button, so the grid covers passChars[0] through
		/// passChars[222]. Typing into txtOffset and btnOffRanClick are the other ways the offset
		/// is filled.
		/// </summary>
		private void btnOff222Click (object sender, EventArgs e) {
			appendOffset(222);
		}

		#endregion

	}
}
