/*
 * Checks the main window's first start in an empty folder, that settings and sequence slots
 * survive a close and a reopen through AutoFlat.ini, and that both error handlers report an
 * exception. The filter names come from the simulated camera's FilterNames, and /dev/ttyUSB0
 * exists because the dimmer program is linked there.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AutoFlat.Tests
{
	public class StartTests : FormTest
	{
		[Fact]
		public void FirstStartWritesDefaultsAndLinksCameraAndDimmerPort()
		{
			Open();

			ComboBox filters = Get<ComboBox>("cbFilters");
			// The list must equal the camera's five filter names in order, and Red (index 1) is
			// the expected choice on first start.
			Assert.Equal(new object[] { "Luminance", "Red", "Green", "Blue", "Ha" }, filters.Items.Cast<object>());
			Assert.Equal("Red", filters.Text);
			Assert.Contains("/dev/ttyUSB0", Get<ComboBox>("cbSerialPort").Items.Cast<object>());
			Assert.True(Get<Button>("bShowSequence").Enabled);

			string ini = File.ReadAllText("AutoFlat.ini");
			// A first start is expected to write the defaults, including every sequence slot up to
			// SEQSLOT9.
			Assert.Contains("SubFrameSize=50", ini);
			Assert.Contains("[SEQSLOT9]", ini);
			Assert.Equal(50, Get<NumericUpDown>("nudSubframeSize").Value);
			Assert.Equal(3, Get<NumericUpDown>("nudExpTime").Value);
		}

		[Fact]
		public void SettingsAndSequenceSlotAreKeptAcrossStarts()
		{
			Open();
			Get<TextBox>("tbBaseFileName").Text = "Abend";
			Get<NumericUpDown>("nudMaxADU").Value = 30000;
			Get<ComboBox>("cbBinning").SelectedIndex = 2;
			Get<ComboBox>("cbFilters").SelectedIndex = 3;
			WithDialog(() => Click("bShowSequence"), dialog =>
			{
				Find<CheckBox>(dialog, "chkBoxSlot3").Checked = true;
				Find<ComboBox>(dialog, "cbFilterSlot3").SelectedIndex = 4;
				Find<NumericUpDown>(dialog, "nudIntensitySlot3").Value = 99;
				Find<NumericUpDown>(dialog, "nudExpTimeSlot3").Value = 0.5M;
				Find<Button>(dialog, "bSequenceOK").PerformClick();
			});
			// Closing is expected to write the changed settings; the next Open reads them back
			// from the same folder.
			form.Close();
			form.Dispose();

			Open();
			Assert.Equal("Abend", Get<TextBox>("tbBaseFileName").Text);
			Assert.Equal(30000, Get<NumericUpDown>("nudMaxADU").Value);
			Assert.Equal(2, Get<ComboBox>("cbBinning").SelectedIndex);
			Assert.Equal("Blue", Get<ComboBox>("cbFilters").Text);
			string slot3 = null;
			WithDialog(() => Click("bShowSequence"), dialog =>
			{
				// Slot 4 is read to check that enabling slot 3 left its neighbour off.
				slot3 = Find<CheckBox>(dialog, "chkBoxSlot3").Checked + " " + Find<ComboBox>(dialog, "cbFilterSlot3").Text + " "
					+ Find<NumericUpDown>(dialog, "nudIntensitySlot3").Value + " " + Find<NumericUpDown>(dialog, "nudExpTimeSlot3").Value + " " + Find<CheckBox>(dialog, "chkBoxSlot4").Checked;
				dialog.Close();
			});
			Assert.Equal("True Ha 99 0.5 False", slot3);
		}

		// Fehler aus einem Ereignis werden gemeldet, unbehandelte (ohne innere Ausnahme) in errlog.txt geschrieben
		[Fact]
		public void ErrorHandlersReportTheException()
		{
			Open();
			Exception error;
			// The exception is thrown and caught so that it carries a stack trace for the log to
			// contain.
			try { throw new IOException("Pfad fehlt"); } catch (Exception ex) { error = ex; }

			string shown = null;
			// Application_ThreadException is a private static handler, invoked with a null sender;
			// the dialog it shows is recorded and closed by the timer-driven action.
			WithDialog(() => typeof(AutoFlatForm).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static)
				.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(error) }), dialog => { shown = dialog.GetType().Name; dialog.Close(); });
			Assert.Equal("MessageBoxForm", shown);

			// The instance handler is expected to write exactly one file ending in errlog.txt into
			// the test folder, which Single enforces.
			typeof(AutoFlatForm).GetMethod("Application_UnhandledException", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { null, new UnhandledExceptionEventArgs(error, false) });
			string log = File.ReadAllText(Directory.GetFiles(dir, "*errlog.txt").Single());
			Assert.Contains("Pfad fehlt", log);
			Assert.Contains("Stack trace:", log);
		}
	}
}
