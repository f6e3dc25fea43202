namespace sohomyno
{
	partial class InitialSettingDialog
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
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.CompanyNameTextBox = new System.Windows.Forms.TextBox();
			this.CompanyNoTextBox = new System.Windows.Forms.TextBox();
			this.AdminNameTextBox = new System.Windows.Forms.TextBox();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.ConfirmPasswordTextBox = new System.Windows.Forms.TextBox();
			this.DataDirTextBox = new System.Windows.Forms.TextBox();
			this.DataDirButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "会社名、店名";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Text = "法人番号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 95);
			this.label3.Text = "管理者名";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 135);
			this.label4.Text = "パスワード";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 175);
			this.label5.Text = "パスワード(確認)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 215);
			this.label6.Text = "データ保存先";
			// 
			// CompanyNameTextBox
			// 
			this.CompanyNameTextBox.Location = new System.Drawing.Point(170, 12);
			this.CompanyNameTextBox.MaxLength = 31;
			this.CompanyNameTextBox.Size = new System.Drawing.Size(300, 26);
			this.CompanyNameTextBox.TabIndex = 0;
			// 
			// CompanyNoTextBox
			// 
			this.CompanyNoTextBox.Location = new System.Drawing.Point(170, 52);
			this.CompanyNoTextBox.MaxLength = 31;
			this.CompanyNoTextBox.Size = new System.Drawing.Size(300, 26);
			this.CompanyNoTextBox.TabIndex = 1;
			// 
			// AdminNameTextBox
			// 
			this.AdminNameTextBox.Location = new System.Drawing.Point(170, 92);
			this.AdminNameTextBox.MaxLength = 31;
			this.AdminNameTextBox.Size = new System.Drawing.Size(300, 26);
			this.AdminNameTextBox.TabIndex = 2;
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(170, 132);
			this.PasswordTextBox.MaxLength = 31;
			this.PasswordTextBox.PasswordChar = '*';
			this.PasswordTextBox.Size = new System.Drawing.Size(300, 26);
			this.PasswordTextBox.TabIndex = 3;
			// 
			// ConfirmPasswordTextBox
			// 
			this.ConfirmPasswordTextBox.Location = new System.Drawing.Point(170, 172);
			this.ConfirmPasswordTextBox.MaxLength = 31;
			this.ConfirmPasswordTextBox.PasswordChar = '*';
			this.ConfirmPasswordTextBox.Size = new System.Drawing.Size(300, 26);
			this.ConfirmPasswordTextBox.TabIndex = 4;
			// 
			// DataDirTextBox
			// 
			this.DataDirTextBox.Location = new System.Drawing.Point(170, 212);
			this.DataDirTextBox.Size = new System.Drawing.Size(300, 26);
			this.DataDirTextBox.TabIndex = 5;
			// 
			// DataDirButton
			// 
			this.DataDirButton.Location = new System.Drawing.Point(480, 210);
			this.DataDirButton.Size = new System.Drawing.Size(80, 30);
			this.DataDirButton.TabIndex = 6;
			this.DataDirButton.Text = "参照...";
			this.DataDirButton.Click += new System.EventHandler(this.DataDirButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(300, 260);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "登録(&O)";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(440, 260);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 8;
			this.CancelButton1.Text = "キャンセル";
			// 
			// InitialSettingDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(575, 310);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.label2, this.label3, this.label4, this.label5, this.label6,
			this.CompanyNameTextBox, this.CompanyNoTextBox, this.AdminNameTextBox, this.PasswordTextBox,
			this.ConfirmPasswordTextBox, this.DataDirTextBox, this.DataDirButton, this.OKButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InitialSettingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "初期設定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox CompanyNameTextBox;
		public System.Windows.Forms.TextBox CompanyNoTextBox;
		public System.Windows.Forms.TextBox AdminNameTextBox;
		public System.Windows.Forms.TextBox PasswordTextBox;
		private System.Windows.Forms.TextBox ConfirmPasswordTextBox;
		public System.Windows.Forms.TextBox DataDirTextBox;
		private System.Windows.Forms.Button DataDirButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
