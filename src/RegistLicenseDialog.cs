/*
 * Checks that a chosen license file matches an entered email address before closing with OK. The
 * email's hash is encrypted with MainForm.INIT_KEY and compared with the hash value read from the
 * file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class RegistLicenseDialog : Form
	{
		public RegistLicenseDialog()
		{
			InitializeComponent();
		}

		// ライセンスファイルの参照ボタン
		private void LicenseFileButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofDialog = new OpenFileDialog();
			// The filter limits browsing to files with the .lic extension.
			ofDialog.Filter = "ライセンスファイル(*.lic)|*.lic";
			if (ofDialog.ShowDialog() == DialogResult.OK)
			{
				LicenseFileTextBox.Text = ofDialog.FileName;
			}
			ofDialog.Dispose();
		}

		// 登録ボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			string strHashValue = "";

			if (EmailTextBox.Text.Length == 0 || LicenseFileTextBox.Text.Length == 0)
			{
				MessageBox.Show("メールアドレスとライセンスファイルを入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!File.Exists(LicenseFileTextBox.Text))
			{
				MessageBox.Show("ライセンスファイルが見つかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// On a false result the dialog stays open, and this method shows no message of its
			// own.
			if (!CommonClass.loadLicenseData(ref strHashValue, LicenseFileTextBox.Text))
			{
				return;
			}

			// メールアドレスの暗号化文字列から計算したハッシュ値と、ライセンスファイルのハッシュ値を比較し確認する
			string strLicense = PSCrypt.EncryptString(CommonClass.CreateHashStr(EmailTextBox.Text), MainForm.INIT_KEY);
			// Remove(0, 1) drops the stored value's first character before comparing, so a stored
			// "Xabc" is compared as "abc". The length test comes first because Remove throws on an
			// empty string.
			if (strHashValue.Length == 0 || strLicense.CompareTo(strHashValue.Remove(0, 1)) != 0)
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "メールアドレスに一致しないライセンスファイルのため、登録できませんでした。");
				MessageBox.Show("メールアドレスとライセンスファイルが一致しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
