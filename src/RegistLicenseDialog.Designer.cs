namespace sohomyno
{
	partial class RegistLicenseDialog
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
			this.label2 = new System.Windows.Forms.Label();
			this.EmailTextBox = new System.Windows.Forms.TextBox();
			this.LicenseFileTextBox = new System.Windows.Forms.TextBox();
			this.LicenseFileButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "メールアドレス";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Text = "ライセンスファイル";
			// 
			// EmailTextBox
			// 
			this.EmailTextBox.Location = new System.Drawing.Point(170, 12);
			this.EmailTextBox.Size = new System.Drawing.Size(300, 26);
			this.EmailTextBox.TabIndex = 0;
			// 
			// LicenseFileTextBox
			// 
			this.LicenseFileTextBox.Location = new System.Drawing.Point(170, 52);
			this.LicenseFileTextBox.Size = new System.Drawing.Size(300, 26);
			this.LicenseFileTextBox.TabIndex = 1;
			// 
			// LicenseFileButton
			// 
			this.LicenseFileButton.Location = new System.Drawing.Point(480, 50);
			this.LicenseFileButton.Size = new System.Drawing.Size(80, 30);
			this.LicenseFileButton.TabIndex = 2;
			this.LicenseFileButton.Text = "参照...";
			this.LicenseFileButton.Click += new System.EventHandler(this.LicenseFileButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(300, 95);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "登録(&O)";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(440, 95);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 4;
			this.CancelButton1.Text = "キャンセル";
			// 
			// RegistLicenseDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(575, 145);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.label2, this.EmailTextBox, this.LicenseFileTextBox, this.LicenseFileButton, this.OKButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistLicenseDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ライセンスの登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox EmailTextBox;
		public System.Windows.Forms.TextBox LicenseFileTextBox;
		private System.Windows.Forms.Button LicenseFileButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
