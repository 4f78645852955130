/*
 * Runs MainForm on an STA thread until the form closes.
 */
using System;
using System.Windows.Forms;

namespace ZeroEncrypter4
{
	static class Program
	{
		[STAThread]
		static void Main () {
			Application.Run(new MainForm());
		}
	}
}
