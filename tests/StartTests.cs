/*
 * Checks program start-up: the first-run initial setting, later logins, the trial's end and the
 * end button. Welcome reads the greeting label of the main form after login. Tests without Setup
 * go through the initial setting dialog first. Those with Setup start from an existing setting and
 * log in, sometimes after editing the setting or the stored password. The last test calls PSCrypt
 * directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static sohomyno.Tests.Driver;

namespace sohomyno.Tests
{
	public class StartTests
	{
		static string Welcome(MainForm main)
		{
			return ((Label)Field(main, "WelcomeLabel")).Text;
		}

		[Fact]
		public void FirstStart_WritesSettingAndAdministrator_ThenLogsIn()
		{
			using (Driver d = new Driver())
			{
				string welcome = null;
				// With no prior setting, the initial setting dialog comes first, then the login
				// with the administrator it created.
				d.Run(m => welcome = Welcome(m),
					Do("OKButton", "CompanyNameTextBox", "テスト商店", "CompanyNoTextBox", "123", "AdminNameTextBox", "管理者",
						"PasswordTextBox", "pw", "ConfirmPasswordTextBox", "pw", "DataDirTextBox", d.DataDir),
					Login("管理者", "pw"));
				Assert.Equal("ようこそ管理者さん", welcome);
				// userdata.dat holds just the administrator record written at first start, 261
				// bytes long.
				Assert.Equal(261, new FileInfo(d.DataDir + "/userdata.dat").Length);
				Assert.Equal("テスト商店", PSCrypt.DecryptString(d.Setting.CompanyName, MainForm.INIT_KEY));
				// The administrator password is not stored as its plain PSCrypt encryption under
				// INIT_KEY.
				Assert.NotEqual(PSCrypt.EncryptString("pw", MainForm.INIT_KEY), d.Setting.AdminPass);
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\JalbeLix\\sohomyno"))
				{
					Assert.Equal(d.DataDir, key.GetValue("DataDir"));
				}
			}
		}

		[Fact]
		public void InitialSetting_RefusesEmptyFieldAndDifferentPasswords_CancelEnds()
		{
			using (Driver d = new Driver())
			{
				File.Delete("\\clerkdata.dat");	// where DeleteOldClerkData would write with no data folder
				// Each OK press sets only the fields it changes, and the rest keep the previous
				// step's values. The presses go through an empty company number, a mismatched
				// confirmation and a missing folder before the cancel.
				d.Run(null,
					Do("OKButton", "CompanyNameTextBox", "店", "CompanyNoTextBox", "", "AdminNameTextBox", "admin",
						"PasswordTextBox", "pw", "ConfirmPasswordTextBox", "pw", "DataDirTextBox", d.DataDir),
					Do("OKButton", "CompanyNoTextBox", "1", "ConfirmPasswordTextBox", "px"),
					Do("OKButton", "ConfirmPasswordTextBox", "pw", "DataDirTextBox", d.DataDir + "/none"),
					Do("CancelButton1"));
				Assert.Equal(new[] { "すべての項目を入力してください。", "パスワードと確認用パスワードが一致しません。", "データ保存先のフォルダが存在しません。" }, d.Messages);
				Assert.True(d.Main.bInitialError);
				Assert.False(File.Exists(d.DataDir + "/setting.dat"));
				// Cancelling the initial setting must not leave a clerk file at the drive root.
				Assert.False(File.Exists("\\clerkdata.dat"));
			}
		}

		[Fact]
		public void LaterStart_LogsInWithTheRightPasswordOnly_CancelEnds()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				d.StoredPass = PSCrypt.EncryptString("adminpass", MainForm.INIT_KEY);	// as earlier versions stored it
				string welcome = null, title = null;
				d.Run(m => { welcome = Welcome(m); title = m.Text; },
					Login("admin", ""), Login("admin", "wrong"), Login("admin", "adminpass"));
				Assert.Equal(new[] { "利用者名とパスワードを入力してください。", "利用者名またはパスワードが違います。" }, d.Messages);
				Assert.Equal("ようこそadminさん", welcome);
				Assert.Equal("小さな会社やお店のマイナンバー管理 - 試用版【残り14日】", title);
				Assert.NotEqual(PSCrypt.EncryptString("adminpass", MainForm.INIT_KEY), d.StoredPass);

				// Cancelling the login marks start-up as failed.
				d.Run(null, Do("CancelButton1"));
				Assert.True(d.Main.bInitialError);
			}
		}

		[Fact]
		public void TrialOver_ShowsTheMessageAndDisablesTheFunctions()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				InitialSettingClass setting = d.Setting;
				// Setting CreateDate back by exactly MAX_TRIAL_DAYS makes the trial end today.
				setting.CreateDate = DateTime.Now.AddDays(-MainForm.MAX_TRIAL_DAYS);
				d.Setting = setting;
				bool adminEnabled = true, userEnabled = true;
				string title = null;
				d.Run(m =>
				{
					title = m.Text;
					adminEnabled = ((Button)Field(m, "AdminSettingButton")).Enabled;
					userEnabled = ((Button)Field(m, "MyNoDispButton")).Enabled;
				}, Login("admin", "adminpass"));
				Assert.StartsWith("試用期間が終了しました。", d.Messages[0]);
				Assert.Equal("小さな会社やお店のマイナンバー管理 - 試用版【試用期間は終了しました。】", title);
				Assert.False(adminEnabled);
				Assert.False(userEnabled);
			}
		}

		[Fact]
		public void EndButton_EndsTheProgramAndLogsIt()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				d.Run(m => Call(m, "EndButton_Click"), Login("admin", "adminpass"));
				Assert.True(d.Main.IsDisposed);
				// The log's last line is the end message.
				Assert.EndsWith("プログラムが終了されました。" + Environment.NewLine, d.Log);
			}
		}

		[Fact]
		public void PSCrypt_IsDeterministic_AndRefusesAWrongPassword()
		{
			// The same text and key give the same cipher text, and decrypting with another key
			// throws.
			string cipher = PSCrypt.EncryptString("123456789012", "key");
			Assert.Equal(cipher, PSCrypt.EncryptString("123456789012", "key"));
			Assert.Equal("123456789012", PSCrypt.DecryptString(cipher, "key"));
			Assert.ThrowsAny<Exception>(() => PSCrypt.DecryptString(cipher, "other"));
		}
	}
}
