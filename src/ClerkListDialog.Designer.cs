namespace sohomyno
{
	partial class ClerkListDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ClerkListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ClerkNameTextBox = new System.Windows.Forms.TextBox();
			this.BushoComboBox = new System.Windows.Forms.ComboBox();
			this.MyNumberTextBox = new System.Windows.Forms.TextBox();
			this.TaishokuCheckBox = new System.Windows.Forms.CheckBox();
			this.TaishokubiDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.ClerkAddButton = new System.Windows.Forms.Button();
			this.ClerkUpdateButton = new System.Windows.Forms.Button();
			this.ClerkDeleteButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.FamilyListView = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.FamilyNameTextBox = new System.Windows.Forms.TextBox();
			this.KubunComboBox = new System.Windows.Forms.ComboBox();
			this.FamilyMyNumberTextBox = new System.Windows.Forms.TextBox();
			this.FamilyAddButton = new System.Windows.Forms.Button();
			this.FamilyUpdateButton = new System.Windows.Forms.Button();
			this.FamilyDeleteButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ClerkListView
			// 
			this.ClerkListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4});
			this.ClerkListView.FullRowSelect = true;
			this.ClerkListView.HideSelection = false;
			this.ClerkListView.Location = new System.Drawing.Point(12, 12);
			this.ClerkListView.MultiSelect = false;
			this.ClerkListView.Size = new System.Drawing.Size(640, 180);
			this.ClerkListView.TabIndex = 0;
			this.ClerkListView.View = System.Windows.Forms.View.Details;
			this.ClerkListView.SelectedIndexChanged += new System.EventHandler(this.ClerkListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 60;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "氏名";
			this.columnHeader2.Width = 220;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "部署、役職";
			this.columnHeader3.Width = 200;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "退職日";
			this.columnHeader4.Width = 130;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 205);
			this.label1.Text = "氏名";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 240);
			this.label2.Text = "部署、役職";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 275);
			this.label3.Text = "マイナンバー";
			// 
			// ClerkNameTextBox
			// 
			this.ClerkNameTextBox.Location = new System.Drawing.Point(130, 202);
			this.ClerkNameTextBox.MaxLength = 31;
			this.ClerkNameTextBox.Size = new System.Drawing.Size(250, 26);
			this.ClerkNameTextBox.TabIndex = 1;
			// 
			// BushoComboBox
			// 
			this.BushoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BushoComboBox.Location = new System.Drawing.Point(130, 237);
			this.BushoComboBox.Size = new System.Drawing.Size(250, 26);
			this.BushoComboBox.TabIndex = 2;
			// 
			// MyNumberTextBox
			// 
			this.MyNumberTextBox.Location = new System.Drawing.Point(130, 272);
			this.MyNumberTextBox.MaxLength = 12;
			this.MyNumberTextBox.Size = new System.Drawing.Size(250, 26);
			this.MyNumberTextBox.TabIndex = 3;
			// 
			// TaishokuCheckBox
			// 
			this.TaishokuCheckBox.AutoSize = true;
			this.TaishokuCheckBox.Location = new System.Drawing.Point(400, 204);
			this.TaishokuCheckBox.TabIndex = 4;
			this.TaishokuCheckBox.Text = "退職";
			// 
			// TaishokubiDateTimePicker
			// 
			this.TaishokubiDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.TaishokubiDateTimePicker.Location = new System.Drawing.Point(480, 202);
			this.TaishokubiDateTimePicker.Size = new System.Drawing.Size(170, 26);
			this.TaishokubiDateTimePicker.TabIndex = 5;
			// 
			// ClerkAddButton
			// 
			this.ClerkAddButton.Location = new System.Drawing.Point(400, 265);
			this.ClerkAddButton.Size = new System.Drawing.Size(80, 35);
			this.ClerkAddButton.TabIndex = 6;
			this.ClerkAddButton.Text = "追加";
			this.ClerkAddButton.Click += new System.EventHandler(this.ClerkAddButton_Click);
			// 
			// ClerkUpdateButton
			// 
			this.ClerkUpdateButton.Location = new System.Drawing.Point(486, 265);
			this.ClerkUpdateButton.Size = new System.Drawing.Size(80, 35);
			this.ClerkUpdateButton.TabIndex = 7;
			this.ClerkUpdateButton.Text = "更新";
			this.ClerkUpdateButton.Click += new System.EventHandler(this.ClerkUpdateButton_Click);
			// 
			// ClerkDeleteButton
			// 
			this.ClerkDeleteButton.Location = new System.Drawing.Point(572, 265);
			this.ClerkDeleteButton.Size = new System.Drawing.Size(80, 35);
			this.ClerkDeleteButton.TabIndex = 8;
			this.ClerkDeleteButton.Text = "削除";
			this.ClerkDeleteButton.Click += new System.EventHandler(this.ClerkDeleteButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.FamilyListView, this.label4, this.label5, this.label6, this.FamilyNameTextBox, this.KubunComboBox,
			this.FamilyMyNumberTextBox, this.FamilyAddButton, this.FamilyUpdateButton, this.FamilyDeleteButton});
			this.groupBox1.Location = new System.Drawing.Point(12, 310);
			this.groupBox1.Size = new System.Drawing.Size(640, 270);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.Text = "選択した従業員の家族";
			// 
			// FamilyListView
			// 
			this.FamilyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5, this.columnHeader6, this.columnHeader7});
			this.FamilyListView.FullRowSelect = true;
			this.FamilyListView.HideSelection = false;
			this.FamilyListView.Location = new System.Drawing.Point(10, 25);
			this.FamilyListView.MultiSelect = false;
			this.FamilyListView.Size = new System.Drawing.Size(620, 120);
			this.FamilyListView.TabIndex = 0;
			this.FamilyListView.View = System.Windows.Forms.View.Details;
			this.FamilyListView.SelectedIndexChanged += new System.EventHandler(this.FamilyListView_SelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "No";
			this.columnHeader5.Width = 60;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "氏名";
			this.columnHeader6.Width = 300;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "続柄";
			this.columnHeader7.Width = 120;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 158);
			this.label4.Text = "氏名";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 193);
			this.label5.Text = "続柄";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 228);
			this.label6.Text = "マイナンバー";
			// 
			// FamilyNameTextBox
			// 
			this.FamilyNameTextBox.Location = new System.Drawing.Point(118, 155);
			this.FamilyNameTextBox.MaxLength = 31;
			this.FamilyNameTextBox.Size = new System.Drawing.Size(250, 26);
			this.FamilyNameTextBox.TabIndex = 1;
			// 
			// KubunComboBox
			// 
			this.KubunComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.KubunComboBox.Items.AddRange(new object[] { "配偶者", "子", "親", "その他" });
			this.KubunComboBox.Location = new System.Drawing.Point(118, 190);
			this.KubunComboBox.Size = new System.Drawing.Size(250, 26);
			this.KubunComboBox.TabIndex = 2;
			// 
			// FamilyMyNumberTextBox
			// 
			this.FamilyMyNumberTextBox.Location = new System.Drawing.Point(118, 225);
			this.FamilyMyNumberTextBox.MaxLength = 12;
			this.FamilyMyNumberTextBox.Size = new System.Drawing.Size(250, 26);
			this.FamilyMyNumberTextBox.TabIndex = 3;
			// 
			// FamilyAddButton
			// 
			this.FamilyAddButton.Location = new System.Drawing.Point(388, 218);
			this.FamilyAddButton.Size = new System.Drawing.Size(75, 35);
			this.FamilyAddButton.TabIndex = 4;
			this.FamilyAddButton.Text = "追加";
			this.FamilyAddButton.Click += new System.EventHandler(this.FamilyAddButton_Click);
			// 
			// FamilyUpdateButton
			// 
			this.FamilyUpdateButton.Location = new System.Drawing.Point(471, 218);
			this.FamilyUpdateButton.Size = new System.Drawing.Size(75, 35);
			this.FamilyUpdateButton.TabIndex = 5;
			this.FamilyUpdateButton.Text = "更新";
			this.FamilyUpdateButton.Click += new System.EventHandler(this.FamilyUpdateButton_Click);
			// 
			// FamilyDeleteButton
			// 
			this.FamilyDeleteButton.Location = new System.Drawing.Point(554, 218);
			this.FamilyDeleteButton.Size = new System.Drawing.Size(75, 35);
			this.FamilyDeleteButton.TabIndex = 6;
			this.FamilyDeleteButton.Text = "削除";
			this.FamilyDeleteButton.Click += new System.EventHandler(this.FamilyDeleteButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(532, 590);
			this.CloseButton.Size = new System.Drawing.Size(120, 35);
			this.CloseButton.TabIndex = 10;
			this.CloseButton.Text = "閉じる(&C)";
			// 
			// ClerkListDialog
			// 
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(665, 640);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ClerkListView, this.label1, this.label2, this.label3, this.ClerkNameTextBox, this.BushoComboBox,
			this.MyNumberTextBox, this.TaishokuCheckBox, this.TaishokubiDateTimePicker, this.ClerkAddButton,
			this.ClerkUpdateButton, this.ClerkDeleteButton, this.groupBox1, this.CloseButton});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ClerkListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "従業員管理";
			this.Load += new System.EventHandler(this.ClerkListDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView ClerkListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox ClerkNameTextBox;
		private System.Windows.Forms.ComboBox BushoComboBox;
		private System.Windows.Forms.TextBox MyNumberTextBox;
		private System.Windows.Forms.CheckBox TaishokuCheckBox;
		private System.Windows.Forms.DateTimePicker TaishokubiDateTimePicker;
		private System.Windows.Forms.Button ClerkAddButton;
		private System.Windows.Forms.Button ClerkUpdateButton;
		private System.Windows.Forms.Button ClerkDeleteButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListView FamilyListView;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox FamilyNameTextBox;
		private System.Windows.Forms.ComboBox KubunComboBox;
		private System.Windows.Forms.TextBox FamilyMyNumberTextBox;
		private System.Windows.Forms.Button FamilyAddButton;
		private System.Windows.Forms.Button FamilyUpdateButton;
		private System.Windows.Forms.Button FamilyDeleteButton;
		private System.Windows.Forms.Button CloseButton;
	}
}
