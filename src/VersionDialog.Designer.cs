namespace sohomyno
{
	partial class VersionDialog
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
			this.ProductNameLabel = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.LicenseLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProductNameLabel
			// 
			this.ProductNameLabel.AutoSize = true;
			this.ProductNameLabel.Location = new System.Drawing.Point(12, 15);
			// 
			// VersionLabel
			// 
			this.VersionLabel.AutoSize = true;
			this.VersionLabel.Location = new System.Drawing.Point(12, 50);
			// 
			// LicenseLabel
			// 
			this.LicenseLabel.AutoSize = true;
			this.LicenseLabel.Location = new System.Drawing.Point(12, 85);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(290, 120);
			this.OKButton.Size = new System.Drawing.Size(120, 35);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			// 
			// VersionDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(425, 170);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.ProductNameLabel, this.VersionLabel, this.LicenseLabel, this.OKButton});
			this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "バージョン情報";
			this.Load += new System.EventHandler(this.VersionDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label ProductNameLabel;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Label LicenseLabel;
		private System.Windows.Forms.Button OKButton;
	}
}
