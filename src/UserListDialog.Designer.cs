namespace sohomyno
{
	partial class UserListDialog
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
			this.UserListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.UserNameTextBox = new System.Windows.Forms.TextBox();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.AdminCheckBox = new System.Windows.Forms.CheckBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.UpdateButton = new System.Windows.Forms.Button();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// UserListView
			// 
			this.UserListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1, this.columnHeader2, this.columnHeader3});
			this.UserListView.FullRowSelect = true;
			this.UserListView.HideSelection = false;
			this.UserListView.Location = new System.Drawing.Point(12, 12);
			this.UserListView.MultiSelect = false;
			this.UserListView.Size = new System.Drawing.Size(460, 200);
			this.UserListView.TabIndex = 0;
			this.UserListView.View = System.Windows.Forms.View.Details;
			this.UserListView.SelectedIndexChanged += new System.EventHandler(this.UserListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 60;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "利用者名";
			this.columnHeader2.Width = 280;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "管理者";
			this.columnHeader3.Width = 90;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 230);
			this.label1.Text = "利用者名";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 270);
			this.label2.Text = "パスワード";
			// 
			// UserNameTextBox
			// 
			this.UserNameTextBox.Location = new System.Drawing.Point(120, 227);
			this.UserNameTextBox.MaxLength = 31;
			this.UserNameTextBox.Size = new System.Drawing.Size(250, 26);
			this.UserNameTextBox.TabIndex = 1;
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(120, 267);
			this.PasswordTextBox.MaxLength = 31;
			this.PasswordTextBox.PasswordChar = '*';
			this.PasswordTextBox.Size = new System.Drawing.Size(250, 26);
			this.PasswordTextBox.TabIndex = 2;
			// 
			// AdminCheckBox
			// 
			this.AdminCheckBox.AutoSize = true;
			this.AdminCheckBox.Location = new System.Drawing.Point(385, 269);
			this.AdminCheckBox.TabIndex = 3;
			this.AdminCheckBox.Text = "管理者";
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(12, 310);
			this.AddButton.Size = new System.Drawing.Size(105, 35);
			this.AddButton.TabIndex = 4;
			this.AddButton.Text = "追加(&A)";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// UpdateButton
			// 
			this.UpdateButton.Location = new System.Drawing.Point(130, 310);
			this.UpdateButton.Size = new System.Drawing.Size(105, 35);
			this.UpdateButton.TabIndex = 5;
			this.UpdateButton.Text = "更新(&U)";
			this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.Location = new System.Drawing.Point(248, 310);
			this.DeleteButton.Size = new System.Drawing.Size(105, 35);
			this.DeleteButton.TabIndex = 6;
			this.DeleteButton.Text = "削除(&D)";
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(367, 310);
			this.CloseButton.Size = new System.Drawing.Size(105, 35);
			this.CloseButton.TabIndex = 7;
			this.CloseButton.Text = "閉じる(&C)";
			// 
			// UserListDialog
			// 
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(485, 360);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.UserListView, this.label1, this.label2, this.UserNameTextBox, this.PasswordTextBox, this.AdminCheckBox,
			this.AddButton, this.UpdateButton, this.DeleteButton, this.CloseButton});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "利用者管理";
			this.Load += new System.EventHandler(this.UserListDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView UserListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox UserNameTextBox;
		private System.Windows.Forms.TextBox PasswordTextBox;
		private System.Windows.Forms.CheckBox AdminCheckBox;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button UpdateButton;
		private System.Windows.Forms.Button DeleteButton;
		private System.Windows.Forms.Button CloseButton;
	}
}
