namespace sohomyno
{
	partial class ChangePasswordDialog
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
			this.NowPasswordTextBox = new System.Windows.Forms.TextBox();
			this.NewPasswordTextBox = new System.Windows.Forms.TextBox();
			this.ConfirmPasswordTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "現在のパスワード";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Text = "新しいパスワード";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 95);
			this.label3.Text = "新しいパスワード(確認)";
			// 
			// NowPasswordTextBox
			// 
			this.NowPasswordTextBox.Location = new System.Drawing.Point(200, 12);
			this.NowPasswordTextBox.MaxLength = 31;
			this.NowPasswordTextBox.PasswordChar = '*';
			this.NowPasswordTextBox.Size = new System.Drawing.Size(250, 26);
			this.NowPasswordTextBox.TabIndex = 0;
			// 
			// NewPasswordTextBox
			// 
			this.NewPasswordTextBox.Location = new System.Drawing.Point(200, 52);
			this.NewPasswordTextBox.MaxLength = 31;
			this.NewPasswordTextBox.PasswordChar = '*';
			this.NewPasswordTextBox.Size = new System.Drawing.Size(250, 26);
			this.NewPasswordTextBox.TabIndex = 1;
			// 
			// ConfirmPasswordTextBox
			// 
			this.ConfirmPasswordTextBox.Location = new System.Drawing.Point(200, 92);
			this.ConfirmPasswordTextBox.MaxLength = 31;
			this.ConfirmPasswordTextBox.PasswordChar = '*';
			this.ConfirmPasswordTextBox.Size = new System.Drawing.Size(250, 26);
			this.ConfirmPasswordTextBox.TabIndex = 2;
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(200, 135);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "変更する(&O)";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(330, 135);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 4;
			this.CancelButton1.Text = "キャンセル";
			// 
			// ChangePasswordDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(465, 185);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.label2, this.label3, this.NowPasswordTextBox, this.NewPasswordTextBox,
			this.ConfirmPasswordTextBox, this.OKButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangePasswordDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "パスワードの変更";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox NowPasswordTextBox;
		public System.Windows.Forms.TextBox NewPasswordTextBox;
		private System.Windows.Forms.TextBox ConfirmPasswordTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
