/*
 * Detects a replacement authentication USB memory when OK is pressed and keeps its encrypted
 * instance ID. The caller reads that ID through getNewUsbDeviceInstanceID after an OK result.
 */
using System;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class ChangeUSBMemoryDialog : Form
	{
		// 新しい認証用USBメモリーの InstanceID（暗号化）
		private string strNewUsbDeviceInstanceID = "";

		public ChangeUSBMemoryDialog()
		{
			InitializeComponent();
		}

		// 新しい認証用USBメモリーの InstanceID（暗号化）を返す
		public string getNewUsbDeviceInstanceID()
		{
			return strNewUsbDeviceInstanceID;
		}

		// OKボタン
		private void OKButton_Click(object sender, EventArgs e)
		{
			strNewUsbDeviceInstanceID = CommonClass.ReadUSBDeviceInstanceID();
			// An empty ID means detection failed. The dialog stays open so the user can insert a
			// single device and try again.
			if (strNewUsbDeviceInstanceID.Length == 0)
			{
				MessageBox.Show("新しい認証用USBメモリーを検出できません。" + "\n" + "新しい認証用USBメモリーを1つだけ挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
