/*
 * Exercises the user registration and password change screens through the Driver. AddUser builds
 * the Add step with a name, a password and an administrator flag of "0" or "1". The tests check
 * the list rows read back through Rows, the messages, and what a later login in a new run accepts.
 * They also check how the buttons and the greeting follow the logged-in user's rights.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static sohomyno.Tests.Driver;

namespace sohomyno.Tests
{
	public class UserTests
	{
		static Action<Form> AddUser(string name, string pass, string admin)
		{
			return Do("AddButton", "UserNameTextBox", name, "PasswordTextBox", pass, "AdminCheckBox", admin);
		}

		[Fact]
		public void UserRegist_AddsUpdatesAndDeletesUsers_AndTheNewUserLogsIn()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				List<string> rows = new List<string>();
				// Adds yamada, turns that row (index 1) into the administrator suzuki, adds
				// tanaka, then deletes row 2 again. Only admin and suzuki remain.
				d.Run(m => Call(m, "UserRegist"), Login("admin", "adminpass"),
					AddUser("yamada", "pw1", "0"),
					Do("UpdateButton", "UserListView", "1", "UserNameTextBox", "suzuki", "PasswordTextBox", "pw2", "AdminCheckBox", "1"),
					AddUser("tanaka", "pw3", "0"),
					Do("DeleteButton", "UserListView", "2"),
					Rows("UserListView", rows, "CloseButton"));
				Assert.Equal(new[] { "1|admin|○", "2|suzuki|○" }, rows);
				Assert.Empty(d.Messages);

				string welcome = null;
				d.Run(m => welcome = ((Label)Field(m, "WelcomeLabel")).Text, Login("suzuki", "pw2"));
				Assert.Equal("ようこそsuzukiさん", welcome);
			}
		}

		[Fact]
		public void UserWithoutAdministratorFlag_GetsTheAdministratorFunctionsDisabled()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// A non-administrator gets the setting button and the administrator menu disabled
				// but keeps the number display.
				d.Run(m => Call(m, "UserRegist"), Login("admin", "adminpass"), AddUser("user", "pw", "0"), Do("CloseButton"));
				bool adminButton = true, adminMenu = true, userButton = false;
				d.Run(m =>
				{
					adminButton = ((Button)Field(m, "AdminSettingButton")).Enabled;
					adminMenu = ((ToolStripMenuItem)Field(m, "KanrishaToolStripMenuItem")).Enabled;
					userButton = ((Button)Field(m, "MyNoDispButton")).Enabled;
				}, Login("user", "pw"));
				Assert.False(adminButton);
				Assert.False(adminMenu);
				Assert.True(userButton);
			}
		}

		[Fact]
		public void UserRegist_ChangingTheLoggedInUser_ChangesLoginUser()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				string welcome = null;
				bool adminButton = true;
				// Renaming the logged-in row 0 to a non-administrator takes effect in the same
				// session. The greeting changes, and the user registration button is disabled.
				d.Run(m =>
				{
					Call(m, "UserRegist");
					welcome = ((Label)Field(m, "WelcomeLabel")).Text;
					adminButton = ((Button)Field(m, "UserRegistButton")).Enabled;
				}, Login("admin", "adminpass"),
					Do("UpdateButton", "UserListView", "0", "UserNameTextBox", "boss", "PasswordTextBox", "bosspass", "AdminCheckBox", "0"),
					Do("CloseButton"));
				Assert.Equal("ようこそbossさん", welcome);
				Assert.False(adminButton);
				// The in-memory login user's password matches the stored one, which is not the
				// plain INIT_KEY encryption of the new password.
				Assert.Equal(d.StoredPass, d.Main.loginUser.UserPass);
				Assert.NotEqual(PSCrypt.EncryptString("bosspass", MainForm.INIT_KEY), d.StoredPass);
			}
		}

		[Fact]
		public void UserRegist_RefusesEmptyFieldsNoSelectionAndDeletingTheLoggedInUser()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				List<string> rows = new List<string>();
				// Empty name, empty password, an update with nothing selected, and deleting row 0,
				// the logged-in user, are each refused. The list keeps only admin.
				d.Run(m => Call(m, "UserRegist"), Login("admin", "adminpass"),
					AddUser("", "pw", "0"),
					AddUser("name", "", "0"),
					Do("UpdateButton"),
					Do("DeleteButton", "UserListView", "0"),
					Rows("UserListView", rows, "CloseButton"));
				Assert.Equal(new[] { "利用者名とパスワードを入力してください。", "利用者名とパスワードを入力してください。",
					"利用者を選択してください。", "ログイン中の利用者は削除できません。" }, d.Messages);
				Assert.Equal(new[] { "1|admin|○" }, rows);
			}
		}

		[Fact]
		public void ChangePassword_TheNextLoginTakesTheNewPasswordOnly()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				d.Run(m => Call(m, "ChangePassword"), Login("admin", "adminpass"),
					Do("OKButton", "NowPasswordTextBox", "adminpass", "NewPasswordTextBox", "newpass", "ConfirmPasswordTextBox", "newpass"));
				// In the next run the old password is refused once and the new one then starts the
				// program.
				d.Run(null, Login("admin", "adminpass"), Login("admin", "newpass"));
				Assert.Equal(new[] { "利用者名またはパスワードが違います。" }, d.Messages);
				Assert.False(d.Main.bInitialError);
				Assert.NotEqual(PSCrypt.EncryptString("newpass", MainForm.INIT_KEY), d.StoredPass);
			}
		}

		[Fact]
		public void ChangePassword_RefusesAWrongCurrentAnEmptyOrDifferentNewPassword()
		{
			using (Driver d = new Driver())
			{
				d.Setup();
				// A wrong current password, an empty new one, then mismatched new and confirmation
				// are each refused before the cancel. The original password still logs in
				// afterwards.
				d.Run(m => Call(m, "ChangePassword"), Login("admin", "adminpass"),
					Do("OKButton", "NowPasswordTextBox", "wrong", "NewPasswordTextBox", "a", "ConfirmPasswordTextBox", "a"),
					Do("OKButton", "NowPasswordTextBox", "adminpass", "NewPasswordTextBox", "", "ConfirmPasswordTextBox", ""),
					Do("OKButton", "NewPasswordTextBox", "a", "ConfirmPasswordTextBox", "b"),
					Do("CancelButton1"));
				Assert.Equal(new[] { "現在のパスワードが違います。", "新しいパスワードを入力してください。",
					"新しいパスワードと確認用パスワードが一致しません。" }, d.Messages);
				d.Run(null, Login("admin", "adminpass"));
				Assert.False(d.Main.bInitialError);
			}
		}
	}
}
