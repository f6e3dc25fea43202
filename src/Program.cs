/*
 * Starts the Windows Forms message loop on the main form. Debug mode is switched on when any
 * argument equals /debug exactly.
 */
using System;
using System.Windows.Forms;

namespace sohomyno
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント（/debug で認証用USBメモリーなしのデバッグモード）
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			MainForm mainForm = new MainForm();
			// The flag is set before Run, so it is already in place when the form loads.
			mainForm.bDebugMode = Array.IndexOf(args, "/debug") >= 0;
			Application.Run(mainForm);
		}
	}
}
