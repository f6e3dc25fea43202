using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using sohomyno;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sohomyno.Tests
{
	/// <summary>
	/// Starts MainForm as Program does, with the registry's DataDir pointing at a temporary folder,
	/// answers each dialog in turn with the given steps, and records the texts of the message boxes.
	/// </summary>
	public class Driver : IDisposable
	{
		const string REG_KEY = "SOFTWARE\\JalbeLix\\sohomyno";
		const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// A fresh folder per Driver, removed with its contents in Dispose.
		/// </summary>
		public readonly string DataDir = Path.Combine(Path.GetTempPath(), "sohomyno-" + Guid.NewGuid().ToString("N"));
		public readonly List<string> Messages = new List<string>();
		public bool DebugMode = true;
		public MainForm Main;
		readonly object oldDataDir;
		Queue<Action<Form>> steps;
		Exception error;
		bool pending;

		public Driver()
		{
			Directory.CreateDirectory(DataDir);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_KEY))
			{
				// DataDir is saved and removed so that MainForm starts as on first start; Dispose
				// puts it back.
				oldDataDir = key.GetValue("DataDir");
				key.DeleteValue("DataDir", false);
			}
			// Exceptions on the UI thread then reach Application.ThreadException, which Run
			// records, instead of ending the process.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
		}

		public void Dispose()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_KEY))
			{
				if (oldDataDir != null) key.SetValue("DataDir", oldDataDir);
				else key.DeleteValue("DataDir", false);
			}
			Directory.Delete(DataDir, true);
		}

		/// <summary>What the program wrote to its log during the last Run.</summary>
		public string Log;

		static string LogFile { get { return "log/" + DateTime.Now.ToString("yyyyMMdd") + ".log"; } }

		/// <summary>Runs the program: the steps answer the dialogs in turn, then job runs on the shown main window.</summary>
		public void Run(Action<MainForm> job, params Action<Form>[] answers)
		{
			steps = new Queue<Action<Form>>(answers);
			error = null;
			Messages.Clear();
			// Log holds only what this Run appends to the day's log file.
			int start = File.Exists(LogFile) ? (int)new FileInfo(LogFile).Length : 0;
			Main = new MainForm();
			Main.bDebugMode = DebugMode;
			Main.Shown += delegate
			{
				if (Main.bInitialError || Main.IsDisposed) return;
				try { if (job != null) job(Main); }
				catch (Exception ex) { error = error ?? ex; }
				// Closing the main window lets Application.Run return.
				if (!Main.IsDisposed) Main.Close();
			};
			System.Threading.ThreadExceptionEventHandler onError = delegate(object s, System.Threading.ThreadExceptionEventArgs e) { error = error ?? e.Exception; };
			Application.ThreadException += onError;
			using (Timer timer = new Timer())
			{
				// Every 30 ms the timer looks for an open dialog to answer.
				timer.Interval = 30;
				timer.Tick += Answer;
				timer.Start();
				Application.Run(Main);
			}
			Application.ThreadException -= onError;
			byte[] log = File.ReadAllBytes(LogFile);
			// The log is read as code page 932 (Shift_JIS).
			Log = Encoding.GetEncoding(932).GetString(log, start, log.Length - start);
			// Rethrows the first error with its original stack trace.
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
			// Every answer must have been used.
			Assert.Empty(steps);
		}

		// Answers the message box or the top dialog that is open now.
		void Answer(object sender, EventArgs e)
		{
			Form top = null;
			foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
			{
				if (form == Main || !form.Visible || form.DialogResult != DialogResult.None) continue;
				// Message boxes are found by type name and their text read from a private field,
				// which depends on the WinForms implementation in use.
				if (form.GetType().Name == "MessageBoxForm")
				{
					Messages.Add((string)form.GetType().GetField("msgbox_text", ALL).GetValue(form));
					form.DialogResult = DialogResult.Yes;	// Yes to a question; the callers of an OK box ignore it
					return;
				}
				// Of several open dialogs, the last in OpenForms is answered.
				top = form;
			}
			if (top == null) return;
			if (steps.Count == 0)
			{
				// A dialog with no step left is cancelled and noted in Messages, so a Messages
				// assertion fails.
				Messages.Add("unanswered: " + top.Text);
				top.DialogResult = DialogResult.Cancel;
				return;
			}
			// the step runs outside the timer's tick, so that the timer answers what the step opens
			if (pending) return;
			// Stops a second step being taken before the first has run.
			pending = true;
			Action<Form> step = steps.Dequeue();
			top.BeginInvoke((MethodInvoker)delegate
			{
				pending = false;
				try { step(top); }
				catch (Exception ex) { error = error ?? ex; top.DialogResult = DialogResult.Cancel; }
			});
		}

		/// <summary>A step: sets the named controls to the values (name, value, name, value...), then clicks the button.</summary>
		public static Action<Form> Do(string button, params string[] values)
		{
			return delegate(Form form)
			{
				// values holds name, value pairs; a ListView value is a row index, and a CheckBox
				// value "1" checks it.
				for (int i = 0; i < values.Length; i += 2)
				{
					object control = Field(form, values[i]);
					string value = values[i + 1];
					if (control is CheckBox) ((CheckBox)control).Checked = value == "1";
					else if (control is ComboBox) ((ComboBox)control).SelectedItem = value;
					else if (control is ListView) ((ListView)control).Items[int.Parse(value)].Selected = true;
					else if (control is DateTimePicker) ((DateTimePicker)control).Value = DateTime.Parse(value);
					else ((Control)control).Text = value;
				}
				if (button != null) ((Button)Field(form, button)).PerformClick();
			};
		}

		/// <summary>A step: records the rows of a list view, then clicks the button.</summary>
		public static Action<Form> Rows(string listView, List<string> rows, string button)
		{
			return delegate(Form form)
			{
				foreach (ListViewItem item in ((ListView)Field(form, listView)).Items)
				{
					List<string> cells = new List<string>();
					foreach (ListViewItem.ListViewSubItem sub in item.SubItems) cells.Add(sub.Text);
					rows.Add(string.Join("|", cells));
				}
				if (button != null) ((Button)Field(form, button)).PerformClick();
			};
		}

		public static Action<Form> Login(string name, string pass)
		{
			return Do("OKButton", "UserNameTextBox", name, "PasswordTextBox", pass);
		}

		public static object Field(object target, string name)
		{
			return target.GetType().GetField(name, ALL).GetValue(target);
		}

		/// <summary>Calls one of MainForm's job methods (private) by name.</summary>
		public static void Call(MainForm main, string method)
		{
			MethodInfo info = typeof(MainForm).GetMethod(method, ALL);
			// Handlers taking (sender, EventArgs) get main and EventArgs.Empty.
			info.Invoke(main, info.GetParameters().Length == 0 ? null : new object[] { main, EventArgs.Empty });
		}

		/// <summary>First start: the initial settings for the administrator admin / adminpass, then the login.</summary>
		public void Setup()
		{
			Run(null,
				Do("OKButton", "CompanyNameTextBox", "テスト商店", "CompanyNoTextBox", "1234567890123", "AdminNameTextBox", "admin",
					"PasswordTextBox", "adminpass", "ConfirmPasswordTextBox", "adminpass", "DataDirTextBox", DataDir),
				Login("admin", "adminpass"));
		}

		/// <summary>The password of userdata.dat's first record, as the file holds it.</summary>
		public string StoredPass
		{
			get { return Encoding.ASCII.GetString(File.ReadAllBytes(DataDir + "/userdata.dat"), 132, 128).TrimEnd('\0'); }
			set
			{
				using (FileStream fs = File.OpenWrite(DataDir + "/userdata.dat"))
				{
					fs.Seek(132, SeekOrigin.Begin);
					// Pads to 128 bytes and writes only the first 128, so a longer value is cut.
					fs.Write(Encoding.ASCII.GetBytes(value.PadRight(128, '\0')), 0, 128);
				}
			}
		}

		public InitialSettingClass Setting
		{
			get
			{
				using (FileStream fs = File.OpenRead(DataDir + "/setting.dat"))
				{
					return (InitialSettingClass)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(fs);
				}
			}
			set
			{
				using (FileStream fs = File.Create(DataDir + "/setting.dat"))
				{
					new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, value);
				}
			}
		}
	}
}
