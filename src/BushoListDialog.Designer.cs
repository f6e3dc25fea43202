namespace sohomyno
{
	partial class BushoListDialog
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
			this.BushoListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.BushoNameTextBox = new System.Windows.Forms.TextBox();
			this.AddButton = new System.Windows.Forms.Button();
			this.UpdateButton = new System.Windows.Forms.Button();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// BushoListView
			// 
			this.BushoListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1, this.columnHeader2});
			this.BushoListView.FullRowSelect = true;
			this.BushoListView.HideSelection = false;
			this.BushoListView.Location = new System.Drawing.Point(12, 12);
			this.BushoListView.MultiSelect = false;
			this.BushoListView.Size = new System.Drawing.Size(460, 200);
			this.BushoListView.TabIndex = 0;
			this.BushoListView.View = System.Windows.Forms.View.Details;
			this.BushoListView.SelectedIndexChanged += new System.EventHandler(this.BushoListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 60;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "部署、役職名";
			this.columnHeader2.Width = 370;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 230);
			this.label1.Text = "部署、役職名";
			// 
			// BushoNameTextBox
			// 
			this.BushoNameTextBox.Location = new System.Drawing.Point(140, 227);
			this.BushoNameTextBox.MaxLength = 31;
			this.BushoNameTextBox.Size = new System.Drawing.Size(330, 26);
			this.BushoNameTextBox.TabIndex = 1;
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(12, 270);
			this.AddButton.Size = new System.Drawing.Size(105, 35);
			this.AddButton.TabIndex = 2;
			this.AddButton.Text = "追加(&A)";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// UpdateButton
			// 
			this.UpdateButton.Location = new System.Drawing.Point(130, 270);
			this.UpdateButton.Size = new System.Drawing.Size(105, 35);
			this.UpdateButton.TabIndex = 3;
			this.UpdateButton.Text = "更新(&U)";
			this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.Location = new System.Drawing.Point(248, 270);
			this.DeleteButton.Size = new System.Drawing.Size(105, 35);
			this.DeleteButton.TabIndex = 4;
			this.DeleteButton.Text = "削除(&D)";
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(367, 270);
			this.CloseButton.Size = new System.Drawing.Size(105, 35);
			this.CloseButton.TabIndex = 5;
			this.CloseButton.Text = "閉じる(&C)";
			// 
			// BushoListDialog
			// 
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(485, 320);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.BushoListView, this.label1, this.BushoNameTextBox, this.AddButton, this.UpdateButton, this.DeleteButton, this.CloseButton});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BushoListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "部署、役職管理";
			this.Load += new System.EventHandler(this.BushoListDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ListView BushoListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox BushoNameTextBox;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Button UpdateButton;
		private System.Windows.Forms.Button DeleteButton;
		private System.Windows.Forms.Button CloseButton;
	}
}
