/*
 * First-run form that checks the company, administrator, password and data folder entries, then
 * captures the authentication USB memory's instance ID before closing with OK. The static
 * SelectFolder helper also serves the browse buttons of the admin setting and backup dialogs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class InitialSettingDialog : Form
	{
		// 認証用USBメモリーの InstanceID
		private string strUsbDeviceInstanceID = "";

		public InitialSettingDialog()
		{
			InitializeComponent();
		}

		// 認証用USBメモリーの InstanceID を返す（USBメモリーがない場合は空白）
		public string getUsbDeviceInstanceID()
		{
			return strUsbDeviceInstanceID;
		}

		// フォルダを選択してテキストボックスに設定する
		public static void SelectFolder(TextBox textBox)
		{
			FolderBrowserDialog fbDialog = new FolderBrowserDialog();
			// Seeding the dialog with the current text opens it at the previously chosen folder. A
			// cancelled browse leaves the text unchanged.
			fbDialog.SelectedPath = textBox.Text;
			if (fbDialog.ShowDialog() == DialogResult.OK)
			{
				textBox.Text = fbDialog.SelectedPath;
			}
			fbDialog.Dispose();
		}

		// データ保存先の参照ボタン
		private void DataDirButton_Click(object sender, EventArgs e)
		{
			SelectFolder(DataDirTextBox);
		}

		// 登録ボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (CompanyNameTextBox.Text.Length == 0 || CompanyNoTextBox.Text.Length == 0 || AdminNameTextBox.Text.Length == 0
				|| PasswordTextBox.Text.Length == 0 || DataDirTextBox.Text.Length == 0)
			{
				MessageBox.Show("すべての項目を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// This runs after the empty-field check. An empty confirmation against a filled
			// password is therefore reported as a mismatch.
			if (PasswordTextBox.Text != ConfirmPasswordTextBox.Text)
			{
				MessageBox.Show("パスワードと確認用パスワードが一致しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!Directory.Exists(DataDirTextBox.Text))
			{
				MessageBox.Show("データ保存先のフォルダが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			strUsbDeviceInstanceID = CommonClass.getUsbDeviceInstanceID();
			// In debug mode an empty ID is accepted, so getUsbDeviceInstanceID can return an empty
			// string after an OK result.
			if (strUsbDeviceInstanceID.Length == 0 && !MainForm.MainInstance.bDebugMode)
			{
				MessageBox.Show("認証用USBメモリーを検出できません。" + "\n" + "認証用にするUSBメモリーを1つだけ挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommonClass.WriteLog(MainForm.MainInstance.logWriter, "初期設定画面が、登録ボタンで閉じられました。");
			DialogResult = DialogResult.OK;
		}
	}
}
