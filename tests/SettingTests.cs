/*
 * Covers the administrator's setting screen, backup, changing the authentication USB stick, and
 * the USB gate in front of each job. AddData fills the data folder with one department, one
 * employee and one family member. MyNumbers reads the resulting list back through the number
 * display screen, and the tests compare it with DATA after each operation. This confirms the
 * encrypted records still decrypt after files are moved or rewritten.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static sohomyno.Tests.Driver;

namespace sohomyno.Tests
{
	public class SettingTests
	{
		/// <summary>
		/// Opens the number display after logging in as admin, copies every row of MyNoListView
		/// into the list, then closes the screen.
		/// </summary>
		static List<string> MyNumbers(Driver d)
		{
			List<string> rows = new List<string>();
			d.Run(m => Call(m, "MyNoDisp"), Login("admin", "adminpass"), Rows("MyNoListView", rows, "CloseButton"));
			return rows;
		}

		// A department, an employee and a family member.
		static void AddData(Driver d)
		{
			d.Run(m => { Call(m, "BushoRegist"); Call(m, "ClerkRegist"); }, Login("admin", "adminpass"),
				Do("AddButton", "BushoNameTextBox", "総務"), Do("CloseButton"),
				Do("ClerkAddButton", "ClerkNameTextBox", "山田", "BushoComboBox", "総務", "MyNumberTextBox", "123456789012"),
				Do("FamilyAddButton", "ClerkListView", "0", "FamilyNameTextBox", "花子", "FamilyMyNumberTextBox", "234567890123"),
				Do("CloseButton"));
		}

		/// <summary>
		/// Expected rows of the number list: the employee row carries number, department, name,
		/// relation and number. The family row leaves the first two columns empty.
		/// </summary>
		static readonly string[] DATA = { "1|総務|山田|本人|123456789012", "||花子|配偶者|234567890123" };

		[Fact]
		public void AdminSetting_SavesTheCompanyAndMovesTheDataToANewFolder()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				AddData(d);
				// the new folder holds a file named as the last one to move: the move fails and everything goes back
				string takenDir = d.DataDir + "-taken";
				Directory.CreateDirectory(takenDir);
				// The last name GetFiles returns gets an empty namesake in the target, so the move
				// hits an existing file.
				string[] files = Directory.GetFiles(d.DataDir);
				File.WriteAllText(takenDir + "/" + Path.GetFileName(files[files.Length - 1]), "");
				d.Run(m => Call(m, "AdminSetting"), Login("admin", "adminpass"), Do("OKButton", "DataDirTextBox", takenDir));
				// The blocking folder is removed before the checks so that it does not remain as a
				// leftover.
				Directory.Delete(takenDir, true);
				Assert.Single(d.Messages);
				// After the failed move the setting still points at the old folder, and the data
				// there still reads back as DATA.
				Assert.Equal(d.DataDir, d.Setting.DataDir);
				Assert.Equal(DATA, MyNumbers(d));

				string newDir = d.DataDir + "/moved";
				Directory.CreateDirectory(newDir);
				string shown = null;
				// The capture step records the fields as first shown. The three OK presses then
				// try an empty company name, a folder that does not exist, and finally the new
				// folder.
				d.Run(m => Call(m, "AdminSetting"), Login("admin", "adminpass"),
					f => shown = ((TextBox)Field(f, "CompanyNameTextBox")).Text + "|" + ((TextBox)Field(f, "CompanyNoTextBox")).Text + "|" + ((TextBox)Field(f, "DataDirTextBox")).Text,
					Do("OKButton", "CompanyNameTextBox", ""),
					Do("OKButton", "CompanyNameTextBox", "新商店", "DataDirTextBox", d.DataDir + "/none"),
					Do("OKButton", "DataDirTextBox", newDir));
				Assert.Equal("テスト商店|1234567890123|" + d.DataDir, shown);
				Assert.Equal(new[] { "すべての項目を入力してください。", "データ保存先のフォルダが存在しません。" }, d.Messages);
				// A completed move leaves no setting.dat in the old folder. The registry value,
				// the records and the in-memory setting all follow the new folder and company
				// name.
				Assert.False(File.Exists(d.DataDir + "/setting.dat"));
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\JalbeLix\\sohomyno"))
				{
					Assert.Equal(newDir, key.GetValue("DataDir"));
				}
				Assert.Equal(DATA, MyNumbers(d));
				Assert.Equal("新商店", PSCrypt.DecryptString(d.Main.initialSettingData.CompanyName, MainForm.INIT_KEY));
				Assert.Equal(newDir, d.Main.initialSettingData.DataDir);
			}
		}

		[Fact]
		public void Backup_CopiesTheDataFiles_RefusesNoFolder_ShowsAFailure_LogsACancel()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				AddData(d);
				string backupDir = d.DataDir + "/backup";
				Directory.CreateDirectory(backupDir);
				// Backup is called twice. The first screen takes three Start presses (empty
				// folder, missing folder, real folder), and the second screen is cancelled.
				d.Run(m => { Call(m, "Backup"); Call(m, "Backup"); }, Login("admin", "adminpass"),
					Do("StartButton", "BackupDirTextBox", ""),
					Do("StartButton", "BackupDirTextBox", d.DataDir + "/none"),
					Do("StartButton", "BackupDirTextBox", backupDir),
					Do("CancelButton1"));
				Assert.Equal(3, d.Messages.Count);
				Assert.Equal("バックアップ先のフォルダを指定してください。", d.Messages[0]);
				// The missing-folder message includes the path it was given.
				Assert.Contains("none", d.Messages[1]);
				Assert.Equal("バックアップが完了しました。", d.Messages[2]);
				Assert.Contains("バックアップ開始画面がキャンセルされました。", d.Log);
				// Each of the five data files must be copied byte for byte.
				foreach (string file in new[] { "setting.dat", "userdata.dat", "bushodata.dat", "clerkdata.dat", "familydata.dat" })
				{
					Assert.Equal(File.ReadAllBytes(d.DataDir + "/" + file), File.ReadAllBytes(backupDir + "/" + file));
				}
			}
		}

		[Fact]
		public void ChangeUSBMemory_RewritesTheRecordsUnderTheNewStick_CancelSaysSo()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// the records are under another stick's id than the one in the machine now
				InitialSettingClass setting = d.Setting;
				// The stick id is changed before AddData, so the records are encrypted under
				// OLD-STICK.
				setting.UsbDeviceInstanceID = PSCrypt.EncryptString("OLD-STICK", MainForm.INIT_KEY);
				d.Setting = setting;
				AddData(d);
				// The first change is confirmed and the second is cancelled, giving one message
				// each.
				d.Run(m => { Call(m, "ChangeUSBMemory"); Call(m, "ChangeUSBMemory"); }, Login("admin", "adminpass"),
					Do("OKButton"), Do("CancelButton1"));
				Assert.Equal(2, d.Messages.Count);
				Assert.StartsWith("認証用USBメモリーを変更しました。", d.Messages[0]);
				Assert.StartsWith("認証用USBメモリーの変更をキャンセルしました。", d.Messages[1]);
				Assert.Equal(PSCrypt.EncryptString("", MainForm.INIT_KEY), d.Setting.UsbDeviceInstanceID);
				// After the rewrite the records still decrypt to the same rows under the id the
				// setting now holds.
				Assert.Equal(DATA, MyNumbers(d));

				// where the short date is under 10 characters (en-US 1/5/2026), each employee record keeps its width
				CultureInfo culture = Thread.CurrentThread.CurrentCulture;
				// The culture is restored in the finally block, so a failing step cannot leave
				// en-US set for later tests.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				try
				{
					d.Run(m => { Call(m, "ClerkRegist"); Call(m, "ChangeUSBMemory"); }, Login("admin", "adminpass"),
						Do("ClerkAddButton", "ClerkNameTextBox", "佐藤", "MyNumberTextBox", "345678901234", "TaishokubiDateTimePicker", "1/5/2026"),
						Do("CloseButton"), Do("OKButton"));
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = culture;
				}
				// clerkdata.dat now holds two employee records, the first one and the one just
				// added with the 8-character date, and 422 bytes means each takes 211.
				Assert.Equal(2 * 211, new FileInfo(d.DataDir + "/clerkdata.dat").Length);

				// the records are not under the settings' stick: the change ends and leaves the files as they are
				setting = d.Setting;
				setting.UsbDeviceInstanceID = PSCrypt.EncryptString("OTHER-STICK", MainForm.INIT_KEY);
				d.Setting = setting;
				byte[] busho = File.ReadAllBytes(d.DataDir + "/bushodata.dat");
				d.Run(m => Call(m, "ChangeUSBMemory"), Login("admin", "adminpass"), Do("OKButton"));
				Assert.Single(d.Messages);
				// Decrypting the department data fails. The department file and the stick id in
				// the setting must both stay exactly as before.
				Assert.Contains("部署データの復号化に失敗しました。", d.Messages[0]);
				Assert.Equal(busho, File.ReadAllBytes(d.DataDir + "/bushodata.dat"));
				Assert.Equal(setting.UsbDeviceInstanceID, d.Setting.UsbDeviceInstanceID);
			}
		}

		[Fact]
		public void WithoutDebugModeAndStick_EachJobBehindTheUSBGateRefuses()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// Outside debug mode the USB check applies, and no stick in the test run passes
				// it.
				d.DebugMode = false;
				string[] jobs = { "AdminSetting", "UserRegist", "BushoRegist", "ClerkRegist", "MyNoDisp", "ChangePassword", "Backup", "ChangeUSBMemory", "RegistLicenseToolStripMenuItem_Click" };
				bool alive = false;
				// All nine jobs run in one session; alive confirms the main form survived every
				// refusal.
				d.Run(m => { foreach (string job in jobs) Call(m, job); alive = !m.IsDisposed; }, Login("admin", "adminpass"));
				Assert.True(alive);
				string[] screens = { "初期設定画面", "利用者登録画面", "部署、役職登録画面", "従業員登録画面", "マイナンバー表示画面", "パスワード変更画面", "バックアップ開始画面", "認証用USBメモリー変更画面", "ライセンス登録画面" };
				// One refusal per job, in the same order, each naming that job's screen.
				Assert.Equal(screens.Length, d.Messages.Count);
				for (int i = 0; i < screens.Length; i++)
				{
					Assert.StartsWith("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、" + screens[i] + "を表示できません。", d.Messages[i]);
				}
			}
		}
	}
}
