namespace sohomyno
{
	partial class MyNoDispListDialog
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
			this.MyNoListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// MyNoListView
			// 
			this.MyNoListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5});
			this.MyNoListView.FullRowSelect = true;
			this.MyNoListView.Location = new System.Drawing.Point(12, 12);
			this.MyNoListView.Size = new System.Drawing.Size(740, 380);
			this.MyNoListView.TabIndex = 0;
			this.MyNoListView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "No";
			this.columnHeader1.Width = 60;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "部署、役職";
			this.columnHeader2.Width = 170;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "氏名";
			this.columnHeader3.Width = 220;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "続柄";
			this.columnHeader4.Width = 90;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "マイナンバー";
			this.columnHeader5.Width = 170;
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(632, 402);
			this.CloseButton.Size = new System.Drawing.Size(120, 35);
			this.CloseButton.TabIndex = 1;
			this.CloseButton.Text = "閉じる(&C)";
			// 
			// MyNoDispListDialog
			// 
			this.AcceptButton = this.CloseButton;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(765, 450);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.MyNoListView, this.CloseButton});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MyNoDispListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "マイナンバーの確認";
			this.Load += new System.EventHandler(this.MyNoDispListDialog_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView MyNoListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.Button CloseButton;
	}
}
