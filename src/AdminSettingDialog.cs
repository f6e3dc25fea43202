/*
 * Modal form that checks the company name, company number and data folder entries before closing
 * with OK. It saves nothing itself and only sets DialogResult once every check passes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class AdminSettingDialog : Form
	{
		public AdminSettingDialog()
		{
			InitializeComponent();
		}

		// データ保存先の参照ボタン
		private void DataDirButton_Click(object sender, EventArgs e)
		{
			InitialSettingDialog.SelectFolder(DataDirTextBox);
		}

		// 登録ボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (CompanyNameTextBox.Text.Length == 0 || CompanyNoTextBox.Text.Length == 0 || DataDirTextBox.Text.Length == 0)
			{
				MessageBox.Show("すべての項目を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!Directory.Exists(DataDirTextBox.Text))
			{
				MessageBox.Show("データ保存先のフォルダが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Setting DialogResult closes the modal form. Every failed check returns before this
			// line, so the form stays open for the user to correct the entry.
			DialogResult = DialogResult.OK;
		}
	}
}
