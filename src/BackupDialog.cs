/*
 * Copies the program's data files from the configured data folder into a folder the user picks,
 * overwriting any files of the same name there. The file list is fixed in BACKUP_FILES, and the
 * source folder comes from the main form's settings. Both failure and success are written to the
 * main form's log writer.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class BackupDialog : Form
	{
		// バックアップするファイル
		private static readonly string[] BACKUP_FILES = { MainForm.INITIAL_SETTING_FILE, MainForm.USER_DATA_FILE, MainForm.BUSHO_DATA_FILE,
			MainForm.CLERK_DATA_FILE, MainForm.FAMILY_DATA_FILE, MainForm.LICENSE_FILE };

		public BackupDialog()
		{
			InitializeComponent();
		}

		// バックアップ先の参照ボタン
		private void BackupDirButton_Click(object sender, EventArgs e)
		{
			InitialSettingDialog.SelectFolder(BackupDirTextBox);
		}

		// 開始ボタン
		private void StartButton_Click(object sender, EventArgs e)
		{
			MainForm mainForm = MainForm.MainInstance;
			string strDataDir = mainForm.initialSettingData.DataDir;

			if (BackupDirTextBox.Text.Length == 0)
			{
				MessageBox.Show("バックアップ先のフォルダを指定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// An exception on any file stops the loop. Files copied before it stay in the backup
			// folder, and the dialog remains open.
			try
			{
				foreach (string strFile in BACKUP_FILES)
				{
					// A missing source file is skipped without a message, so a backup taken before
					// some data file exists still succeeds with fewer files.
					if (File.Exists(strDataDir + "\\" + strFile))
					{
						File.Copy(strDataDir + "\\" + strFile, BackupDirTextBox.Text + "\\" + strFile, true);
					}
				}
			}
			catch (Exception ex)
			{
				CommonClass.WriteLog(mainForm.logWriter, ex.Message);
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommonClass.WriteLog(mainForm.logWriter, BackupDirTextBox.Text + " へバックアップを行いました。");
			MessageBox.Show("バックアップが完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
	}
}
