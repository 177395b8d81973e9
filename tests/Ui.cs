using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using guNa.Back_Layer.Utilities;
using guNa.Front_Layer.Components;
using guNa.Middle_Layer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace guNa.Tests
{
	/// <summary>
	/// Runs every test body on one STA thread, as the program runs its forms, and answers the
	/// modal dialogs the code under test opens: a timer hands each new one to Handler, and by
	/// default records and closes message boxes.
	/// </summary>
	public static class Ui
	{
		public const string ConnectionString = "DSN=guna;UID=guna;PWD=guna";
		private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
		private static readonly HashSet<Form> seen = new HashSet<Form>();
		public static Func<Form, bool> Handler;
		public static DialogResult MessageBoxAnswer = DialogResult.OK;
		public static readonly List<string> Messages = new List<string>();

		static Ui()
		{
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
			Thread thread = new Thread(() =>
			{
				// An exception the code under test lets out of a message handler is kept as a
				// message, where a test sees it, instead of opening an error window.
				Application.ThreadException += (sender, e) => Messages.Add(e.Exception.ToString());
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 100;
				timer.Tick += (sender, e) => AnswerDialogs();
				timer.Start();
				foreach (Action action in work.GetConsumingEnumerable())
					action();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		public static void Run(Action action)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			work.Add(() =>
			{
				try { action(); }
				catch (Exception e) { error = e; }
				finally { done.Set(); }
			});
			if (!done.Wait(TimeSpan.FromSeconds(40)))
				throw new TimeoutException("the UI thread did not finish the test");
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		private static void AnswerDialogs()
		{
			foreach (Form form in OpenForms())
			{
				if (!form.Visible || !form.Modal || seen.Contains(form))
					continue;
				seen.Add(form);
				// Answered after the tick returns, so a dialog the answer opens is answered too.
				form.BeginInvoke((Action)(() => Answer(form)));
			}
		}

		private static void Answer(Form form)
		{
			if (Handler != null && Handler(form))
				return;
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (text != null)
			{
				Messages.Add((string)text.GetValue(form));
				form.DialogResult = MessageBoxAnswer;
			}
		}

		public static Form[] OpenForms()
		{
			List<Form> forms = new List<Form>();
			foreach (Form form in Application.OpenForms)
				forms.Add(form);
			return forms.ToArray();
		}

		/// <summary>
		/// Pumps messages until the condition holds, so background workers can report back.
		/// </summary>
		public static void WaitFor(Func<bool> condition, int seconds = 20)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("condition not met in time");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// The main window as the program starts it, connected at once through a stored
		/// auto-connect entry for the driver.
		/// </summary>
		public static MainController Start(string driver)
		{
			StoreConnection(driver, true);
			MainController main = new MainController();
			main.Show();
			WaitFor(() => main.ActiveDatabase != null);
			return main;
		}

		/// <summary>
		/// Takes the shared status bar off a main window that is about to close, with its window,
		/// so it outlives the form and the next main window makes it afresh, as at a start.
		/// </summary>
		public static void KeepStatusBar(Form form)
		{
			if (guNaStatusBar.Instance.Parent != form)
				return;
			form.Controls.Remove(guNaStatusBar.Instance);
			typeof(Control).GetMethod("DestroyHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(guNaStatusBar.Instance, null);
		}

		public static void Dispose(Form form)
		{
			KeepStatusBar(form);
			form.Dispose();
		}

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		public static void Click(ToolStrip strip, string itemName)
		{
			strip.Items[itemName].PerformClick();
		}

		/// <summary>
		/// Settings read afresh from xml/guNaConfiguration.xml.
		/// </summary>
		public static void ReloadSettings()
		{
			Field<Dictionary<string, string>>(guNa.Back_Layer.Properties.Properties.Instance, "confList").Clear();
			guNa.Back_Layer.Properties.Properties.Instance.LoadDetails();
		}

		/// <summary>
		/// xml/Connection.xml holding one stored connection to the test database.
		/// </summary>
		public static void StoreConnection(string driver, bool autoConnect, string password = "guna")
		{
			File.WriteAllText("xml/Connection.xml", "<Connections><Database><DSN value=\"guna\"/><Driver value=\"" + driver
				+ "\"/><UserName value=\"guna\"/><Password value=\"" + System.Security.SecurityElement.Escape(new Secure().EnCrypt(password))
				+ "\"/><AutoConnect value=\"" + autoConnect + "\"/></Database></Connections>");
		}

		public static object Scalar(string sql)
		{
			using (OdbcConnection connection = new OdbcConnection(ConnectionString))
			{
				connection.Open();
				return new OdbcCommand(sql, connection).ExecuteScalar();
			}
		}
	}

	/// <summary>
	/// Keeps the settings and stored connections as they were, and closes what a test left open.
	/// </summary>
	public abstract class GuiTest : IDisposable
	{
		private static readonly string[] files = { "xml/Connection.xml", "xml/guNaConfiguration.xml" };
		private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

		protected GuiTest()
		{
			Ui.Run(() => { });
			foreach (string file in files)
				saved[file] = File.ReadAllText(file);
			Ui.Messages.Clear();
			Ui.Handler = null;
			Ui.MessageBoxAnswer = DialogResult.OK;
			Ui.Run(Ui.ReloadSettings);
		}

		public void Dispose()
		{
			Ui.Handler = null;
			Ui.MessageBoxAnswer = DialogResult.OK;
			Ui.Run(() =>
			{
				Ui.Handler = form => { form.DialogResult = DialogResult.Cancel; return true; };
				foreach (Form form in Ui.OpenForms())
					Ui.Dispose(form);
				Ui.Handler = null;
			});
			foreach (KeyValuePair<string, string> file in saved)
				File.WriteAllText(file.Key, file.Value);
			Ui.Run(Ui.ReloadSettings);
		}

	}
}
