/*
 * Checks a user name and password against the stored user records. On success it fills MainForm's
 * loginUser and closes with OK. The name is compared in encrypted form, which works because
 * PSCrypt gives the same ciphertext for the same text and key. A stored password with no colon is
 * replaced by a PBKDF2 hash once it has been verified.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class LoginDialog : Form
	{
		public LoginDialog()
		{
			InitializeComponent();
		}

		// ログインボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			MainForm mainForm = MainForm.MainInstance;
			List<UserDataClass> userDataList = new List<UserDataClass>();

			// Empty input is rejected before the user file is read.
			if (UserNameTextBox.Text.Length == 0 || PasswordTextBox.Text.Length == 0)
			{
				MessageBox.Show("利用者名とパスワードを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!CommonClass.loadUserData(ref userDataList, mainForm.initialSettingData.DataDir))
			{
				return;
			}

			// 暗号化した利用者名とパスワードのハッシュ値で利用者を探す
			string strUserName = PSCrypt.EncryptString(UserNameTextBox.Text, MainForm.INIT_KEY);
			UserDataClass userData = userDataList.Find(
				delegate(UserDataClass ucFind)
				{
					// TrimEnd strips record padding; the name and the password must both match the
					// same record, and the first such record wins.
					return Encoding.ASCII.GetString(ucFind.strUserName).TrimEnd('\0') == strUserName
						&& PSCrypt.VerifyPassword(PasswordTextBox.Text, Encoding.ASCII.GetString(ucFind.strUserPass).TrimEnd('\0'));
				});
			if (userData == null)
			{
				CommonClass.WriteLog(mainForm.logWriter, "ログインに失敗しました。");
				MessageBox.Show("利用者名またはパスワードが違います。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// 以前の版が暗号化して保存したパスワードは、ハッシュ値にして保存し直す
			string strUserPass = Encoding.ASCII.GetString(userData.strUserPass).TrimEnd('\0');
			// After this, loginUser.UserPass holds hash text in both cases.
			if (!PSCrypt.IsHashedPassword(strUserPass))
			{
				strUserPass = PSCrypt.HashPassword(PasswordTextBox.Text);
				CommonClass.changeUserPassword(userData.intUserNo, strUserPass, mainForm.initialSettingData.DataDir);
			}

			mainForm.loginUser.UserNo = userData.intUserNo;
			mainForm.loginUser.UserName = UserNameTextBox.Text;
			mainForm.loginUser.UserPass = strUserPass;
			mainForm.loginUser.AdminFlg = (userData.bAdminFlg == 1);
			CommonClass.WriteLog(mainForm.logWriter, "利用者No." + userData.intUserNo + "がログインしました。");
			// Setting DialogResult closes the modal dialog; the failure paths return and leave it
			// open.
			DialogResult = DialogResult.OK;
		}
	}
}
