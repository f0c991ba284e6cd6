/*
 * Base for the UI tests: each test gets a fresh temp folder as its current directory, so
 * AutoFlat.ini and any saved files start out absent. Controls are reached by name through
 * Controls.Find, and private fields through reflection. A 100 ms timer handles modal dialogs,
 * which would otherwise block the test thread. Dispose closes the form, deletes the folder and
 * then fails the test if an unexpected dialog appeared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AutoFlat;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoFlat.Tests
{
	// Das Hauptfenster wie Main es baut, in einem leeren Arbeitsordner (dort liegt AutoFlat.ini)
	public abstract class FormTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "autoflat-test-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// This is the same path the dimmer program writes its level to.
		/// </summary>
		protected readonly string levelFile = Path.Combine(Path.GetTempPath(), "eldimmer.level");
		protected AutoFlatForm form;

		private Timer guard = new Timer { Interval = 100 };
		private Action<Form> dialogAction;
		private string unexpectedDialogs;

		// Ein modaler Dialog blockiert den Test: erwartete bekommen dialogAction, andere werden notiert und geschlossen
		protected FormTest()
		{
			Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
			guard.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
					{
						// The action is taken and cleared before it runs, so it serves one dialog
						// only; any later dialog is recorded as unexpected.
						Action<Form> action = dialogAction;
						dialogAction = null;
						if (action != null)
							action(f);
						else
						{
							unexpectedDialogs += f.GetType().Name + " '" + f.Text + "' ";
							f.Close();
						}
						// Only one dialog is handled per tick; any other waits for the next tick.
						return;
					}
			};
			guard.Start();
		}

		protected AutoFlatForm Open()
		{
			form = new AutoFlatForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		protected T Get<T>(string name) where T : Control
		{
			// Throws IndexOutOfRangeException when no control has that name, and
			// InvalidCastException on a wrong type.
			return (T)form.Controls.Find(name, true)[0];
		}

		protected void Click(string name)
		{
			Get<Button>(name).PerformClick();
		}

		protected void SetField(string name, object value)
		{
			typeof(AutoFlatForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
		}

		protected string Log
		{
			get { return Get<TextBox>("tbLog").Text; }
		}

		// Nachrichten verarbeiten, bis die Bedingung gilt oder die Zeit um ist
		protected bool Pump(Func<bool> until, double seconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!until() && watch.Elapsed.TotalSeconds < seconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			// Checked again after the loop, so the result reflects the final state even when the
			// time ran out.
			return until();
		}

		// open() zeigt einen modalen Dialog; inDialog läuft darin, sobald er offen ist
		protected void WithDialog(Action open, Action<Form> inDialog)
		{
			dialogAction = inDialog;
			// dialogAction must be set first, because open() returns only after the modal dialog
			// closes, and meanwhile only the timer can act.
			open();
		}

		protected static T Find<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true)[0];
		}

		public void Dispose()
		{
			form.Close();
			form.Dispose();
			guard.Dispose();
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(dir, true);
			// This is asserted last, so that the cleanup still runs when a stray dialog fails the
			// test.
			Assert.Null(unexpectedDialogs);
		}
	}
}
