/*
 * Shows the product name, the version, and either a licensed note or the trial end date. The
 * caller must set LicenseFlg and CreateDate before showing the form, because they are read only on
 * load.
 */
using System;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class VersionDialog : Form
	{
		// ライセンス登録済みフラグ
		public bool LicenseFlg;

		// 作成日（試用期間の起算日）
		public DateTime CreateDate;

		public VersionDialog()
		{
			InitializeComponent();
		}

		// 表示時にバージョンとライセンスの状態を設定する
		private void VersionDialog_Load(object sender, EventArgs e)
		{
			ProductNameLabel.Text = Application.ProductName;
			VersionLabel.Text = "バージョン " + Application.ProductVersion;
			if (LicenseFlg)
			{
				LicenseLabel.Text = "ライセンス登録済み";
			}
			else
			{
				// The trial end is CreateDate plus MAX_TRIAL_DAYS, shown in the short date format.
				LicenseLabel.Text = "試用版（試用期限 " + CreateDate.AddDays(MainForm.MAX_TRIAL_DAYS).ToShortDateString() + "）";
			}
		}
	}
}
