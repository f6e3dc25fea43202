/*
 * Exercises the licence, version and update screens of MainForm, each test inside a Driver that is
 * disposed at the end. Each test calls Setup, then runs the program through d.Run with a call on
 * the main form followed by the steps for the dialogs in the order they appear. The tests then
 * check the messages shown, the log and the files on disk. Junk makes a licence file whose content
 * cannot match any email, which both the registration and the start-up tests reuse.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static sohomyno.Tests.Driver;

namespace sohomyno.Tests
{
	public class LicenseTests
	{
		// the folder that stubs/update-server.sh serves
		const string VERSION_FILE = "/tmp/sohomyno-ftp/httpdocs/software/sohomyno/download/version.txt";

		/// <summary>
		/// Writes a 109-character filler file under the data folder's junk subfolder and returns
		/// its path, so a licence file exists but can never match.
		/// </summary>
		static string Junk(Driver d)
		{
			string file = d.DataDir + "/junk/bought.lic";
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "X" + new string('A', 108));
			return file;
		}

		[Fact]
		public void RegistLicense_RefusesEmptyFieldsAMissingFileAndAFileThatDoesNotMatch()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				byte[] setting = File.ReadAllBytes(d.DataDir + "/setting.dat");
				string junk = Junk(d);
				// Each OK press leaves one field wrong: empty email, a path with ".none" appended
				// that does not exist, then a file that exists but does not match. The last step
				// cancels.
				d.Run(m => Call(m, "RegistLicenseToolStripMenuItem_Click"), Login("admin", "adminpass"),
					Do("OKButton", "EmailTextBox", "", "LicenseFileTextBox", junk),
					Do("OKButton", "EmailTextBox", "buyer@example.com", "LicenseFileTextBox", junk + ".none"),
					Do("OKButton", "LicenseFileTextBox", junk),
					Do("CancelButton1"));
				Assert.Equal(new[] { "メールアドレスとライセンスファイルを入力してください。", "ライセンスファイルが見つかりません。",
					"メールアドレスとライセンスファイルが一致しません。" }, d.Messages);
				Assert.Contains("ライセンス登録画面がキャンセルされました。", d.Log);
				// A refused registration must leave setting.dat identical byte for byte, keep the
				// chosen file in place, and copy nothing into the data folder.
				Assert.Equal(setting, File.ReadAllBytes(d.DataDir + "/setting.dat"));
				Assert.True(File.Exists(junk));
				Assert.False(File.Exists(d.DataDir + "/sohomyno.lic"));
			}
		}

		[Fact]
		public void LicensedStart_RefusesToGoOnWithoutAMatchingLicenceFile()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				InitialSettingClass setting = d.Setting;
				setting.LicenseFlg = true;
				setting.Email = "buyer@example.com";
				d.Setting = setting;
				// With no call and no dialog steps, start-up goes straight into the licence check
				// that LicenseFlg now demands.
				d.Run(null);
				Assert.True(d.Main.bInitialError);
				Assert.StartsWith("ライセンスファイルを確認できないため、続行できません。", d.Messages[0]);
				// The second start finds a licence file, but it is the junk one, so the message
				// changes from a missing file to an invalid one.
				File.Copy(Junk(d), d.DataDir + "/sohomyno.lic");
				d.Run(null);
				Assert.True(d.Main.bInitialError);
				Assert.StartsWith("不正なライセンスファイルが登録されているため、続行できません。", d.Messages[0]);
			}
		}

		[Fact]
		public void Version_ShowsTheProductVersionAndTheTrialsLastDay()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				string shown = null;
				d.Run(m => Call(m, "VersionToolStripMenuItem_Click"), Login("admin", "adminpass"),
					f => shown = ((Label)Field(f, "ProductNameLabel")).Text + "|" + ((Label)Field(f, "VersionLabel")).Text + "|" + ((Label)Field(f, "LicenseLabel")).Text,
					Do("OKButton"));
				// The trial's last day is CreateDate plus MAX_TRIAL_DAYS, formatted as a short
				// date in the current culture.
				Assert.Equal("小さな会社やお店のマイナンバー管理|バージョン 1.0.0.0|試用版（試用期限 "
					+ d.Setting.CreateDate.AddDays(MainForm.MAX_TRIAL_DAYS).ToShortDateString() + "）", shown);
			}
		}

		[Fact]
		public void Update_SaysLatest_OrStartsTheDownloaderOnYes_OrShowsTheServersError()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// The server's file names the same version 1.00 the program reports, so the only
				// message says it is already the latest.
				File.WriteAllText(VERSION_FILE, "sohomyno\r\n1.00\r\n");
				d.Run(m => Call(m, "UpdateToolStripMenuItem_Click"), Login("admin", "adminpass"));
				Assert.Equal(new[] { "既に最新版のため、アップデートの必要はありません。" }, d.Messages);

				// The old log is removed so the wait loop below sees only the file written by this
				// run's downloader.
				File.Delete("downloader.log");
				File.WriteAllText(VERSION_FILE, "sohomyno\r\n1.01\r\n");
				d.Run(m => Call(m, "UpdateToolStripMenuItem_Click"), Login("admin", "adminpass"));
				Assert.Equal(new[] { "更新版が見つかりました。\r\n\r\nVer1.00 → Ver1.01\r\n\r\nアップデートを行ってよろしいですか？" }, d.Messages);
				// Polls up to 100 times at 100 ms, about 10 seconds, for the downloader to write
				// its log.
				for (int i = 0; i < 100 && !File.Exists("downloader.log"); i++) Thread.Sleep(100);
				// The downloader's log must name the running test executable's path.
				Assert.Contains(Process.GetCurrentProcess().MainModule.FileName, File.ReadAllText("downloader.log"));

				// With the version file gone the server returns an error. The main form must stay
				// open, and the single message shown must also appear in the log.
				File.Delete(VERSION_FILE);
				bool alive = false;
				d.Run(m => { Call(m, "UpdateToolStripMenuItem_Click"); alive = !m.IsDisposed; }, Login("admin", "adminpass"));
				Assert.True(alive);
				Assert.Single(d.Messages);
				Assert.Contains(d.Messages[0], d.Log);
			}
		}
	}
}
