namespace sohomyno
{
	partial class ChangeUSBMemoryDialog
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
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(420, 60);
			this.label1.Text = "今までの認証用USBメモリーを取り外し、新しい認証用USBメモリーを挿入してから、OKボタンを押してください。";
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(180, 85);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(310, 85);
			this.CancelButton1.Size = new System.Drawing.Size(120, 35);
			this.CancelButton1.TabIndex = 1;
			this.CancelButton1.Text = "キャンセル";
			// 
			// ChangeUSBMemoryDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(445, 135);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label1, this.OKButton, this.CancelButton1});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeUSBMemoryDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "認証用USBメモリー変更";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton1;
	}
}
