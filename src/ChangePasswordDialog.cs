/*
 * Checks a password change and closes with OK only when the current password verifies against the
 * logged-in user's stored value and the new one is non-empty and confirmed; it saves nothing
 * itself.
 */
using System;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class ChangePasswordDialog : Form
	{
		public ChangePasswordDialog()
		{
			InitializeComponent();
		}

		// 変更するボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (!PSCrypt.VerifyPassword(NowPasswordTextBox.Text, MainForm.MainInstance.loginUser.UserPass))
			{
				MessageBox.Show("現在のパスワードが違います。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (NewPasswordTextBox.Text.Length == 0)
			{
				MessageBox.Show("新しいパスワードを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (NewPasswordTextBox.Text != ConfirmPasswordTextBox.Text)
			{
				MessageBox.Show("新しいパスワードと確認用パスワードが一致しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Each failed check returns early, so only a full pass sets this and closes the
			// dialog.
			DialogResult = DialogResult.OK;
		}
	}
}
