/*
 * Runs the main menu window of a desktop tool that keeps employee and family My Number records in
 * encrypted fixed-width files. On load it reads the settings folder from the current user's
 * registry and opens a daily log. It then either validates the saved settings and the license or
 * trial period and shows a login dialog, or, on first run, collects initial settings and creates
 * the settings and first user files. Each admin and user action, and license registration, first
 * checks for the registered USB memory through CommonClass, then opens a modal dialog and logs it.
 * Shared state lives in public fields of the instance exposed through MainInstance. Failures
 * during load set bInitialError, and MainForm_Shown then exits the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;                       // File, Directory を使用するため
using System.Text;                     // Encoding を使用するため
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using Microsoft.Win32;                 // レジストリ操作のため
using System.Net;

using System.Diagnostics;              // プロセス管理のため
using System.Management;               // 管理情報のため
using System.Runtime.InteropServices;  // Win32 API を操作するため

namespace sohomyno
{
	public partial class MainForm : Form
	{
		// 定数宣言　※変更禁止
		public const string INIT_KEY = "<INIT_KEY>";
		public const string SALT = "<SALT>";
		public const string INITIAL_SETTING_FILE = "setting.dat";
		public const string USER_DATA_FILE = "userdata.dat";
		public const string BUSHO_DATA_FILE = "bushodata.dat";
		public const string CLERK_DATA_FILE = "clerkdata.dat";
		public const string FAMILY_DATA_FILE = "familydata.dat";
		public const string LICENSE_FILE = "sohomyno.lic";
		/// <summary>
		/// The data file names are joined to a folder with a backslash. LOG_DIR is relative, so
		/// logs land under the process's current directory.
		/// </summary>
		public const string LOG_DIR = ".\\log";
		public const string JALBELIX_URL = "http://sohomyno.example/";
		public const string OPERATION_GUIDE_URL = "http://sohomyno.example/operation.html";
		public const string PAYMENT_URL = "http://sohomyno.example/payment.html";
		/// <summary>
		/// Trial length in whole days. Load compares it with the days elapsed since
		/// initialSettingData.CreateDate.
		/// </summary>
		public const int MAX_TRIAL_DAYS = 14;
		/// <summary>
		/// VersionDownloadStart downloads this file into the current directory, overwriting it each
		/// time.
		/// </summary>
		private const string VERSION_FILE = "version.txt";
		private const string URI_VER = "ftp://ftp.sohomyno.example/httpdocs/software/sohomyno/download/version.txt";
		/// <summary>
		/// Credentials sent with the FTP request for the version file.
		/// </summary>
		public const string FTP_USER_ID = "<FTP_USER_ID>";
		public const string FTP_PASSWORD = "<FTP_PASSWORD>";

		// 変数宣言
		public bool bDebugMode;
		/// <summary>
		/// Set in Load when the trial period has run out. Load then disables the admin and user
		/// functions for every user.
		/// </summary>
		public bool bTrialOver;
		public bool bRestarting;
		/// <summary>
		/// Set whenever Load stops early. MainForm_Shown checks it and exits the application.
		/// </summary>
		public bool bInitialError;
		/// <summary>
		/// Becomes true only after logWriter opens, so FormClosing never closes a writer that was
		/// never created.
		/// </summary>
		public bool bLogOpen;
		/// <summary>
		/// Deserialized from the settings file at startup, or built during first-run setup. It is
		/// written back whenever the settings, the license or the USB memory change.
		/// </summary>
		public InitialSettingClass initialSettingData = new InitialSettingClass();
		/// <summary>
		/// Read for the welcome text, the admin flag and password changes. In this file only
		/// ChangePassword assigns to it, setting UserPass.
		/// </summary>
		public UserClass loginUser = new UserClass();
		public StreamWriter logWriter;
		/// <summary>
		/// One log file per calendar day, named yyyyMMdd.log. The name is fixed when the form is
		/// constructed, so a session running past midnight keeps writing to the earlier day's file.
		/// </summary>
		private string strLogFile = LOG_DIR + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
		/// <summary>
		/// Folder that holds the settings file, taken from the registry value DataDir. It is kept
		/// apart from initialSettingData.DataDir, which locates the data files.
		/// </summary>
		public string strInitDataDir = "";
		/// <summary>
		/// Backing field for MainInstance, assigned at the start of MainForm_Load before any dialog
		/// is shown.
		/// </summary>
		private static MainForm _mainForm;
		
		// コンストラクタ
		public MainForm()
		{
			InitializeComponent();
		}

		// スレッド間同期用インスタンス
		public static MainForm MainInstance
		{
			get { return _mainForm; }
			set { _mainForm = value; }
		}

		// 初期設定ファイルの読み込みで許可する型を限定する
		private sealed class InitialSettingBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves each type named in the settings stream. Types from the assembly that
			/// defines InitialSettingClass are accepted by name. Other types pass only if they are
			/// primitives, enums, string, DateTime, decimal or arrays of primitives. Anything else
			/// throws SerializationException, which MainForm_Load catches and turns into
			/// bInitialError.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Assembly settingAssembly = typeof(InitialSettingClass).Assembly;
				// Compares only the simple assembly name, so a different version or key token in
				// the stored assembly name still matches.
				if (new AssemblyName(assemblyName).Name == settingAssembly.GetName().Name)
				{
					Type ownType = settingAssembly.GetType(typeName);
					if (ownType != null)
					{
						return ownType;
					}
				}
				// Type.GetType returns null rather than throwing when the name is unknown, so
				// unknown types fall through to the exception below.
				Type coreType = Type.GetType(typeName + ", " + assemblyName);
				if (coreType != null && (coreType.IsPrimitive || coreType.IsEnum || coreType == typeof(string) || coreType == typeof(DateTime) || coreType == typeof(decimal)
					|| (coreType.IsArray && coreType.GetElementType().IsPrimitive)))
				{
					return coreType;
				}
				throw new SerializationException("許可されていない型です: " + typeName);
			}
		}

		// メインフォームロード
		private void MainForm_Load(object sender, EventArgs e)
		{
			// Both dialogs are created up front. Only one of them is used, depending on whether
			// the settings file exists.
			LoginDialog loginForm = new LoginDialog();
			InitialSettingDialog initialSettingForm = new InitialSettingDialog();

			DialogResult dr;
			DateTime currentDate = DateTime.Now;
			int iDays;
			string strTitle = "";

			// スレッド間同期用インスタンス
			_mainForm = this;

			// レジストリからデータ保存先フォルダを読み込む
			RegistryKey rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\JalbeLix\\sohomyno", false);
			// A missing key leaves strInitDataDir empty, and a key without DataDir gives null.
			// Both send start-up to first-run setup.
			if (rkApp != null)
			{
				// データ保存先を取得する
				strInitDataDir = (string)rkApp.GetValue("DataDir");
				rkApp.Close();
			}

			// Any failure here is shown and aborts start-up before a log exists.
			if (!File.Exists(LOG_DIR))
			{
				try
				{
					Directory.CreateDirectory(LOG_DIR);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					bInitialError = true;
					return;
				}
			}

			try
			{
				// Opens in append mode with Shift_JIS, so a second start on the same day continues
				// the same file.
				logWriter = new StreamWriter(strLogFile, true, Encoding.GetEncoding("Shift_JIS"));
				bLogOpen = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				bInitialError = true;
				return;
			}

			// bDebugMode is only read here, to choose the start-up log line.
			if (bDebugMode)
			{
				CommonClass.WriteLog(logWriter, "プログラム(デバッグモード)が起動されました。");
			}
			else
			{
				CommonClass.WriteLog(logWriter, "プログラムが起動されました。");
			}

			// 初期設定ファイルがある場合のみログイン画面を表示
			if (strInitDataDir != null && strInitDataDir.Length != 0
				&& File.Exists(strInitDataDir + "\\" + INITIAL_SETTING_FILE))
			{
				// Reached only when a settings folder is known and holds the settings file. The
				// binder limits which types the stream may create.
				try
				{
					BinaryFormatter bfCheck = new BinaryFormatter();
					bfCheck.Binder = new InitialSettingBinder();
					using (FileStream fsCheck = new FileStream(strInitDataDir + "\\" + INITIAL_SETTING_FILE, FileMode.Open))
					{
						// A stream holding a disallowed type or a different root type throws here
						// and stops start-up.
						initialSettingData = (InitialSettingClass)bfCheck.Deserialize(fsCheck);
					}
				}
				catch (Exception ex)
				{
					CommonClass.WriteLog(logWriter, ex.Message);
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					bInitialError = true;
					return;
				}
				
				// ライセンスファイル(sohomyno.lic)のハッシュ値(SHA-256)を確認する(完全購入である場合のみ)
				if (initialSettingData.LicenseFlg)
				{
					// Licensed installs need the license file in the settings folder. A missing,
					// unreadable or mismatched file each stops start-up.
					if (File.Exists(strInitDataDir + "\\" + LICENSE_FILE))
					{
						string strHashValue = "";
						// loadLicenseData fills strHashValue and returns false when it cannot read
						// the file.
						if (CommonClass.loadLicenseData(ref strHashValue, strInitDataDir + "\\" + LICENSE_FILE))
						{
							// メールアドレスの暗号化文字列から計算したハッシュ値と、ライセンスファイルのハッシュ値を比較し確認する
							string strUsbDeviceInstanceID = PSCrypt.EncryptString(CommonClass.CreateHashStr(initialSettingData.Email), INIT_KEY);
							// The expected value is the stored email, hashed with
							// CommonClass.CreateHashStr and encrypted with INIT_KEY. It is
							// compared with the file's value after its first character is dropped.
							if (strUsbDeviceInstanceID.CompareTo(strHashValue.Remove(0, 1)) != 0)
							{
								CommonClass.WriteLog(logWriter, "不正なライセンスファイルが登録されているため、続行できません。");
								MessageBox.Show("不正なライセンスファイルが登録されているため、続行できません。" + "\n" + "アプリケーションを終了します。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								bInitialError = true;
								return;
							}
							else
							{
								bTrialOver = false;
							}
						}
						else
						{
							CommonClass.WriteLog(logWriter, "ライセンスファイルの読み込みに失敗しました。");
							MessageBox.Show("ライセンスファイルの読み込みに失敗したため、続行できません。" + "\n" + "アプリケーションを終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
							bInitialError = true;
							return;
						}
					}
					else
					{
						CommonClass.WriteLog(logWriter, "ライセンスファイルを確認できません。");
						MessageBox.Show("ライセンスファイルを確認できないため、続行できません。" + "\n" + "アプリケーションを終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bInitialError = true;
						return;
					}
				}
				else
				{
					// 試用版の場合は使用可能日数を算出
					TimeSpan ts = currentDate - initialSettingData.CreateDate;
					// Counts whole days since the settings were created. With 10 days elapsed,
					// iDays is 14 - 10 = 4 and the title shows 4 days left. At 14 or more days,
					// iDays is 0 or less and the title says the trial has ended.
					iDays = MAX_TRIAL_DAYS - ts.Days;
					if (iDays > 0)
					{
						strTitle = "小さな会社やお店のマイナンバー管理 - 試用版【残り" + iDays.ToString() + "日】";
					}
					else
					{
						strTitle = "小さな会社やお店のマイナンバー管理 - 試用版【試用期間は終了しました。】";
					}
					// 試用期間が過ぎていた場合はメッセージを表示
					if (ts.Days >= MAX_TRIAL_DAYS)
					{
						CommonClass.WriteLog(logWriter, "試用期間が終了しました。");
						MessageBox.Show("試用期間が終了しました。" + "\n" + "引き続きご利用頂く場合は、ライセンスの登録をお願い致します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Uses the same threshold as the title: ts.Days of 14 or more marks the
						// trial as over, yet the login dialog is still shown afterwards.
						bTrialOver = true;
					}
					else
					{
						bTrialOver = false;
					}
				}

				CommonClass.WriteLog(logWriter, "ログイン画面が表示されました。");
				// Shown on every path that reaches here, licensed or trial, expired or not.
				// Cancelling aborts start-up.
				dr = loginForm.ShowDialog();
				if (dr == DialogResult.Cancel)
				{
					bInitialError = true;
					loginForm.Dispose();
					return;
				}

				// ライセンス版の場合はタイトル表記なし
				if (initialSettingData.LicenseFlg)
				{
					// Licensed copies drop the trial suffix from the title and disable license
					// registration.
					this.Text = "小さな会社やお店のマイナンバー管理";
					RegistLicenseToolStripMenuItem.Enabled = false;
				}
				else
				{
					this.Text = strTitle;
				}

				// While the trial is valid, only non-admin users lose the admin buttons and menus.
				// Once it is over, the admin and user buttons, their menus and backup are disabled
				// for everyone.
				if (!bTrialOver)
				{
					if ((!loginUser.AdminFlg))
					{
						AdminSettingButton.Enabled = false;
						BushoRegistButton.Enabled = false;
						UserRegistButton.Enabled = false;
						ClerkRegistButton.Enabled = false;
						BackupButton.Enabled = false;
						ChangeUSBMemoryButton.Enabled = false;

						KanrishaToolStripMenuItem.Enabled = false;
						BackupToolStripMenuItem.Enabled = false;
						ChangeUSBMemoryToolStripMenuItem.Enabled = false;
					}
				}
				else
				{
					AdminSettingButton.Enabled = false;
					BushoRegistButton.Enabled = false;
					UserRegistButton.Enabled = false;
					ClerkRegistButton.Enabled = false;
					MyNoDispButton.Enabled = false;
					ChangePasswordButton.Enabled = false;
					BackupButton.Enabled = false;

					KanrishaToolStripMenuItem.Enabled = false;
					UserToolStripMenuItem.Enabled = false;
					BackupToolStripMenuItem.Enabled = false;
				}

				// The login dialog is disposed on each path out of this branch.
				loginForm.Dispose();
			}
			else
			{
				// ない場合は、初期設定情報、利用者情報、部署情報ファイル作成
				CommonClass.WriteLog(logWriter, "初期設定ファイルがないため、初期設定画面を表示します。");
				// First run: the dialog collects the company details, the admin credentials, the
				// USB memory and the data folder.
				dr = initialSettingForm.ShowDialog();
				if (dr == System.Windows.Forms.DialogResult.OK)
				{
					// 初期設定ファイル（入力情報設定後保存場所を決定して書き込む）
					initialSettingData.CompanyName = PSCrypt.EncryptString(initialSettingForm.CompanyNameTextBox.Text, INIT_KEY);
					initialSettingData.CompanyNo = PSCrypt.EncryptString(initialSettingForm.CompanyNoTextBox.Text, INIT_KEY);
					initialSettingData.AdminName = PSCrypt.EncryptString(initialSettingForm.AdminNameTextBox.Text, INIT_KEY);
					initialSettingData.AdminPass = PSCrypt.HashPassword(initialSettingForm.PasswordTextBox.Text);
					initialSettingData.UsbDeviceInstanceID = PSCrypt.EncryptString(initialSettingForm.getUsbDeviceInstanceID(), INIT_KEY);
					initialSettingData.DataDir = initialSettingForm.DataDirTextBox.Text;
					initialSettingData.Email = "";
					initialSettingData.LicenseFlg = false;
					// CreateDate starts the trial period that Load counts on later starts.
					initialSettingData.CreateDate = DateTime.Now;

					strInitDataDir = initialSettingForm.DataDirTextBox.Text;

					// レジストリにデータ保存先フォルダを書き込む
					try
					{
						// The next start reads this registry value to find the settings file.
						RegistryKey rkApp2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalbeLix\\sohomyno");
						rkApp2.SetValue("DataDir", initialSettingForm.DataDirTextBox.Text);
						rkApp2.Close();

						BinaryFormatter bf = new BinaryFormatter();
						// FileMode.Create overwrites any settings file already in the chosen
						// folder.
						using (FileStream fs = new FileStream(initialSettingForm.DataDirTextBox.Text + "\\" + INITIAL_SETTING_FILE, FileMode.Create))
						{
							bf.Serialize(fs, initialSettingData);
						}
						CommonClass.WriteLog(logWriter, "初期設定ファイルを正常に作成できました。");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bInitialError = true;
						initialSettingForm.Dispose();
						return;
					}

					// 利用者情報ファイル
					UserDataClass newUserData = new UserDataClass();
					// The first user record is the administrator: number 1, with bAdminFlg set to
					// 1.
					newUserData.intUserNo = 1;
					// Name and password are stored as fixed 128-byte ASCII fields padded with NUL,
					// and readers strip the padding with TrimEnd. ASCII is applied to the
					// encrypted name and the password hash, not to the typed text.
					newUserData.strUserName = Encoding.ASCII.GetBytes(initialSettingData.AdminName.PadRight(128, '\0'));
					newUserData.strUserPass = Encoding.ASCII.GetBytes(initialSettingData.AdminPass.PadRight(128, '\0'));
					newUserData.bAdminFlg = 1;

					if (CommonClass.saveUserData(newUserData, initialSettingData.DataDir))
					{
						CommonClass.WriteLog(logWriter, "利用者情報ファイルを正常に作成できました。");
						MessageBox.Show("初期設定ファイルを正常に作成できました。" + "\n" + "続いて、ログインを行います。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
						
						// After a successful first setup the user logs in straight away, through
						// the same login dialog as a normal start.
						dr = loginForm.ShowDialog();
						if (dr == System.Windows.Forms.DialogResult.Cancel)
						{
							CommonClass.WriteLog(logWriter, "ログインがキャンセルされました。");
							bInitialError = true;
							loginForm.Dispose();
							return;
						}

						List<BushoDataClass> bushoDataList = new List<BushoDataClass>();
						List<FamilyDataClass> familyDataList = new List<FamilyDataClass>();
						CommonClass.loadBushoData(ref bushoDataList, initialSettingData.DataDir);
						CommonClass.loadFamilyData(ref familyDataList, initialSettingData.DataDir);

						loginForm.Dispose();
					}
					else
					{
						CommonClass.WriteLog(logWriter, "利用者情報ファイルが作成できませんでした。");
						bInitialError = true;
						initialSettingForm.Dispose();
						return;
					}
					initialSettingForm.Dispose();
				}
				else
				{
					CommonClass.WriteLog(logWriter, "初期設定がキャンセルされました。");
					bInitialError = true;
					initialSettingForm.Dispose();
					return;
				}
			}
		}

		// メインフォーム表示後
		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Any early return from Load set bInitialError. The application exits here before the
			// welcome text or the cleanup run.
			if (bInitialError)
			{
				Application.Exit();
				return;
			}
			WelcomeLabel.Text = "ようこそ" + loginUser.UserName + "さん";

			// 退社後7年以上の従業員データを削除する
			if (!DeleteOldClerkData())
			{
				// Old-record cleanup runs once per start, after login. Any load, delete or save
				// failure in it closes the application.
				Application.Exit();								// エラーが出力されればアプリケーションを終了
			}
		}

		// メインフォーム終了直前
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Writes the closing line only when the writer actually opened. If start-up failed
			// before that, nothing is written.
			if (bLogOpen)
			{
				CommonClass.WriteLog(logWriter, "プログラムが終了されました。");
				logWriter.Close();
			}
		}

		// 終了ボタン
		private void EndButton_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		// メニュー、終了する
		private void EndToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		// 認証用USBメモリーの変更ボタン
		private void ChangeUSBMemoryButton_Click(object sender, EventArgs e)
		{
			// Each button and its menu item share one method, as do the other admin and user
			// actions below.
			ChangeUSBMemory();
		}

		// メニュー、認証用USBメモリーの変更
		private void ChangeUSBMemoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeUSBMemory();
		}

		// 利用者管理ボタン
		private void UserRegistButton_Click(object sender, EventArgs e)
		{
			UserRegist();
		}

		// メニュー、利用者管理
		private void UserRegistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UserRegist();
		}

		// 部署、役職管理ボタン
		private void BushoRegistButton_Click(object sender, EventArgs e)
		{
			BushoRegist();
		}

		// メニュー、部署、役職管理
		private void BushoRegistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BushoRegist();
		}

		// 従業員管理ボタン
		private void ClerkRegistButton_Click(object sender, EventArgs e)
		{
			ClerkRegist();
		}

		// メニュー、従業員管理
		private void ClerkRegistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ClerkRegist();
		}

		// 初期設定ボタン
		private void AdminSettingButton_Click(object sender, EventArgs e)
		{
			AdminSetting();
		}

		// メニュー、初期設定
		private void AdminSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdminSetting();
		}

		// パスワードの変更ボタン
		private void ChangePasswordButton_Click(object sender, EventArgs e)
		{
			ChangePassword();
		}

		// メニュー、パスワードの変更
		private void ChangePasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangePassword();
		}

		// マイナンバーの確認ボタン
		private void MyNoDispButton_Click(object sender, EventArgs e)
		{
			MyNoDisp();
		}

		// メニュー、マイナンバーの確認
		private void MyNoDispToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MyNoDisp();
		}
						
		// アップデートの更新確認
		private void UpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			String strVersion = "";
			// On failure nothing more happens here, since VersionDownloadStart has already logged
			// and shown the error.
			if (VersionDownloadStart(out strVersion))
			{
				// アプリケーションバージョンを取得し、数値として比較できる形にする
				String nowVersion = Application.ProductVersion;
				nowVersion = nowVersion.Remove(5);  // 1.x.y までを取得
				nowVersion = nowVersion.Remove(3, 1);  // 2つ目の.を消去

				// The downloaded line is compared in the same form, for example 1.24 against 1.23.
				double NewVer = Convert.ToDouble(strVersion);

				double NowVer = Convert.ToDouble(nowVersion);

				// オンラインとアプリケーションのバージョンを見る
				if (NewVer > NowVer)
				{
					// バージョンが違う場合はアップデーターを実行
					DialogResult dialog;
					String str = String.Format("更新版が見つかりました。\r\n\r\nVer{0} → Ver{1}\r\n\r\nアップデートを行ってよろしいですか？", nowVersion, strVersion);
					//メッセージ表示
					dialog = MessageBox.Show(str, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					// On Yes, Downloader.exe is started with this executable's full path in
					// quotes. This process keeps running.
					if (dialog == DialogResult.Yes)
					{
						//自分自身のプロセスを取得
						Process p = Process.GetCurrentProcess();
						//ダウンローダー起動(引数に自分の実行ファイルパスを渡す)
						Process.Start("Downloader.exe", "\"" + p.MainModule.FileName + "\"");
					}
				}
				else
				{
					// 最新版の場合は何もしない
					MessageBox.Show("既に最新版のため、アップデートの必要はありません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		// アップデート情報をWebから取得
		private Boolean VersionDownloadStart(out string strVersion)
		{
			// count tracks the line index so that only the second line of the version file is
			// kept.
			int count = 0;
			string readLine = "";
			strVersion = "";
			try
			{
				// Downloads over FTP with the fixed credentials. The response is copied to
				// VERSION_FILE 1024 bytes at a time until Read returns 0.
				WebRequest req = WebRequest.Create(URI_VER);
				req.Credentials = new NetworkCredential(FTP_USER_ID, FTP_PASSWORD);
				req.Method = WebRequestMethods.Ftp.DownloadFile;

				//FTPサーバーからダウンロード
				using (WebResponse res = req.GetResponse())
				{
					using (Stream strm = res.GetResponseStream())
					{
						//保存先のファイルを作成
						using (FileStream outStrm = new FileStream(VERSION_FILE, FileMode.Create))
						{
							//読込用のバッファ
							byte[] buf = new byte[1024];
							int readSize = 0;

							do
							{
								//ダウンロード
								readSize = strm.Read(buf, 0, buf.Length);
								//ファイルへ書込み
								outStrm.Write(buf, 0, readSize);
							} while (readSize != 0);
						}
					}
				}

				// Reads with code page 932 and keeps only the line at index 1. If the file has
				// fewer than two lines, readLine stays empty.
				StreamReader sr = new StreamReader(VERSION_FILE, Encoding.GetEncoding(932));
				while (sr.Peek() > -1)
				{
					if (count == 1)
					{
						readLine = sr.ReadLine();
					}
					else
					{
						sr.ReadLine();
					}
					count++;
				}
				sr.Close();
			}
			catch (Exception ex)
			{
				// Any network, file or read error is logged and shown, and the caller receives
				// false.
				CommonClass.WriteLog(MainInstance.logWriter, ex.Message);
				MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			strVersion = readLine;
			return true;
		}

		// バージョン情報
		private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VersionDialog verForm = new VersionDialog();
			// The dialog receives the license flag and the trial start date.
			verForm.LicenseFlg = initialSettingData.LicenseFlg;
			verForm.CreateDate = initialSettingData.CreateDate;
			verForm.ShowDialog();
			verForm.Dispose();
		}

		// 操作ガイド、ヘルプURLへ遷移する
		private void OperatingGuideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the URL with the shell's default handler.
			System.Diagnostics.Process.Start(OPERATION_GUIDE_URL);
		}

		// ライセンス料のお支払い方法へ遷移する
		private void PaymentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start(PAYMENT_URL);
		}

		// ライセンスの登録、ライセンス登録ダイアログを表示
		private void RegistLicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Registration requires the authenticating USB memory, like the admin functions.
			RegistLicenseDialog rlForm = new RegistLicenseDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、ライセンス登録画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、ライセンス登録画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "ライセンス登録画面が表示されました。");
			DialogResult dr = rlForm.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// Email is stored as typed. Load later hashes and encrypts it to compare with the
				// license file's contents.
				initialSettingData.Email = rlForm.EmailTextBox.Text;
				initialSettingData.LicenseFlg = true;
				try
				{
					// The chosen license file is moved, not copied, into the settings folder under
					// the file names Load looks for.
					File.Move(rlForm.LicenseFileTextBox.Text, strInitDataDir + "\\sohomyno.lic");

					BinaryFormatter bf = new BinaryFormatter();
					// The settings are rewritten with LicenseFlg true. The license checks in Load
					// apply from the next start.
					FileStream fs = new FileStream(strInitDataDir + "\\setting.dat", FileMode.Create);
					bf.Serialize(fs, initialSettingData);
					fs.Close();
					CommonClass.WriteLog(logWriter, "ライセンス登録を行いました。");
					MessageBox.Show("ライセンスを登録しました。お買い上げ頂きまして、誠に有り難うございました。" + "\n\n" + "本ソフトウェアをいったん終了し、再起動すると制限されていた機能が有効になります。" + "\n\n" + "登録時に使用したメールアドレス及びライセンスファイルは、再インストールの際に必要になる場合がありますので、無くさないようご注意下さい。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					CommonClass.WriteLog(logWriter, ex.Message);
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Any failure in the move or the write ends the application after the error is
					// shown.
					rlForm.Dispose();
					Application.Exit();
					return;
				}
			}
			else
			{
				CommonClass.WriteLog(logWriter, "ライセンス登録画面がキャンセルされました。");
			}
			rlForm.Dispose();
		}

		// バックアップボタン
		private void BackupButton_Click(object sender, EventArgs e)
		{
			Backup();
		}

		// メニュー、バックアップを行う
		private void BackupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Backup();
		}

		// 初期設定画面表示
		private void AdminSetting()
		{
			AdminSettingDialog asForm = new AdminSettingDialog();
			DialogResult dr;

			// 初期設定情報を画面に設定する
			asForm.CompanyNameTextBox.Text = PSCrypt.DecryptString(initialSettingData.CompanyName, INIT_KEY);
			asForm.CompanyNoTextBox.Text = PSCrypt.DecryptString(initialSettingData.CompanyNo, INIT_KEY);
			asForm.DataDirTextBox.Text = initialSettingData.DataDir;

			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、初期設定画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、初期設定画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommonClass.WriteLog(logWriter, "初期設定画面が表示されました。");
			// The old folder is kept to detect a change and to roll it back. movedFiles maps each
			// new path to its old path for that rollback.
			string origDataDir = initialSettingData.DataDir;
			Dictionary<string, string> movedFiles = new Dictionary<string, string>();	// 移動したファイル（移動先、移動元）
			dr = asForm.ShowDialog();
			if (dr == DialogResult.OK)
			{
				CommonClass.WriteLog(logWriter, "初期設定画面が、登録ボタンで閉じられました。");
				initialSettingData.CompanyName = PSCrypt.EncryptString(asForm.CompanyNameTextBox.Text, INIT_KEY);
				initialSettingData.CompanyNo = PSCrypt.EncryptString(asForm.CompanyNoTextBox.Text, INIT_KEY);
				// DataDir changes in memory at once. The folder comparison below uses origDataDir.
				initialSettingData.DataDir = asForm.DataDirTextBox.Text;

				// 初期設定ファイルに書き込む
				try
				{
					BinaryFormatter bf = new BinaryFormatter();
					// Written to strInitDataDir, the folder the registry points at, before any
					// file moves.
					using (FileStream fs = new FileStream(strInitDataDir + "\\" + INITIAL_SETTING_FILE, FileMode.Create))
					{
						bf.Serialize(fs, initialSettingData);
					}
					CommonClass.WriteLog(logWriter, "初期設定ファイルに書き込みが完了しました。");

					// データ保存先が変更された場合は、各ファイルをデータ保存先へ移動する
					if (origDataDir.CompareTo(initialSettingData.DataDir) != 0)
					{
						// Moves every file under the old folder, subfolders included, to the top
						// level of the new folder. When the two folders match, this includes the
						// settings file just written.
						string[] filePaths = Directory.GetFiles(origDataDir, "*", SearchOption.AllDirectories);
						int intPos;
						string chkFileName, destFile;
						for (int i = 0; i < filePaths.Length; i++)
						{
							intPos = filePaths[i].LastIndexOf(Path.DirectorySeparatorChar);
							chkFileName = filePaths[i].Substring(intPos);
							destFile = initialSettingData.DataDir + "\\" + chkFileName;
							File.Move(filePaths[i], destFile);
							// Recorded after each successful move, so the rollback touches only
							// files that actually moved.
							movedFiles.Add(destFile, filePaths[i]);
						}
						// strInitDataDir and the registry switch to the new folder only after all
						// moves succeed.
						strInitDataDir = initialSettingData.DataDir;

						// レジストリにデータ保存先フォルダを書き込む
						RegistryKey rkApp2 = Registry.CurrentUser.CreateSubKey("SOFTWARE\\JalbeLix\\sohomyno");
						rkApp2.SetValue("DataDir", strInitDataDir);
						rkApp2.Close();
						CommonClass.WriteLog(logWriter, "データ保存先が変更されたため、各ファイルを新しい保存先へ移動しました。");
						CommonClass.WriteLog(logWriter, "新しいデータ保存先は、" + initialSettingData.DataDir + " です。");
					}
				}
				catch (Exception ex)
				{
					CommonClass.WriteLog(logWriter, ex.Message);
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

					// 移動したファイルを元のデータ保存先へ戻し、初期設定ファイルのデータ保存先も元に戻す
					try
					{
						// Rollback moves the files back, restores DataDir and rewrites the
						// settings file in the old folder. Errors during rollback are only logged,
						// and the application exits either way.
						foreach (KeyValuePair<string, string> movedFile in movedFiles)
						{
							File.Move(movedFile.Key, movedFile.Value);
						}
						initialSettingData.DataDir = origDataDir;
						BinaryFormatter bfOrig = new BinaryFormatter();
						using (FileStream fsOrig = new FileStream(origDataDir + "\\" + INITIAL_SETTING_FILE, FileMode.Create))
						{
							bfOrig.Serialize(fsOrig, initialSettingData);
						}
					}
					catch (Exception exOrig)
					{
						CommonClass.WriteLog(logWriter, exOrig.Message);
					}
					asForm.Dispose();
					Application.Exit();
					return;
				}
			}
			else
			{
				CommonClass.WriteLog(logWriter, "初期設定画面がキャンセルされました。");
			}
			asForm.Dispose();
		}

		// 利用者一覧表示
		private void UserRegist()
		{
			UserListDialog ulForm = new UserListDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、利用者登録画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、利用者登録画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "利用者登録画面が表示されました。");
			ulForm.ShowDialog();
			// After the dialog, the label and the admin controls are refreshed from whatever
			// loginUser holds, so a user now without the admin flag loses those controls.
			WelcomeLabel.Text = "ようこそ" + loginUser.UserName + "さん";
			if (! loginUser.AdminFlg)
			{
				AdminSettingButton.Enabled = false;
				BushoRegistButton.Enabled = false;
				UserRegistButton.Enabled = false;
				ClerkRegistButton.Enabled = false;

				KanrishaToolStripMenuItem.Enabled = false;
			}
			
			CommonClass.WriteLog(logWriter, "利用者登録画面が閉じられました。");
			ulForm.Dispose();
		}

		// 部署、役職一覧表示
		private void BushoRegist()
		{
			BushoListDialog blForm = new BushoListDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、部署、役職登録画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、部署、役職登録画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "部署、役職登録画面が表示されました。");
			blForm.ShowDialog();
			CommonClass.WriteLog(logWriter, "部署、役職登録画面が閉じられました。");
			blForm.Dispose();
		}

		// 従業員一覧表示
		private void ClerkRegist()
		{
			ClerkListDialog clForm = new ClerkListDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、従業員登録画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、従業員登録画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "従業員登録画面が表示されました。");
			clForm.ShowDialog();
			CommonClass.WriteLog(logWriter, "従業員登録画面が閉じられました。");
			clForm.Dispose();
		}

		// マイナンバーの確認表示
		private void MyNoDisp()
		{
			// Viewing My Numbers is open to non-admin users, but it still needs the USB memory.
			MyNoDispListDialog ndForm = new MyNoDispListDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、マイナンバー表示画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、マイナンバー表示画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "マイナンバー表示画面が表示されました。");
			ndForm.ShowDialog();
			CommonClass.WriteLog(logWriter, "マイナンバー表示画面が閉じられました。");
			ndForm.Dispose();
		}

		// パスワードの変更表示
		private void ChangePassword()
		{
			ChangePasswordDialog cpForm = new ChangePasswordDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、パスワード変更画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、パスワード変更画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "パスワード変更画面が表示されました。");
			DialogResult dr = cpForm.ShowDialog();
			if (dr == DialogResult.OK)
			{
				CommonClass.WriteLog(logWriter, "パスワード変更画面が、変更するボタンで閉じられました。");
				// Only the hash of the new password is kept, in loginUser and, through
				// changeUserPassword, in the record matching loginUser.UserNo.
				loginUser.UserPass = PSCrypt.HashPassword(cpForm.NewPasswordTextBox.Text);
				if (CommonClass.changeUserPassword(loginUser.UserNo, loginUser.UserPass, initialSettingData.DataDir))
				{
					CommonClass.WriteLog(logWriter, "パスワードの変更を行い、利用者情報ファイルへ書き込みました。");
				}
				else
				{
					CommonClass.WriteLog(logWriter, "利用者情報ファイルへの書き込みに失敗しました。");
					cpForm.Dispose();
					// A failed write is logged and ends the application.
					Application.Exit();
					return;
				}
			}
			else
			{
				CommonClass.WriteLog(logWriter, "パスワードの変更画面がキャンセルされました。");
			}
			cpForm.Dispose();
		}

		// バックアップ画面表示
		private void Backup()
		{
			BackupDialog bkForm = new BackupDialog();
			// 指定したUSBメモリーが挿入されているか確認する
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、バックアップ開始画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、バックアップ開始画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CommonClass.WriteLog(logWriter, "バックアップ開始画面が表示されました。");
			DialogResult dr = bkForm.ShowDialog();
			// Only a result other than OK is logged here.
			if (dr != DialogResult.OK)
			{
				CommonClass.WriteLog(logWriter, "バックアップ開始画面がキャンセルされました。");
			}
			bkForm.Dispose();
		}

		// 一定日数経過している従業員データを削除する
		private bool DeleteOldClerkData()
		{
			// Deletes retired employees whose stored retirement date is before today minus seven
			// years. A date falling exactly on that cutoff day is kept.
			DateTime cursorTime = DateTime.Today.AddYears(-7);             // 今日を7年前に戻した日付
			int intCnt;
			string strLogMsg;
			List<FamilyDataClass> familyDataList = new List<FamilyDataClass>();
			List<ClerkDataClass> clerkOrgList = new List<ClerkDataClass>();         // 従業員ファイル取得用
			List<ClerkClass> delClerkList = new List<ClerkClass>();               // 削除する従業員データ一覧
			// Reads the settings through MainInstance, which Load set to this same form.
			if (CommonClass.loadClerkData(ref clerkOrgList, MainInstance.initialSettingData.DataDir))
			{
				for (intCnt = 0; intCnt < clerkOrgList.Count; intCnt++)
				{
					// 退職フラグが立っている場合だけ読込
					if (clerkOrgList[intCnt].bTaishokuFlg == 1)
					{
						// Only retired records are converted. FileIndex keeps each record's
						// position in the clerk file for deleteClerkData.
						ClerkClass clerkData = new ClerkClass();
						clerkData.FileIndex = intCnt;
						clerkData.ClerkNo = clerkOrgList[intCnt].intClerkNo;
						clerkData.BushoNo = clerkOrgList[intCnt].intBushoNo;
						// Names are decrypted with initialSettingData.UsbDeviceInstanceID for the
						// log message. MyNumber is kept in its stored form.
						clerkData.ClerkName = PSCrypt.DecryptString(Encoding.ASCII.GetString(clerkOrgList[intCnt].strClerkName).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
						clerkData.MyNumber = Encoding.ASCII.GetString(clerkOrgList[intCnt].strMyNumber).TrimEnd('\0');
						if (clerkOrgList[intCnt].bTaishokuFlg == 1)
						{
							clerkData.TaishokuFlg = true;
						}
						else
						{
							clerkData.TaishokuFlg = false;
						}
						// The retirement date is a fixed-width ASCII field read with
						// DateTime.Parse. An unparsable value throws out of this method.
						clerkData.Taishokubi = DateTime.Parse(Encoding.ASCII.GetString(clerkOrgList[intCnt].strTaishokubi));

						if (DateTime.Parse(Encoding.ASCII.GetString(clerkOrgList[intCnt].strTaishokubi)) < cursorTime)
						{
							delClerkList.Add(clerkData);
						}
					}
				}

				// 削除対象の従業員情報と、その従業員に含まれる家族情報を削除する
				if (delClerkList.Count > 0)
				{
					familyDataList.Clear();
					if (CommonClass.loadFamilyData(ref familyDataList, MainInstance.initialSettingData.DataDir))
					{
						// Deletes from the highest FileIndex down. If deleteClerkData rebuilds the
						// file without the record, the positions still to be deleted are not
						// shifted by earlier removals.
						for (intCnt = delClerkList.Count - 1; intCnt >= 0; intCnt--)
						{
							// 該当する従業員情報を削除：指定したレコード番号のデータを残し、ファイル作り直し
							if (CommonClass.deleteClerkData(delClerkList[intCnt].FileIndex, MainInstance.initialSettingData.DataDir))
							{
								// 該当する家族情報を削除：対象従業員番号に該当しない家族情報のみ残して、ファイル作り直し
								List<FamilyDataClass> sortFamilyDataList = familyDataList.FindAll(
									delegate(FamilyDataClass fcFind)
									{
										// FindAll runs immediately, so the delegate sees the
										// current intCnt. It drops the family rows of the deleted
										// employee and keeps every other row.
										return (fcFind.intClerkNo != delClerkList[intCnt].ClerkNo);
									});
								if (CommonClass.saveAllFamilyData(sortFamilyDataList, MainInstance.initialSettingData.DataDir))
								{
									// The filtered list becomes the base for the next employee, so
									// each save writes the cumulative result.
									familyDataList = sortFamilyDataList;
									// ログ出力
									strLogMsg = string.Format("退職後7年以上経過した古い従業員、No.{0}:{1}が自動削除されました。", delClerkList[intCnt].ClerkNo, delClerkList[intCnt].ClerkName);
									CommonClass.WriteLog(MainInstance.logWriter, strLogMsg);
								}
								else
								{
									// Any failure stops the cleanup and returns false. Records
									// already deleted stay deleted.
									return false;
								}
							}
							else
							{
								return false;
							}
						}
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		// 認証用USBメモリーの変更処理
		private void ChangeUSBMemory()
		{
			ChangeUSBMemoryDialog cuForm = new ChangeUSBMemoryDialog();
			DialogResult dr;
			List<BushoDataClass> orgBushoList = new List<BushoDataClass>();
			List<BushoClass> bushoList = new List<BushoClass>();
			List<ClerkDataClass> orgClerkList = new List<ClerkDataClass>();
			List<ClerkClass> clerkList = new List<ClerkClass>();
			List<FamilyDataClass> orgFamilyList = new List<FamilyDataClass>();
			List<FamilyClass> familyList = new List<FamilyClass>();
			List<FamilyDataClass> newFamilyDataList = new List<FamilyDataClass>();


			// 暗号の解除に着手する前にUSBメモリーの確認を行う。
			if (!CommonClass.CheckUSBDeviceInstanceID())
			{
				CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、認証用USBメモリー変更画面を表示できません。");
				MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、認証用USBメモリー変更画面を表示できません。" + "\n" + "正しい認証用USBメモリーを挿入してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			CommonClass.WriteLog(logWriter, "認証用USBメモリー変更画面が表示されました。");
			dr = cuForm.ShowDialog();

			if (dr == DialogResult.OK)
			{
				// 部署データを復号化する
				if (CommonClass.loadBushoData(ref orgBushoList, initialSettingData.DataDir))
				{
					// Department, employee and family files go through the same steps in that
					// order. Every record is decrypted with the current key, the file is renamed
					// to .bak, the records are written re-encrypted with the new memory's ID, and
					// the .bak is deleted. A decryption failure exits before that file is renamed,
					// and files already converted stay converted.
					for (int iLoopCount = 0; iLoopCount < orgBushoList.Count; iLoopCount++)
					{
						BushoClass bushoData = new BushoClass();
						bushoData.BushoNo = orgBushoList[iLoopCount].intBushoNo;
						try
						{
							// Stored names are NUL-padded ASCII bytes, and the padding is trimmed
							// before decrypting.
							bushoData.BushoName = PSCrypt.DecryptString(Encoding.ASCII.GetString(orgBushoList[iLoopCount].strBushoName).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
						}
						catch
						{
							CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、部署データの復号化に失敗しました。");
							MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、部署データの復号化に失敗しました。" + "\n" + "アプリケーションを終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
							cuForm.Dispose();
							Application.Exit();
							return;
						}
						bushoList.Add(bushoData);
					}

					// 元ファイルを一旦退避
					try
					{
						// The rename clears the original name for the re-encrypted records. If a
						// later step fails, the .bak file remains beside it.
						File.Move(initialSettingData.DataDir + "\\" + BUSHO_DATA_FILE, initialSettingData.DataDir + "\\bushodata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
						return;
					}

					// 暗号化して書き込む
					for (int iLoopCount = 0; iLoopCount < bushoList.Count; iLoopCount++)
					{
						BushoDataClass newBushoData = new BushoDataClass();
						newBushoData.intBushoNo = bushoList[iLoopCount].BushoNo;
						// Re-encrypted with the new device ID and padded back to the 128-byte
						// field.
						newBushoData.strBushoName = Encoding.ASCII.GetBytes(PSCrypt.EncryptString(bushoList[iLoopCount].BushoName, cuForm.getNewUsbDeviceInstanceID()).PadRight(128, '\0'));
						if (!CommonClass.saveBushoData(newBushoData, initialSettingData.DataDir))
						{
							cuForm.Dispose();
							Application.Exit();
							return;
						}
					}

					// 退避させたファイルを削除
					try
					{
						File.Delete(initialSettingData.DataDir + "\\bushodata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
					}
				}
				else
				{
					cuForm.Dispose();
					Application.Exit();
					return;
				}

				// 従業員データを復号化する
				if (CommonClass.loadClerkData(ref orgClerkList, initialSettingData.DataDir))
				{
					for (int iLoopCount = 0; iLoopCount < orgClerkList.Count; iLoopCount++)
					{
						ClerkClass clerkData = new ClerkClass();
						clerkData.FileIndex = iLoopCount;
						clerkData.ClerkNo = orgClerkList[iLoopCount].intClerkNo;
						clerkData.BushoNo = orgClerkList[iLoopCount].intBushoNo;
						try
						{
							// Both the name and the My Number are decrypted here, unlike in
							// DeleteOldClerkData.
							clerkData.ClerkName = PSCrypt.DecryptString(Encoding.ASCII.GetString(orgClerkList[iLoopCount].strClerkName).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
							clerkData.MyNumber = PSCrypt.DecryptString(Encoding.ASCII.GetString(orgClerkList[iLoopCount].strMyNumber).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
						}
						catch
						{
							CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、従業員データの復号化に失敗しました。");
							MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、従業員データの復号化に失敗しました。" + "\n" + "アプリケーションを終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
							cuForm.Dispose();
							Application.Exit();
							return;
						}
						if (orgClerkList[iLoopCount].bTaishokuFlg == 1)
						{
							clerkData.TaishokuFlg = true;
						}
						else
						{
							clerkData.TaishokuFlg = false;
						}
						// The retirement date round-trips through DateTime.Parse and then
						// ToShortDateString, padded with spaces to 10 bytes.
						clerkData.Taishokubi = DateTime.Parse(Encoding.ASCII.GetString(orgClerkList[iLoopCount].strTaishokubi));
						clerkList.Add(clerkData);
					}

					// 元ファイルを一旦退避
					try
					{
						File.Move(initialSettingData.DataDir + "\\" + CLERK_DATA_FILE, initialSettingData.DataDir + "\\clerkdata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
						return;
					}

					// 暗号化して書き込む
					for (int iLoopCount = 0; iLoopCount < clerkList.Count; iLoopCount++)
					{
						ClerkDataClass newClerkData = new ClerkDataClass();
						newClerkData.intClerkNo = clerkList[iLoopCount].ClerkNo;
						newClerkData.intBushoNo = clerkList[iLoopCount].BushoNo;
						newClerkData.strClerkName = Encoding.ASCII.GetBytes(PSCrypt.EncryptString(clerkList[iLoopCount].ClerkName, cuForm.getNewUsbDeviceInstanceID()).PadRight(128, '\0'));
						// My Number fields are 64 bytes and names 128 bytes, the same widths used
						// for family rows below.
						newClerkData.strMyNumber = Encoding.ASCII.GetBytes(PSCrypt.EncryptString(clerkList[iLoopCount].MyNumber, cuForm.getNewUsbDeviceInstanceID()).PadRight(64, '\0'));
						if (clerkList[iLoopCount].TaishokuFlg)
						{
							newClerkData.bTaishokuFlg = 1;
						}
						else
						{
							newClerkData.bTaishokuFlg = 0;
						}
						newClerkData.strTaishokubi = Encoding.ASCII.GetBytes(clerkList[iLoopCount].Taishokubi.ToShortDateString().PadRight(10));

						if (!CommonClass.saveClerkData(newClerkData, MainInstance.initialSettingData.DataDir))
						{
							cuForm.Dispose();
							Application.Exit();
							return;
						}
					}

					// 退避させたファイルを削除
					try
					{
						File.Delete(initialSettingData.DataDir + "\\clerkdata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
					}
				}
				else
				{
					cuForm.Dispose();
					Application.Exit();
					return;
				}

				// 家族データを復号化する
				if (CommonClass.loadFamilyData(ref orgFamilyList, initialSettingData.DataDir))
				{
					familyList.Clear();
					for (int iLoopCount = 0; iLoopCount < orgFamilyList.Count; iLoopCount++)
					{
						FamilyClass familyDataLoop = new FamilyClass();
						familyDataLoop.FamilyNo = orgFamilyList[iLoopCount].intFamilyNo;
						familyDataLoop.ClerkNo = orgFamilyList[iLoopCount].intClerkNo;
						familyDataLoop.Kubun = orgFamilyList[iLoopCount].intKubun;
						try
						{
							familyDataLoop.FamilyName = PSCrypt.DecryptString(Encoding.ASCII.GetString(orgFamilyList[iLoopCount].strFamilyName).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
							familyDataLoop.MyNumber = PSCrypt.DecryptString(Encoding.ASCII.GetString(orgFamilyList[iLoopCount].strMyNumber).TrimEnd('\0'), initialSettingData.UsbDeviceInstanceID);
						}
						catch
						{
							CommonClass.WriteLog(logWriter, "認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、家族データの復号化に失敗しました。");
							MessageBox.Show("認証用USBメモリーが挿入されていないか、正しい認証用USBメモリーでないため、家族データの復号化に失敗しました。" + "\n" + "アプリケーションを終了します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
							cuForm.Dispose();
							Application.Exit();
							return;
						}
						familyList.Add(familyDataLoop);
					}

					// 元ファイルを一旦退避
					try
					{
						File.Move(initialSettingData.DataDir + "\\" + FAMILY_DATA_FILE, initialSettingData.DataDir + "\\familydata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
						return;
					}

					// 暗号化して書き込む
					for (int iLoopCount = 0; iLoopCount < familyList.Count; iLoopCount++)
					{
						// Family rows are collected in memory and written at once with
						// saveAllFamilyData, rather than saved one record at a time as for the
						// other two files.
						FamilyDataClass newFamilyData = new FamilyDataClass();
						newFamilyData.intFamilyNo = familyList[iLoopCount].FamilyNo;
						newFamilyData.intClerkNo = familyList[iLoopCount].ClerkNo;
						newFamilyData.intKubun = familyList[iLoopCount].Kubun;
						newFamilyData.strFamilyName = Encoding.ASCII.GetBytes(PSCrypt.EncryptString(familyList[iLoopCount].FamilyName, cuForm.getNewUsbDeviceInstanceID()).PadRight(128, '\0'));
						newFamilyData.strMyNumber = Encoding.ASCII.GetBytes(PSCrypt.EncryptString(familyList[iLoopCount].MyNumber, cuForm.getNewUsbDeviceInstanceID()).PadRight(64, '\0'));
						newFamilyDataList.Add(newFamilyData);
					}

					// 暗号化してファイルを書き込む
					if (!CommonClass.saveAllFamilyData(newFamilyDataList, initialSettingData.DataDir))
					{
						cuForm.Dispose();
						Application.Exit();
						return;
					}

					// 退避させたファイルを削除
					try
					{
						File.Delete(initialSettingData.DataDir + "\\familydata.bak");
					}
					catch (Exception ex)
					{
						CommonClass.WriteLog(logWriter, ex.Message);
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
						cuForm.Dispose();
						Application.Exit();
					}
				}
				else
				{
					cuForm.Dispose();
					Application.Exit();
					return;
				}

				// 認証用USBメモリーを変更
				initialSettingData.UsbDeviceInstanceID = cuForm.getNewUsbDeviceInstanceID();
				// 初期設定ファイルを書き込む
				try
				{
					// The new ID is saved only after all three files are re-encrypted. Until this
					// write, the settings still name the old memory.
					BinaryFormatter bf = new BinaryFormatter();
					using (FileStream fs = new FileStream(strInitDataDir + "\\" + INITIAL_SETTING_FILE, FileMode.Create))
					{
						bf.Serialize(fs, initialSettingData);
					}
					CommonClass.WriteLog(logWriter, "初期設定ファイルに書き込みが完了しました。");
					MessageBox.Show("認証用USBメモリーを変更しました。" + "\n" + "以後はこのUSBメモリーが認証用USBメモリーとなり、以前の物は認証用USBメモリーとして使用できませんのでご注意ください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					CommonClass.WriteLog(logWriter, ex.Message);
					MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					cuForm.Dispose();
					Application.Exit();
				}
			}
			else
			{
				// Cancelling leaves every data file unchanged.
				MessageBox.Show("認証用USBメモリーの変更をキャンセルしました。" + "\n" + "認証用USBメモリーを取り外した場合は、再度挿入してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			cuForm.Dispose();
		}
	}
}
