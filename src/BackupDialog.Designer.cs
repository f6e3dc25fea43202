namespace sohomyno
{
	partial class BackupDialog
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
			this.label1 = new System.Windows.Forms.Label();
			this.BackupDirTextBox = new System.Windows.Forms.TextBox();
			this.BackupDirButton = new System.Windows.Forms.Button();
			this.StartButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "バックアップ先";
			// 
			// BackupDirTextBox
			// 
			this.BackupDirTextBox.Location = new System.Drawing.Point(140, 12);
			this.BackupDirTextBox.Size = new System.Drawing.Size(300, 26);
			this.BackupDirTextBox.TabIndex = 0;
			// 
			// BackupDirButton
			// 
			this.BackupDirButton.Location = new System.Drawing.Point(450, 10);
			this.BackupDirButton.Size = new System.Drawing.Size(80, 30);
			this.BackupDirButton.TabIndex = 1;
			this.BackupDirButton.Text = "参照...";
			this.BackupDirButton.Click += new System.EventHandler(this.BackupDirButton_Click);
			// 
			// StartButton
			// 
			this.StartButton.Location = new System.Drawing.Point(280, 55);
			this.StartButton.Size = new System.Drawing.Size(120, 35);
			this.StartButton.TabIndex = 2;
			this.StartButton.Text = "開始(&S)";
			this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(410, 55);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 3;
			this.CancelButton1.Text = "キャンセル";
			// 
			// BackupDialog
			// 
			this.AcceptButton = this.StartButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(545, 105);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.BackupDirTextBox, this.BackupDirButton, this.StartButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "バックアップ";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox BackupDirTextBox;
		private System.Windows.Forms.Button BackupDirButton;
		private System.Windows.Forms.Button StartButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
