/*
 * Shows every employee's My Number followed by the My Numbers of that employee's family, for
 * viewing only. All three data files are loaded fresh, and any failed load leaves the list empty.
 * Employee rows give number, department, name, the fixed relation "本人" and the number. Family rows
 * below leave number and department blank so they read as part of the row above.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sohomyno
{
	public partial class MyNoDispListDialog : Form
	{
		public MyNoDispListDialog()
		{
			InitializeComponent();
		}

		// 従業員とその家族のマイナンバーを一覧に表示する
		private void MyNoDispListDialog_Load(object sender, EventArgs e)
		{
			InitialSettingClass initialSettingData = MainForm.MainInstance.initialSettingData;
			List<BushoDataClass> bushoDataList = new List<BushoDataClass>();
			List<ClerkDataClass> clerkDataList = new List<ClerkDataClass>();
			List<FamilyDataClass> familyDataList = new List<FamilyDataClass>();

			if (!CommonClass.loadBushoData(ref bushoDataList, initialSettingData.DataDir)
				|| !CommonClass.loadClerkData(ref clerkDataList, initialSettingData.DataDir)
				|| !CommonClass.loadFamilyData(ref familyDataList, initialSettingData.DataDir))
			{
				return;
			}
			foreach (ClerkDataClass clerkData in clerkDataList)
			{
				ListViewItem item = new ListViewItem(clerkData.intClerkNo.ToString());
				item.SubItems.Add(ClerkListDialog.GetBushoName(bushoDataList, clerkData.intBushoNo));
				item.SubItems.Add(PSCrypt.DecryptBytes(clerkData.strClerkName, initialSettingData.UsbDeviceInstanceID));
				item.SubItems.Add("本人");
				item.SubItems.Add(PSCrypt.DecryptBytes(clerkData.strMyNumber, initialSettingData.UsbDeviceInstanceID));
				MyNoListView.Items.Add(item);
				// Rescans the whole family list for each employee, so a family whose employee
				// number matches no employee never appears.
				foreach (FamilyDataClass familyData in familyDataList)
				{
					if (familyData.intClerkNo == clerkData.intClerkNo)
					{
						ListViewItem familyItem = new ListViewItem("");
						familyItem.SubItems.Add("");
						familyItem.SubItems.Add(PSCrypt.DecryptBytes(familyData.strFamilyName, initialSettingData.UsbDeviceInstanceID));
						familyItem.SubItems.Add(CommonClass.GetFamilyKubunStr(familyData.intKubun));
						familyItem.SubItems.Add(PSCrypt.DecryptBytes(familyData.strMyNumber, initialSettingData.UsbDeviceInstanceID));
						MyNoListView.Items.Add(familyItem);
					}
				}
			}
		}
	}
}
