using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Honeywell.ValveTool.Tests
{
	/// <summary>
	/// Runs the tests' window code on one UI thread, answers the modal dialogs and message boxes
	/// that a path opens and keeps the program's registry settings and database apart per test.
	/// </summary>
	public static class Ui
	{
		private static readonly object s_lock = new object();

		/// <summary>Runs an action on a new STA thread and rethrows what it threw.</summary>
		public static void Run(Action action)
		{
			lock(s_lock)
			{
				Exception error = null;
				Thread thread = new Thread(() =>
				{
					try { action(); }
					catch(Exception exc) { error = exc; }
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
				thread.Join();
				if(error != null)
					throw new Exception(error.Message, error);
			}
		}

		/// <summary>
		/// While the action runs, each modal form that opens is given to the answer, which returns
		/// the result to close it with; the texts of all of them are returned.
		/// </summary>
		public static List<string> Answer(Func<Form, DialogResult> answer, Action action)
		{
			List<string> seen = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += (s, e) =>
			{
				foreach(Form form in new List<Form>(OpenForms()))
				{
					if(!form.Modal || !form.Visible || form.Tag as string == "answered")
						continue;
					form.Tag = "answered";
					seen.Add(form.GetType().Name + ": " + form.Text + ": " + MessageText(form));
					// Answered after the tick, so that a dialog the answer opens gets its own tick.
					Form answered = form;
					form.BeginInvoke(new Action(() => answered.DialogResult = answer(answered)));
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}

		/// <summary>Answers every dialog with the same result.</summary>
		public static List<string> Answer(DialogResult result, Action action)
		{
			return Answer(f => result, action);
		}

		private static IEnumerable<Form> OpenForms()
		{
			foreach(Form form in Application.OpenForms)
				yield return form;
		}

		/// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field).</summary>
		private static string MessageText(Form form)
		{
			var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return field == null ? "" : Convert.ToString(field.GetValue(form));
		}

		/// <summary>Settings as on a first start, in the given language.</summary>
		public static void ResetSettings(string language)
		{
			Registry.CurrentUser.DeleteSubKeyTree(CUtility.CApplicationConstants.KEY_VALVETOOL, false);
			if(language != null)
				Registry.CurrentUser.CreateSubKey(CUtility.CApplicationConstants.KEY_VALVETOOL).SetValue(CUtility.CApplicationConstants.VALUE_LANGUAGE, language);
		}

		public static string DatabaseFile
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Honeywell", "ValveTool.db"); }
		}

		/// <summary>Runs a statement on the program's database file and returns its first value.</summary>
		public static object Sql(string statement)
		{
			using(var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + DatabaseFile))
			{
				connection.Open();
				using(var command = new System.Data.SQLite.SQLiteCommand(statement, connection))
					return command.ExecuteScalar();
			}
		}

		/// <summary>A CUtility in English, without a database when one is asked for.</summary>
		public static CUtility Start(bool newDatabase)
		{
			ResetSettings("en;English");
			if(newDatabase && File.Exists(DatabaseFile))
				File.Delete(DatabaseFile);
			return new CUtility(null);
		}

		/// <summary>A CUtility in English whose database is built from csv/ (when there is none)
		/// or opened, as the start does.</summary>
		public static CUtility Connected(bool newDatabase = false)
		{
			CUtility utility = Start(newDatabase);
			bool connected = false;
			Answer(DialogResult.OK, () => connected = utility.SetConnectionInfo(CUtility.CApplicationConstants.DATABASE_NAME, CUtility.CApplicationConstants.DATABASE_USER_NAME, CUtility.CApplicationConstants.DEFAULT_USER_PASSWORD));
			Assert.True(connected);
			return utility;
		}
	}
}

namespace Honeywell.ValveTool.Tests
{
	public static class Find
	{
		/// <summary>A control of a window by its name.</summary>
		public static T Control<T>(System.Windows.Forms.Control root, string name) where T : System.Windows.Forms.Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}
	}
}
