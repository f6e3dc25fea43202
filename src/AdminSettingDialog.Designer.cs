namespace sohomyno
{
	partial class AdminSettingDialog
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
			this.CompanyNameTextBox = new System.Windows.Forms.TextBox();
			this.CompanyNoTextBox = new System.Windows.Forms.TextBox();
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
			this.label3.Text = "データ保存先";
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
			// DataDirTextBox
			// 
			this.DataDirTextBox.Location = new System.Drawing.Point(170, 92);
			this.DataDirTextBox.Size = new System.Drawing.Size(300, 26);
			this.DataDirTextBox.TabIndex = 2;
			// 
			// DataDirButton
			// 
			this.DataDirButton.Location = new System.Drawing.Point(480, 90);
			this.DataDirButton.Size = new System.Drawing.Size(80, 30);
			this.DataDirButton.TabIndex = 3;
			this.DataDirButton.Text = "参照...";
			this.DataDirButton.Click += new System.EventHandler(this.DataDirButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(300, 140);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "登録(&O)";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(440, 140);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 5;
			this.CancelButton1.Text = "キャンセル";
			// 
			// AdminSettingDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(575, 190);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.label2, this.label3, this.CompanyNameTextBox, this.CompanyNoTextBox,
			this.DataDirTextBox, this.DataDirButton, this.OKButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdminSettingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "初期設定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox CompanyNameTextBox;
		public System.Windows.Forms.TextBox CompanyNoTextBox;
		public System.Windows.Forms.TextBox DataDirTextBox;
		private System.Windows.Forms.Button DataDirButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
