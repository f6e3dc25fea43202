/*
 * Lists, adds, updates and deletes the users in the data folder's user file through CommonClass.
 * LoadUserList refills userDataList and the list view in the same order, so a row index is also
 * the record index passed to updateUserData and deleteUserData. Names are encrypted and decrypted
 * with MainForm.INIT_KEY, and passwords are kept only as a hash. Each successful change is logged
 * and then followed by a full reload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class UserListDialog : Form
	{
		// 利用者データ（ファイルの並び順）
		private List<UserDataClass> userDataList = new List<UserDataClass>();

		public UserListDialog()
		{
			InitializeComponent();
		}

		private void UserListDialog_Load(object sender, EventArgs e)
		{
			LoadUserList();
		}

		// 利用者一覧を読み込む
		private void LoadUserList()
		{
			// Both are cleared before loading, so a failed load leaves the dialog empty instead of
			// showing old rows.
			userDataList.Clear();
			UserListView.Items.Clear();
			if (!CommonClass.loadUserData(ref userDataList, MainForm.MainInstance.initialSettingData.DataDir))
			{
				return;
			}
			foreach (UserDataClass userData in userDataList)
			{
				ListViewItem item = new ListViewItem(userData.intUserNo.ToString());
				item.SubItems.Add(PSCrypt.DecryptBytes(userData.strUserName, MainForm.INIT_KEY));
				item.SubItems.Add(userData.bAdminFlg == 1 ? "○" : "");
				UserListView.Items.Add(item);
			}
		}

		// 一覧で選択された利用者を入力欄に表示する
		private void UserListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (UserListView.SelectedItems.Count == 0)
			{
				return;
			}
			UserNameTextBox.Text = UserListView.SelectedItems[0].SubItems[1].Text;
			PasswordTextBox.Text = "";
			// The password box is emptied because only a hash is stored. The flag is read from
			// userDataList at the row's index, which relies on the view and the list keeping the
			// same order.
			AdminCheckBox.Checked = (userDataList[UserListView.SelectedIndices[0]].bAdminFlg == 1);
		}

		// 入力欄から利用者データを作る（入力がない場合は null）
		private UserDataClass MakeUserData(int intUserNo)
		{
			if (UserNameTextBox.Text.Length == 0 || PasswordTextBox.Text.Length == 0)
			{
				MessageBox.Show("利用者名とパスワードを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			UserDataClass userData = new UserDataClass();
			userData.intUserNo = intUserNo;
			userData.strUserName = PSCrypt.EncryptBytes(UserNameTextBox.Text, MainForm.INIT_KEY, 128);
			// The hash text is padded with NULs to 128 characters before ASCII encoding, which is
			// the width of the record's password field.
			userData.strUserPass = Encoding.ASCII.GetBytes(PSCrypt.HashPassword(PasswordTextBox.Text).PadRight(128, '\0'));
			userData.bAdminFlg = (byte)(AdminCheckBox.Checked ? 1 : 0);
			return userData;
		}

		// 追加ボタン
		private void AddButton_Click(object sender, EventArgs e)
		{
			// The next number is one above the highest in use, and at least 1. For example,
			// numbers 1, 2 and 5 give 6, and an empty list gives 1.
			int intUserNo = 1;
			foreach (UserDataClass userData in userDataList)
			{
				intUserNo = Math.Max(intUserNo, userData.intUserNo + 1);
			}
			UserDataClass newUserData = MakeUserData(intUserNo);
			if (newUserData != null && CommonClass.saveUserData(newUserData, MainForm.MainInstance.initialSettingData.DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "利用者No." + intUserNo + "を追加しました。");
				LoadUserList();
			}
		}

		// 更新ボタン
		private void UpdateButton_Click(object sender, EventArgs e)
		{
			MainForm mainForm = MainForm.MainInstance;
			// A negative index means no row is selected, and nothing else happens.
			int intIndex = ClerkListDialog.GetSelectedIndex(UserListView, "利用者");
			if (intIndex < 0)
			{
				return;
			}
			UserDataClass userData = MakeUserData(userDataList[intIndex].intUserNo);
			if (userData != null && CommonClass.updateUserData(userData, intIndex, mainForm.initialSettingData.DataDir))
			{
				// ログイン中の利用者の場合は、ログイン情報も変更する
				if (userData.intUserNo == mainForm.loginUser.UserNo)
				{
					mainForm.loginUser.UserName = UserNameTextBox.Text;
					// The in-memory login record takes the stored hash text with its NUL padding
					// trimmed.
					mainForm.loginUser.UserPass = Encoding.ASCII.GetString(userData.strUserPass).TrimEnd('\0');
					mainForm.loginUser.AdminFlg = AdminCheckBox.Checked;
				}
				CommonClass.WriteLog(mainForm.logWriter, "利用者No." + userData.intUserNo + "を更新しました。");
				LoadUserList();
			}
		}

		// 削除ボタン
		private void DeleteButton_Click(object sender, EventArgs e)
		{
			MainForm mainForm = MainForm.MainInstance;
			int intIndex = ClerkListDialog.GetSelectedIndex(UserListView, "利用者");
			if (intIndex < 0)
			{
				return;
			}
			int intUserNo = userDataList[intIndex].intUserNo;
			if (intUserNo == mainForm.loginUser.UserNo)
			{
				MessageBox.Show("ログイン中の利用者は削除できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (CommonClass.deleteUserData(intIndex, mainForm.initialSettingData.DataDir))
			{
				CommonClass.WriteLog(mainForm.logWriter, "利用者No." + intUserNo + "を削除しました。");
				LoadUserList();
			}
		}
	}
}
