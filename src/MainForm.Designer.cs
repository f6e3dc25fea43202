namespace sohomyno
{
	partial class MainForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ChangeUSBMemoryButton = new System.Windows.Forms.Button();
			this.BushoRegistButton = new System.Windows.Forms.Button();
			this.BackupButton = new System.Windows.Forms.Button();
			this.ClerkRegistButton = new System.Windows.Forms.Button();
			this.UserRegistButton = new System.Windows.Forms.Button();
			this.AdminSettingButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ChangePasswordButton = new System.Windows.Forms.Button();
			this.MyNoDispButton = new System.Windows.Forms.Button();
			this.EndButton = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.KanrishaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AdminSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UserRegistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BushoRegistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClerkRegistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ChangeUSBMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MyNoDispToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ChangePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OperatingGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.RegistLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.UpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.VersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.WelcomeLabel = new System.Windows.Forms.Label();
			this.PaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ChangeUSBMemoryButton);
			this.groupBox1.Controls.Add(this.BushoRegistButton);
			this.groupBox1.Controls.Add(this.BackupButton);
			this.groupBox1.Controls.Add(this.ClerkRegistButton);
			this.groupBox1.Controls.Add(this.UserRegistButton);
			this.groupBox1.Controls.Add(this.AdminSettingButton);
			this.groupBox1.Location = new System.Drawing.Point(13, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 315);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "管理者用メニュー";
			// 
			// ChangeUSBMemoryButton
			// 
			this.ChangeUSBMemoryButton.Location = new System.Drawing.Point(15, 261);
			this.ChangeUSBMemoryButton.Name = "ChangeUSBMemoryButton";
			this.ChangeUSBMemoryButton.Size = new System.Drawing.Size(250, 40);
			this.ChangeUSBMemoryButton.TabIndex = 5;
			this.ChangeUSBMemoryButton.Text = "認証用USBメモリー変更(&H)...";
			this.ChangeUSBMemoryButton.UseVisualStyleBackColor = true;
			this.ChangeUSBMemoryButton.Click += new System.EventHandler(this.ChangeUSBMemoryButton_Click);
			// 
			// BushoRegistButton
			// 
			this.BushoRegistButton.Location = new System.Drawing.Point(15, 120);
			this.BushoRegistButton.Name = "BushoRegistButton";
			this.BushoRegistButton.Size = new System.Drawing.Size(250, 40);
			this.BushoRegistButton.TabIndex = 2;
			this.BushoRegistButton.Text = "部署、役職管理(&Y)";
			this.BushoRegistButton.UseVisualStyleBackColor = true;
			this.BushoRegistButton.Click += new System.EventHandler(this.BushoRegistButton_Click);
			// 
			// BackupButton
			// 
			this.BackupButton.Location = new System.Drawing.Point(15, 214);
			this.BackupButton.Name = "BackupButton";
			this.BackupButton.Size = new System.Drawing.Size(250, 40);
			this.BackupButton.TabIndex = 4;
			this.BackupButton.Text = "バックアップを行う(&B)";
			this.BackupButton.UseVisualStyleBackColor = true;
			this.BackupButton.Click += new System.EventHandler(this.BackupButton_Click);
			// 
			// ClerkRegistButton
			// 
			this.ClerkRegistButton.Location = new System.Drawing.Point(15, 167);
			this.ClerkRegistButton.Name = "ClerkRegistButton";
			this.ClerkRegistButton.Size = new System.Drawing.Size(250, 40);
			this.ClerkRegistButton.TabIndex = 3;
			this.ClerkRegistButton.Text = "従業員管理(&C)";
			this.ClerkRegistButton.UseVisualStyleBackColor = true;
			this.ClerkRegistButton.Click += new System.EventHandler(this.ClerkRegistButton_Click);
			// 
			// UserRegistButton
			// 
			this.UserRegistButton.Location = new System.Drawing.Point(15, 73);
			this.UserRegistButton.Name = "UserRegistButton";
			this.UserRegistButton.Size = new System.Drawing.Size(250, 40);
			this.UserRegistButton.TabIndex = 1;
			this.UserRegistButton.Text = "利用者管理(&U)";
			this.UserRegistButton.UseVisualStyleBackColor = true;
			this.UserRegistButton.Click += new System.EventHandler(this.UserRegistButton_Click);
			// 
			// AdminSettingButton
			// 
			this.AdminSettingButton.Location = new System.Drawing.Point(15, 26);
			this.AdminSettingButton.Name = "AdminSettingButton";
			this.AdminSettingButton.Size = new System.Drawing.Size(250, 40);
			this.AdminSettingButton.TabIndex = 0;
			this.AdminSettingButton.Text = "初期設定(&A)";
			this.AdminSettingButton.UseVisualStyleBackColor = true;
			this.AdminSettingButton.Click += new System.EventHandler(this.AdminSettingButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ChangePasswordButton);
			this.groupBox2.Controls.Add(this.MyNoDispButton);
			this.groupBox2.Location = new System.Drawing.Point(313, 64);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(280, 126);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "利用者用メニュー";
			// 
			// ChangePasswordButton
			// 
			this.ChangePasswordButton.Location = new System.Drawing.Point(16, 73);
			this.ChangePasswordButton.Name = "ChangePasswordButton";
			this.ChangePasswordButton.Size = new System.Drawing.Size(250, 40);
			this.ChangePasswordButton.TabIndex = 1;
			this.ChangePasswordButton.Text = "パスワードの変更(&P)";
			this.ChangePasswordButton.UseVisualStyleBackColor = true;
			this.ChangePasswordButton.Click += new System.EventHandler(this.ChangePasswordButton_Click);
			// 
			// MyNoDispButton
			// 
			this.MyNoDispButton.Location = new System.Drawing.Point(16, 26);
			this.MyNoDispButton.Name = "MyNoDispButton";
			this.MyNoDispButton.Size = new System.Drawing.Size(250, 40);
			this.MyNoDispButton.TabIndex = 0;
			this.MyNoDispButton.Text = "マイナンバーの確認(&D)";
			this.MyNoDispButton.UseVisualStyleBackColor = true;
			this.MyNoDispButton.Click += new System.EventHandler(this.MyNoDispButton_Click);
			// 
			// EndButton
			// 
			this.EndButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.EndButton.Location = new System.Drawing.Point(329, 325);
			this.EndButton.Name = "EndButton";
			this.EndButton.Size = new System.Drawing.Size(250, 40);
			this.EndButton.TabIndex = 2;
			this.EndButton.Text = "終了する(&E)";
			this.EndButton.UseVisualStyleBackColor = true;
			this.EndButton.Click += new System.EventHandler(this.EndButton_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileToolStripMenuItem,
			this.KanrishaToolStripMenuItem,
			this.UserToolStripMenuItem,
			this.HelpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(608, 27);
			this.menuStrip1.TabIndex = 4;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.EndToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(97, 23);
			this.FileToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// EndToolStripMenuItem
			// 
			this.EndToolStripMenuItem.Name = "EndToolStripMenuItem";
			this.EndToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
			this.EndToolStripMenuItem.Text = "終了する(&E)";
			this.EndToolStripMenuItem.Click += new System.EventHandler(this.EndToolStripMenuItem_Click);
			// 
			// KanrishaToolStripMenuItem
			// 
			this.KanrishaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.AdminSettingToolStripMenuItem,
			this.UserRegistToolStripMenuItem,
			this.BushoRegistToolStripMenuItem,
			this.ClerkRegistToolStripMenuItem,
			this.BackupToolStripMenuItem,
			this.ChangeUSBMemoryToolStripMenuItem});
			this.KanrishaToolStripMenuItem.Name = "KanrishaToolStripMenuItem";
			this.KanrishaToolStripMenuItem.Size = new System.Drawing.Size(120, 23);
			this.KanrishaToolStripMenuItem.Text = "管理者用(&K)";
			// 
			// AdminSettingToolStripMenuItem
			// 
			this.AdminSettingToolStripMenuItem.Name = "AdminSettingToolStripMenuItem";
			this.AdminSettingToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.AdminSettingToolStripMenuItem.Text = "初期設定(&A)...";
			this.AdminSettingToolStripMenuItem.Click += new System.EventHandler(this.AdminSettingToolStripMenuItem_Click);
			// 
			// UserRegistToolStripMenuItem
			// 
			this.UserRegistToolStripMenuItem.Name = "UserRegistToolStripMenuItem";
			this.UserRegistToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.UserRegistToolStripMenuItem.Text = "利用者管理(&U)...";
			this.UserRegistToolStripMenuItem.Click += new System.EventHandler(this.UserRegistToolStripMenuItem_Click);
			// 
			// BushoRegistToolStripMenuItem
			// 
			this.BushoRegistToolStripMenuItem.Name = "BushoRegistToolStripMenuItem";
			this.BushoRegistToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.BushoRegistToolStripMenuItem.Text = "部署、役職管理(&Y)...";
			this.BushoRegistToolStripMenuItem.Click += new System.EventHandler(this.BushoRegistToolStripMenuItem_Click);
			// 
			// ClerkRegistToolStripMenuItem
			// 
			this.ClerkRegistToolStripMenuItem.Name = "ClerkRegistToolStripMenuItem";
			this.ClerkRegistToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.ClerkRegistToolStripMenuItem.Text = "従業員管理(&C)...";
			this.ClerkRegistToolStripMenuItem.Click += new System.EventHandler(this.ClerkRegistToolStripMenuItem_Click);
			// 
			// BackupToolStripMenuItem
			// 
			this.BackupToolStripMenuItem.Name = "BackupToolStripMenuItem";
			this.BackupToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.BackupToolStripMenuItem.Text = "バックアップを行う(&B)...";
			this.BackupToolStripMenuItem.Click += new System.EventHandler(this.BackupToolStripMenuItem_Click);
			// 
			// ChangeUSBMemoryToolStripMenuItem
			// 
			this.ChangeUSBMemoryToolStripMenuItem.Name = "ChangeUSBMemoryToolStripMenuItem";
			this.ChangeUSBMemoryToolStripMenuItem.Size = new System.Drawing.Size(298, 24);
			this.ChangeUSBMemoryToolStripMenuItem.Text = "認証用USBメモリー変更(&N)...";
			this.ChangeUSBMemoryToolStripMenuItem.Click += new System.EventHandler(this.ChangeUSBMemoryToolStripMenuItem_Click);
			// 
			// UserToolStripMenuItem
			// 
			this.UserToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MyNoDispToolStripMenuItem,
			this.ChangePasswordToolStripMenuItem});
			this.UserToolStripMenuItem.Name = "UserToolStripMenuItem";
			this.UserToolStripMenuItem.Size = new System.Drawing.Size(121, 23);
			this.UserToolStripMenuItem.Text = "利用者用(&R)";
			// 
			// MyNoDispToolStripMenuItem
			// 
			this.MyNoDispToolStripMenuItem.Name = "MyNoDispToolStripMenuItem";
			this.MyNoDispToolStripMenuItem.Size = new System.Drawing.Size(259, 24);
			this.MyNoDispToolStripMenuItem.Text = "マイナンバーの確認(&M)...";
			this.MyNoDispToolStripMenuItem.Click += new System.EventHandler(this.MyNoDispToolStripMenuItem_Click);
			// 
			// ChangePasswordToolStripMenuItem
			// 
			this.ChangePasswordToolStripMenuItem.Name = "ChangePasswordToolStripMenuItem";
			this.ChangePasswordToolStripMenuItem.Size = new System.Drawing.Size(259, 24);
			this.ChangePasswordToolStripMenuItem.Text = "パスワードの変更(&P)...";
			this.ChangePasswordToolStripMenuItem.Click += new System.EventHandler(this.ChangePasswordToolStripMenuItem_Click);
			// 
			// HelpToolStripMenuItem
			// 
			this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OperatingGuideToolStripMenuItem,
			this.toolStripSeparator1,
			this.PaymentToolStripMenuItem,
			this.RegistLicenseToolStripMenuItem,
			this.toolStripSeparator2,
			this.UpdateToolStripMenuItem,
			this.toolStripSeparator3,
			this.VersionToolStripMenuItem});
			this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
			this.HelpToolStripMenuItem.Size = new System.Drawing.Size(91, 23);
			this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// OperatingGuideToolStripMenuItem
			// 
			this.OperatingGuideToolStripMenuItem.Name = "OperatingGuideToolStripMenuItem";
			this.OperatingGuideToolStripMenuItem.Size = new System.Drawing.Size(317, 24);
			this.OperatingGuideToolStripMenuItem.Text = "操作ガイド(&O)";
			this.OperatingGuideToolStripMenuItem.Click += new System.EventHandler(this.OperatingGuideToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(314, 6);
			// 
			// RegistLicenseToolStripMenuItem
			// 
			this.RegistLicenseToolStripMenuItem.Name = "RegistLicenseToolStripMenuItem";
			this.RegistLicenseToolStripMenuItem.Size = new System.Drawing.Size(317, 24);
			this.RegistLicenseToolStripMenuItem.Text = "ライセンスの登録(&L)...";
			this.RegistLicenseToolStripMenuItem.Click += new System.EventHandler(this.RegistLicenseToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(314, 6);
			// 
			// UpdateToolStripMenuItem
			// 
			this.UpdateToolStripMenuItem.Name = "UpdateToolStripMenuItem";
			this.UpdateToolStripMenuItem.Size = new System.Drawing.Size(317, 24);
			this.UpdateToolStripMenuItem.Text = "アップデートを確認(&U)...";
			this.UpdateToolStripMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(314, 6);
			// 
			// VersionToolStripMenuItem
			// 
			this.VersionToolStripMenuItem.Name = "VersionToolStripMenuItem";
			this.VersionToolStripMenuItem.Size = new System.Drawing.Size(317, 24);
			this.VersionToolStripMenuItem.Text = "バージョン情報(&V)...";
			this.VersionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
			// 
			// WelcomeLabel
			// 
			this.WelcomeLabel.AutoSize = true;
			this.WelcomeLabel.Location = new System.Drawing.Point(16, 33);
			this.WelcomeLabel.Name = "WelcomeLabel";
			this.WelcomeLabel.Size = new System.Drawing.Size(141, 19);
			this.WelcomeLabel.TabIndex = 5;
			this.WelcomeLabel.Text = "ようこそ、○○さん";
			// 
			// PaymentToolStripMenuItem
			// 
			this.PaymentToolStripMenuItem.Name = "PaymentToolStripMenuItem";
			this.PaymentToolStripMenuItem.Size = new System.Drawing.Size(317, 24);
			this.PaymentToolStripMenuItem.Text = "ライセンス料のお支払い方法(&P)";
			this.PaymentToolStripMenuItem.Click += new System.EventHandler(this.PaymentToolStripMenuItem_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.EndButton;
			this.ClientSize = new System.Drawing.Size(608, 389);
			this.Controls.Add(this.WelcomeLabel);
			this.Controls.Add(this.EndButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(5);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "小さな会社やお店のマイナンバー管理 - 試用版";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button AdminSettingButton;
		private System.Windows.Forms.Button UserRegistButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button MyNoDispButton;
		private System.Windows.Forms.Button ClerkRegistButton;
		private System.Windows.Forms.Button BushoRegistButton;
		private System.Windows.Forms.Button EndButton;
		private System.Windows.Forms.Button ChangePasswordButton;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EndToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem KanrishaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AdminSettingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem UserRegistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem BushoRegistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ClerkRegistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem UserToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MyNoDispToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ChangePasswordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem;
		private System.Windows.Forms.Button BackupButton;
		private System.Windows.Forms.ToolStripMenuItem RegistLicenseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Label WelcomeLabel;
		private System.Windows.Forms.ToolStripMenuItem UpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem BackupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ChangeUSBMemoryToolStripMenuItem;
		private System.Windows.Forms.Button ChangeUSBMemoryButton;
		private System.Windows.Forms.ToolStripMenuItem OperatingGuideToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem PaymentToolStripMenuItem;
	}
}
