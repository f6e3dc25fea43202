/*
 * Lists, adds, updates and deletes department records stored through CommonClass in the data
 * folder. Names are decrypted for display and encrypted on save, keyed by the USB device instance
 * ID. After each successful change the whole list is reloaded, so bushoDataList and the list view
 * rows keep the same order. A selected row index therefore also serves as the record index passed
 * to update and delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class BushoListDialog : Form
	{
		// 部署データ（ファイルの並び順）
		private List<BushoDataClass> bushoDataList = new List<BushoDataClass>();

		public BushoListDialog()
		{
			InitializeComponent();
		}

		private void BushoListDialog_Load(object sender, EventArgs e)
		{
			LoadBushoList();
		}

		// 部署一覧を読み込む
		private void LoadBushoList()
		{
			// Both lists are cleared before loading, so a failed load leaves an empty view instead
			// of stale rows.
			bushoDataList.Clear();
			BushoListView.Items.Clear();
			if (!CommonClass.loadBushoData(ref bushoDataList, MainForm.MainInstance.initialSettingData.DataDir))
			{
				return;
			}
			foreach (BushoDataClass bushoData in bushoDataList)
			{
				ListViewItem item = new ListViewItem(bushoData.intBushoNo.ToString());
				item.SubItems.Add(PSCrypt.DecryptBytes(bushoData.strBushoName, MainForm.MainInstance.initialSettingData.UsbDeviceInstanceID));
				BushoListView.Items.Add(item);
			}
		}

		// 一覧で選択された部署を入力欄に表示する
		private void BushoListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (BushoListView.SelectedItems.Count > 0)
			{
				BushoNameTextBox.Text = BushoListView.SelectedItems[0].SubItems[1].Text;
			}
		}

		// 入力欄から部署データを作る（入力がない場合は null）
		private BushoDataClass MakeBushoData(int intBushoNo)
		{
			if (BushoNameTextBox.Text.Length == 0)
			{
				MessageBox.Show("部署、役職名を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			BushoDataClass bushoData = new BushoDataClass();
			bushoData.intBushoNo = intBushoNo;
			// The name is encrypted into a 128-byte buffer, the same size BushoDataClass allocates
			// for this field.
			bushoData.strBushoName = PSCrypt.EncryptBytes(BushoNameTextBox.Text, MainForm.MainInstance.initialSettingData.UsbDeviceInstanceID, 128);
			return bushoData;
		}

		// 追加ボタン
		private void AddButton_Click(object sender, EventArgs e)
		{
			// The new number is one above the highest existing number, with a minimum of 1. For
			// example, numbers 1, 2 and 5 give 6, and an empty list gives 1, so a number freed by
			// deletion is not reused.
			int intBushoNo = 1;
			foreach (BushoDataClass bushoData in bushoDataList)
			{
				intBushoNo = Math.Max(intBushoNo, bushoData.intBushoNo + 1);
			}
			BushoDataClass newBushoData = MakeBushoData(intBushoNo);
			if (newBushoData != null && CommonClass.saveBushoData(newBushoData, MainForm.MainInstance.initialSettingData.DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "部署No." + intBushoNo + "を追加しました。");
				LoadBushoList();
			}
		}

		// 更新ボタン
		private void UpdateButton_Click(object sender, EventArgs e)
		{
			int intIndex = ClerkListDialog.GetSelectedIndex(BushoListView, "部署、役職");
			if (intIndex < 0)
			{
				return;
			}
			// The record keeps its existing number and only the name changes. The same list index
			// is passed as the record's position in the file.
			BushoDataClass bushoData = MakeBushoData(bushoDataList[intIndex].intBushoNo);
			if (bushoData != null && CommonClass.updateBushoData(bushoData, intIndex, MainForm.MainInstance.initialSettingData.DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "部署No." + bushoData.intBushoNo + "を更新しました。");
				LoadBushoList();
			}
		}

		// 削除ボタン
		private void DeleteButton_Click(object sender, EventArgs e)
		{
			int intIndex = ClerkListDialog.GetSelectedIndex(BushoListView, "部署、役職");
			if (intIndex < 0)
			{
				return;
			}
			if (CommonClass.deleteBushoData(intIndex, MainForm.MainInstance.initialSettingData.DataDir))
			{
				// bushoDataList still holds the records from before the delete, so this logs the
				// deleted row's number. The reload has to come after this line.
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "部署No." + bushoDataList[intIndex].intBushoNo + "を削除しました。");
				LoadBushoList();
			}
		}
	}
}
