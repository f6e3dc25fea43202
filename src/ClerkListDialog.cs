/*
 * Lets the user add, update and delete employees and their family members, keeping the decrypted
 * view in two list views in step with the data files. Department, employee and family records are
 * loaded through CommonClass from the data directory. Names and My Numbers are stored encrypted
 * with PSCrypt, keyed by the settings' USB device InstanceID, and are decrypted only for display.
 * The in-memory lists keep file order, so an employee row index is also the record position that
 * update and delete pass to CommonClass. Family rows are filtered by employee, so each carries its
 * familyDataList position in Tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class ClerkListDialog : Form
	{
		// 部署、従業員、家族データ（ファイルの並び順）
		private List<BushoDataClass> bushoDataList = new List<BushoDataClass>();
		/// <summary>
		/// LoadClerkList adds exactly one row per record in order, so a ClerkListView row index is
		/// an index into this list.
		/// </summary>
		private List<ClerkDataClass> clerkDataList = new List<ClerkDataClass>();
		/// <summary>
		/// Holds the families of every employee; the family view shows only one employee's subset.
		/// </summary>
		private List<FamilyDataClass> familyDataList = new List<FamilyDataClass>();

		public ClerkListDialog()
		{
			InitializeComponent();
		}

		// 暗号化のキー（認証用USBメモリーの InstanceID）
		private static string Key
		{
			// Read from the settings on each access, so a changed InstanceID applies to the next
			// encrypt or decrypt; records written under another value do not decrypt.
			get { return MainForm.MainInstance.initialSettingData.UsbDeviceInstanceID; }
		}

		// データ保存先
		private static string DataDir
		{
			get { return MainForm.MainInstance.initialSettingData.DataDir; }
		}

		// 部署番号から部署名を取得する（ない場合は空白）
		public static string GetBushoName(List<BushoDataClass> bushoList, int intBushoNo)
		{
			// Linear search where the first match wins. An unknown number gives a blank name, for
			// example intBushoNo 0, which MakeClerkData stores when no department is selected,
			// unless a department really uses 0.
			BushoDataClass bushoData = bushoList.Find(delegate(BushoDataClass bcFind) { return bcFind.intBushoNo == intBushoNo; });
			return (bushoData == null) ? "" : PSCrypt.DecryptBytes(bushoData.strBushoName, Key);
		}

		private void ClerkListDialog_Load(object sender, EventArgs e)
		{
			// On a failed load the handler stops before the relation default and the employee
			// list, so both list views stay empty.
			if (!CommonClass.loadBushoData(ref bushoDataList, DataDir))
			{
				return;
			}
			foreach (BushoDataClass bushoData in bushoDataList)
			{
				BushoComboBox.Items.Add(PSCrypt.DecryptBytes(bushoData.strBushoName, Key));
			}
			// Preselects the first relation so a family can be made without touching the combo.
			KubunComboBox.SelectedIndex = 0;
			LoadClerkList();
		}

		// 従業員一覧と家族データを読み込む
		private void LoadClerkList()
		{
			// Everything is cleared first so a reload never duplicates rows; if either load fails
			// the views stay empty.
			clerkDataList.Clear();
			familyDataList.Clear();
			ClerkListView.Items.Clear();
			FamilyListView.Items.Clear();
			// The || short-circuits, so family data is not read when the employee load fails.
			if (!CommonClass.loadClerkData(ref clerkDataList, DataDir) || !CommonClass.loadFamilyData(ref familyDataList, DataDir))
			{
				return;
			}
			foreach (ClerkDataClass clerkData in clerkDataList)
			{
				ListViewItem item = new ListViewItem(clerkData.intClerkNo.ToString());
				item.SubItems.Add(PSCrypt.DecryptBytes(clerkData.strClerkName, Key));
				item.SubItems.Add(GetBushoName(bushoDataList, clerkData.intBushoNo));
				// The date is stored as space-padded ASCII text and is shown only when the flag is
				// 1; Trim removes the padding.
				item.SubItems.Add(clerkData.bTaishokuFlg == 1 ? Encoding.ASCII.GetString(clerkData.strTaishokubi).Trim() : "");
				ClerkListView.Items.Add(item);
			}
		}

		// 選択された従業員の家族一覧を表示する（Tag は家族データの位置）
		private void LoadFamilyList(int intClerkNo)
		{
			FamilyListView.Items.Clear();
			// An index loop rather than foreach, so the list position i can go into Tag.
			for (int i = 0; i < familyDataList.Count; i++)
			{
				if (familyDataList[i].intClerkNo == intClerkNo)
				{
					ListViewItem item = new ListViewItem(familyDataList[i].intFamilyNo.ToString());
					item.SubItems.Add(PSCrypt.DecryptBytes(familyDataList[i].strFamilyName, Key));
					item.SubItems.Add(CommonClass.GetFamilyKubunStr(familyDataList[i].intKubun));
					// Tag stays valid only until familyDataList changes; every handler that
					// changes the list rebuilds this view afterwards.
					item.Tag = i;
					FamilyListView.Items.Add(item);
				}
			}
		}

		// 一覧で選択された従業員を入力欄に表示する
		private void ClerkListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With no selection only the family view is cleared; the input fields keep their
			// previous values.
			if (ClerkListView.SelectedIndices.Count == 0)
			{
				FamilyListView.Items.Clear();
				return;
			}
			// Uses the row index directly as the list position, which is valid because of the
			// file-order invariant.
			ClerkDataClass clerkData = clerkDataList[ClerkListView.SelectedIndices[0]];
			ClerkNameTextBox.Text = PSCrypt.DecryptBytes(clerkData.strClerkName, Key);
			// FindIndex returns -1 for a department not in the list, which leaves the combo with
			// no selection.
			BushoComboBox.SelectedIndex = bushoDataList.FindIndex(delegate(BushoDataClass bcFind) { return bcFind.intBushoNo == clerkData.intBushoNo; });
			MyNumberTextBox.Text = PSCrypt.DecryptBytes(clerkData.strMyNumber, Key);
			TaishokuCheckBox.Checked = (clerkData.bTaishokuFlg == 1);
			TaishokubiDateTimePicker.Value = DateTime.Parse(Encoding.ASCII.GetString(clerkData.strTaishokubi));
			LoadFamilyList(clerkData.intClerkNo);
		}

		// 一覧で選択された家族を入力欄に表示する
		private void FamilyListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FamilyListView.SelectedItems.Count == 0)
			{
				return;
			}
			// Tag maps the selected row back to its position in the full family list.
			FamilyDataClass familyData = familyDataList[(int)FamilyListView.SelectedItems[0].Tag];
			FamilyNameTextBox.Text = PSCrypt.DecryptBytes(familyData.strFamilyName, Key);
			KubunComboBox.SelectedItem = CommonClass.GetFamilyKubunStr(familyData.intKubun);
			FamilyMyNumberTextBox.Text = PSCrypt.DecryptBytes(familyData.strMyNumber, Key);
		}

		// 氏名とマイナンバー（12桁の数字）を確認する
		private static bool CheckNameAndMyNumber(string strName, string strMyNumber)
		{
			// Only an empty name is rejected; a name of spaces passes.
			if (strName.Length == 0)
			{
				MessageBox.Show("氏名を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// Requires exactly twelve ASCII digits: "123456789012" passes, while "1234 5678 9012"
			// and full-width digits fail.
			if (!Regex.IsMatch(strMyNumber, "^[0-9]{12}$"))
			{
				MessageBox.Show("マイナンバーは12桁の数字で入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		// 入力欄から従業員データを作る（入力に誤りがある場合は null）
		private ClerkDataClass MakeClerkData(int intClerkNo)
		{
			// Validation shows its own message, so callers only check for null.
			if (!CheckNameAndMyNumber(ClerkNameTextBox.Text, MyNumberTextBox.Text))
			{
				return null;
			}
			ClerkDataClass clerkData = new ClerkDataClass();
			clerkData.intClerkNo = intClerkNo;
			// No selection stores department number 0, which GetBushoName then shows as blank.
			clerkData.intBushoNo = (BushoComboBox.SelectedIndex >= 0) ? bushoDataList[BushoComboBox.SelectedIndex].intBushoNo : 0;
			// The lengths 128 and 64 are the fixed record field sizes that EncryptBytes pads to
			// with '\0'.
			clerkData.strClerkName = PSCrypt.EncryptBytes(ClerkNameTextBox.Text, Key, 128);
			clerkData.strMyNumber = PSCrypt.EncryptBytes(MyNumberTextBox.Text, Key, 64);
			clerkData.bTaishokuFlg = (byte)(TaishokuCheckBox.Checked ? 1 : 0);
			// Space-padded to 10 characters; a shorter short-date string such as one with
			// one-digit month and day ends in spaces.
			clerkData.strTaishokubi = Encoding.ASCII.GetBytes(TaishokubiDateTimePicker.Value.ToShortDateString().PadRight(10));
			return clerkData;
		}

		// 入力欄から家族データを作る（入力に誤りがある場合は null）
		private FamilyDataClass MakeFamilyData(int intFamilyNo, int intClerkNo)
		{
			if (!CheckNameAndMyNumber(FamilyNameTextBox.Text, FamilyMyNumberTextBox.Text))
			{
				return null;
			}
			FamilyDataClass familyData = new FamilyDataClass();
			familyData.intFamilyNo = intFamilyNo;
			familyData.intClerkNo = intClerkNo;
			// Converts the displayed relation text back to its number, the reverse of
			// GetFamilyKubunStr.
			familyData.intKubun = CommonClass.GetFamilyKubunNo((string)KubunComboBox.SelectedItem);
			familyData.strFamilyName = PSCrypt.EncryptBytes(FamilyNameTextBox.Text, Key, 128);
			familyData.strMyNumber = PSCrypt.EncryptBytes(FamilyMyNumberTextBox.Text, Key, 64);
			return familyData;
		}

		// 一覧で選択された行の位置（選択されていない場合はメッセージを表示して -1）
		public static int GetSelectedIndex(ListView listView, string strTarget)
		{
			// Shows its own message on no selection, so callers just return on -1.
			if (listView.SelectedIndices.Count == 0)
			{
				MessageBox.Show(strTarget + "を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			return listView.SelectedIndices[0];
		}

		// 従業員の追加ボタン
		private void ClerkAddButton_Click(object sender, EventArgs e)
		{
			// The next number is the largest existing number plus one, and at least 1: for
			// existing 1, 2 and 5 it gives 6, so a gap is never refilled.
			int intClerkNo = 1;
			foreach (ClerkDataClass clerkData in clerkDataList)
			{
				intClerkNo = Math.Max(intClerkNo, clerkData.intClerkNo + 1);
			}
			ClerkDataClass newClerkData = MakeClerkData(intClerkNo);
			// Nothing is saved if validation fails; on success the list is reread so row indexes
			// match the file again.
			if (newClerkData != null && CommonClass.saveClerkData(newClerkData, DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "従業員No." + intClerkNo + "を追加しました。");
				LoadClerkList();
			}
		}

		// 従業員の更新ボタン
		private void ClerkUpdateButton_Click(object sender, EventArgs e)
		{
			int intIndex = GetSelectedIndex(ClerkListView, "従業員");
			if (intIndex < 0)
			{
				return;
			}
			// Keeps the employee's existing number and passes the row index as the record
			// position.
			ClerkDataClass clerkData = MakeClerkData(clerkDataList[intIndex].intClerkNo);
			if (clerkData != null && CommonClass.updateClerkData(clerkData, intIndex, DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "従業員No." + clerkData.intClerkNo + "を更新しました。");
				LoadClerkList();
			}
		}

		// 従業員の削除ボタン（その従業員の家族も削除する）
		private void ClerkDeleteButton_Click(object sender, EventArgs e)
		{
			int intIndex = GetSelectedIndex(ClerkListView, "従業員");
			if (intIndex < 0)
			{
				return;
			}
			int intClerkNo = clerkDataList[intIndex].intClerkNo;
			// The employee record is deleted first, then the family file is rewritten without that
			// employee's families; && skips the rewrite if the deletion fails.
			if (CommonClass.deleteClerkData(intIndex, DataDir)
				&& CommonClass.saveAllFamilyData(familyDataList.FindAll(delegate(FamilyDataClass fcFind) { return fcFind.intClerkNo != intClerkNo; }), DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "従業員No." + intClerkNo + "とその家族を削除しました。");
			}
			// Reloads whether or not the save succeeded, so the view shows what is on disk.
			LoadClerkList();
		}

		// 家族の追加ボタン
		private void FamilyAddButton_Click(object sender, EventArgs e)
		{
			int intIndex = GetSelectedIndex(ClerkListView, "従業員");
			if (intIndex < 0)
			{
				return;
			}
			// The maximum runs over all families, so family numbers are unique across employees,
			// not per employee.
			int intFamilyNo = 1;
			foreach (FamilyDataClass familyData in familyDataList)
			{
				intFamilyNo = Math.Max(intFamilyNo, familyData.intFamilyNo + 1);
			}
			FamilyDataClass newFamilyData = MakeFamilyData(intFamilyNo, clerkDataList[intIndex].intClerkNo);
			if (newFamilyData != null && CommonClass.saveFamilyData(newFamilyData, DataDir))
			{
				// The new record is appended in memory so the list matches the saved data without
				// rereading the file.
				familyDataList.Add(newFamilyData);
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "家族No." + intFamilyNo + "を追加しました。");
				LoadFamilyList(newFamilyData.intClerkNo);
			}
		}

		// 家族の更新ボタン
		private void FamilyUpdateButton_Click(object sender, EventArgs e)
		{
			int intIndex = GetSelectedIndex(FamilyListView, "家族");
			if (intIndex < 0)
			{
				return;
			}
			// Row index → Tag → position in familyDataList.
			int intFamilyIndex = (int)FamilyListView.Items[intIndex].Tag;
			FamilyDataClass familyData = MakeFamilyData(familyDataList[intFamilyIndex].intFamilyNo, familyDataList[intFamilyIndex].intClerkNo);
			if (familyData == null)
			{
				return;
			}
			// Replaced in place so file order is kept; the whole family list is then rewritten.
			familyDataList[intFamilyIndex] = familyData;
			if (CommonClass.saveAllFamilyData(familyDataList, DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "家族No." + familyData.intFamilyNo + "を更新しました。");
				LoadFamilyList(familyData.intClerkNo);
			}
		}

		// 家族の削除ボタン
		private void FamilyDeleteButton_Click(object sender, EventArgs e)
		{
			int intIndex = GetSelectedIndex(FamilyListView, "家族");
			if (intIndex < 0)
			{
				return;
			}
			FamilyDataClass familyData = familyDataList[(int)FamilyListView.Items[intIndex].Tag];
			familyDataList.Remove(familyData);
			if (CommonClass.saveAllFamilyData(familyDataList, DataDir))
			{
				CommonClass.WriteLog(MainForm.MainInstance.logWriter, "家族No." + familyData.intFamilyNo + "を削除しました。");
			}
			LoadFamilyList(familyData.intClerkNo);
		}
	}
}
