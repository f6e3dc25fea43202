/*
 * Drives the employee and department dialogs through Driver. Each test first runs Setup, which
 * saves initial settings for admin / adminpass and logs in. Run then calls a MainForm job by name
 * and answers its dialogs with queued steps. Results are checked through list view rows joined by
 * "|", the message box texts in order, the log and the data files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static sohomyno.Tests.Driver;

namespace sohomyno.Tests
{
	public class ClerkTests
	{
		static Action<Form> AddClerk(string name, string busho, string myNumber, string taishoku, DateTime taishokubi)
		{
			return Do("ClerkAddButton", "ClerkNameTextBox", name, "BushoComboBox", busho, "MyNumberTextBox", myNumber,
				"TaishokuCheckBox", taishoku, "TaishokubiDateTimePicker", taishokubi.ToString());
		}

		static Action<Form> AddFamily(string clerk, string name, string kubun, string myNumber)
		{
			// The employee row is selected before the fields are set, so the family member is
			// added to that employee.
			return Do("FamilyAddButton", "ClerkListView", clerk, "FamilyNameTextBox", name, "KubunComboBox", kubun, "FamilyMyNumberTextBox", myNumber);
		}

		// The administrator adds the departments 総務 and 営業.
		static void AddBusho(Driver d)
		{
			d.Run(m => Call(m, "BushoRegist"), Login("admin", "adminpass"),
				Do("AddButton", "BushoNameTextBox", "総務"), Do("AddButton", "BushoNameTextBox", "営業"), Do("CloseButton"));
		}

		/// <summary>
		/// Returns the rows of the MyNoDisp view as the administrator sees them.
		/// </summary>
		static List<string> MyNumbers(Driver d)
		{
			List<string> rows = new List<string>();
			d.Run(m => Call(m, "MyNoDisp"), Login("admin", "adminpass"), Rows("MyNoListView", rows, "CloseButton"));
			return rows;
		}

		[Fact]
		public void BushoRegist_AddsUpdatesAndDeletesDepartments()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				List<string> rows = new List<string>();
				// Adds 総務 (No.1) and 営業 (No.2), renames row 1 to 経理 and deletes row 0. It then
				// tries an empty name, which only produces a message, so one row, 2|経理, remains.
				d.Run(m => Call(m, "BushoRegist"), Login("admin", "adminpass"),
					Do("AddButton", "BushoNameTextBox", "総務"), Do("AddButton", "BushoNameTextBox", "営業"),
					Do("UpdateButton", "BushoListView", "1", "BushoNameTextBox", "経理"),
					Do("DeleteButton", "BushoListView", "0"),
					Do("UpdateButton", "BushoListView", "0", "BushoNameTextBox", ""),
					Rows("BushoListView", rows, "CloseButton"));
				Assert.Equal(new[] { "2|経理" }, rows);
				Assert.Equal(new[] { "部署、役職名を入力してください。" }, d.Messages);
				byte[] record = File.ReadAllBytes(d.DataDir + "/bushodata.dat");
				Assert.Equal(132, record.Length);
				// The single record is 132 bytes. The name sits after the first 4 bytes and is
				// decrypted with the settings' UsbDeviceInstanceID.
				Assert.Equal("経理", PSCrypt.DecryptString(Encoding.ASCII.GetString(record, 4, 128).TrimEnd('\0'), d.Main.initialSettingData.UsbDeviceInstanceID));
			}
		}

		[Fact]
		public void ClerkRegist_KeepsEmployeesAndFamilies_DeletingAnEmployeeDeletesTheFamily()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				AddBusho(d);
				List<string> clerks = new List<string>(), family = new List<string>();
				DateTime retired = new DateTime(2026, 3, 31);
				// Do with no button only selects 山田's row, so the family rows are recorded before
				// his spouse is deleted. Deleting employee row 1 then removes 佐藤 and his family.
				d.Run(m => Call(m, "ClerkRegist"), Login("admin", "adminpass"),
					AddClerk("山田太郎", "総務", "123456789012", "0", DateTime.Today),
					AddClerk("佐藤次郎", "総務", "210987654321", "0", DateTime.Today),
					AddFamily("0", "山田花子", "配偶者", "234567890123"),
					AddFamily("0", "山田一郎", "子", "345678901234"),
					Do("FamilyUpdateButton", "FamilyListView", "1", "KubunComboBox", "親"),
					AddFamily("1", "佐藤三郎", "子", "456789012345"),
					Do("ClerkUpdateButton", "ClerkListView", "0", "BushoComboBox", "営業", "TaishokuCheckBox", "1", "TaishokubiDateTimePicker", retired.ToString()),
					Do(null, "ClerkListView", "0"),
					Rows("FamilyListView", family, null),
					Do("FamilyDeleteButton", "FamilyListView", "0"),
					Do("ClerkDeleteButton", "ClerkListView", "1"),
					Rows("ClerkListView", clerks, "CloseButton"));
				Assert.Empty(d.Messages);
				Assert.Equal(new[] { "1|山田花子|配偶者", "2|山田一郎|親" }, family);
				Assert.Equal(new[] { "1|山田太郎|営業|" + retired.ToShortDateString() }, clerks);
				// Family rows leave the number and department cells empty.
				Assert.Equal(new[] { "1|営業|山田太郎|本人|123456789012", "||山田一郎|親|345678901234" }, MyNumbers(d));
				Assert.Equal(204, new FileInfo(d.DataDir + "/familydata.dat").Length);
				Assert.Equal(211, new FileInfo(d.DataDir + "/clerkdata.dat").Length);
			}
		}

		[Fact]
		public void ClerkRegist_RefusesAnEmptyNameABadMyNumberAndFamilyWithoutEmployee()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// Each refused attempt adds one message, in order. Adding a family member and
				// updating an employee with nothing selected both ask for an employee, and the
				// 4-digit family number is refused.
				d.Run(m => Call(m, "ClerkRegist"), Login("admin", "adminpass"),
					AddClerk("", "", "123456789012", "0", DateTime.Today),
					AddClerk("山田", "", "12345678901", "0", DateTime.Today),
					AddClerk("山田", "", "12345678901a", "0", DateTime.Today),
					Do("FamilyAddButton", "FamilyNameTextBox", "花子", "FamilyMyNumberTextBox", "234567890123"),
					Do("ClerkUpdateButton"),
					AddClerk("山田", "", "123456789012", "0", DateTime.Today),
					AddFamily("0", "花子", "配偶者", "2345"),
					Do("CloseButton"));
				Assert.Equal(new[] { "氏名を入力してください。", "マイナンバーは12桁の数字で入力してください。", "マイナンバーは12桁の数字で入力してください。",
					"従業員を選択してください。", "従業員を選択してください。", "マイナンバーは12桁の数字で入力してください。" }, d.Messages);
				Assert.Equal(new[] { "1||山田|本人|123456789012" }, MyNumbers(d));
			}
		}

		[Fact]
		public void Start_DeletesEmployeesRetiredMoreThanSevenYearsAgo_WithTheirFamilies()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// 古田 retired seven years and one day ago, and 新井 exactly seven years ago. The
				// login-only Run that follows deletes only 古田, so the limit must be passed, not
				// just reached.
				d.Run(m => Call(m, "ClerkRegist"), Login("admin", "adminpass"),
					AddClerk("古田", "", "111111111111", "1", DateTime.Today.AddYears(-7).AddDays(-1)),
					AddClerk("新井", "", "222222222222", "1", DateTime.Today.AddYears(-7)),
					AddFamily("0", "古田花子", "配偶者", "333333333333"),
					AddFamily("1", "新井花子", "配偶者", "444444444444"),
					Do("CloseButton"));
				d.Run(null, Login("admin", "adminpass"));
				Assert.Contains("退職後7年以上経過した古い従業員、No.1:古田が自動削除されました。", d.Log);
				Assert.Equal(new[] { "2||新井|本人|222222222222", "||新井花子|配偶者|444444444444" }, MyNumbers(d));
			}
		}
	}
}
