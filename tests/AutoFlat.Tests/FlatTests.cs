/*
 * Takes flats through the main window with the simulated camera and dimmer, saving them into the
 * test's temp folder, and checks file names and pixel values. The camera fills every pixel with
 * level × 100 × exposure seconds × BinX × BinY, capped at 65535, so expected pixels follow from
 * the settings. Flats lists the saved .fit names sorted by name, and FirstPixel decodes the first
 * stored pixel.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AutoFlat.Tests
{
	// Flats mit Kamera- und Dimmer-Stand-in, gespeichert im Arbeitsordner des Tests
	public class FlatTests : FormTest
	{
		private void Connect()
		{
			Open();
			// ImageSavePath is a private field of the form, set by reflection so that the files
			// land in dir.
			SetField("ImageSavePath", dir);
			Get<ComboBox>("cbSerialPort").Text = "/dev/ttyUSB0";
			Click("bOpenPort");
		}

		private string[] Flats
		{
			get { return Directory.GetFiles(dir, "*.fit").Select(Path.GetFileName).OrderBy(f => f).ToArray(); }
		}

		// Pixelwert des ersten Pixels einer FITS-Datei (16 Bit, BZERO 32768)
		private int FirstPixel(string file)
		{
			byte[] data = File.ReadAllBytes(Path.Combine(dir, file));
			// Pixel data starts right after one 2880-byte header block, which holds at most 36
			// cards including END. The two bytes are a big-endian signed value plus BZERO: for
			// example, 0xEC 0x78 gives -5000 + 32768 = 27768.
			return (short)(data[2880] << 8 | data[2881]) + 32768;
		}

		[Fact]
		public void FixedBrightnessSavesNamedFlats()
		{
			Connect();
			Get<NumericUpDown>("nudIntensity").Value = 100;
			Get<NumericUpDown>("nudExpTime").Value = 0.1M;
			Get<NumericUpDown>("nudNumFlats").Value = 2;
			Get<ComboBox>("cbFilters").SelectedIndex = 2;
			Get<ComboBox>("cbBinning").SelectedIndex = 1;
			Click("bStart");

			// Filter index 2 is Green in the camera's list, and binning index 1 is expected to be
			// named 2x2.
			Assert.Equal(new[] { "Flat_Green_2x2_I100_0001.fit", "Flat_Green_2x2_I100_0002.fit" }, Flats);
		}

		[Fact]
		public void AutomaticBrightnessFindsLevelWithinDeviation()
		{
			Connect();
			Get<NumericUpDown>("nudExpTime").Value = 0.5M;
			Get<NumericUpDown>("nudMaxADU").Value = 10000;
			Get<NumericUpDown>("nudMaxDeviation").Value = 500;
			Get<CheckBox>("chkAutoExposeFlat").Checked = true;
			Click("bStart");

			string flat = Assert.Single(Flats);
			Assert.StartsWith("Flat_Red_1x1_I", flat);
			Assert.Contains("Teste Helligkeit", Log);
			// At 0.5 s and 1x1 the camera gives 50 ADU per level, so a pixel between 9500 and
			// 10500 means a level from 190 to 210.
			Assert.InRange(FirstPixel(flat), 9500, 10500);
			Assert.Equal(Get<NumericUpDown>("nudIntensity").Value.ToString(), flat.Split('_')[3].Substring(1));
		}

		[Fact]
		public void SequenceTakesEachActiveSlot()
		{
			Connect();
			WithDialog(() => Click("bShowSequence"), dialog =>
			{
				Find<CheckBox>(dialog, "chkBoxSlot1").Checked = true;
				Find<NumericUpDown>(dialog, "nudIntensitySlot1").Value = 50;
				Find<NumericUpDown>(dialog, "nudExpTimeSlot1").Value = 0.5M;
				Find<CheckBox>(dialog, "chkBoxSlot3").Checked = true;
				Find<ComboBox>(dialog, "cbFilterSlot3").SelectedIndex = 3;
				Find<ComboBox>(dialog, "cbBinningSlot3").SelectedIndex = 2;
				Find<NumericUpDown>(dialog, "nudIntensitySlot3").Value = 60;
				Find<NumericUpDown>(dialog, "nudNumFlatsSlot3").Value = 2;
				Find<Button>(dialog, "bSequenceOK").PerformClick();
			});
			Assert.True(Get<CheckBox>("chkBoxSequence").Checked);
			Click("bStart");

			Assert.Equal(new[] { "Flat_Blue_3x3_I60_0001.fit", "Flat_Blue_3x3_I60_0002.fit", "Flat_Luminance_1x1_I50_0001.fit" }, Flats);
			// Slot 1 keeps Luminance and 1x1, giving 50 × 100 × 0.5 s = 2500.
			Assert.Equal(50 * 100 / 2, FirstPixel("Flat_Luminance_1x1_I50_0001.fit"));
			// 60 × 100 × 9 = 54000 holds only if slot 3's exposure time is one second.
			Assert.Equal(60 * 100 * 9, FirstPixel("Flat_Blue_3x3_I60_0001.fit"));
		}

		[Fact]
		public void AbortStopsRunningExposure()
		{
			Connect();
			Get<NumericUpDown>("nudExpTime").Value = 30;
			// Click blocks until the Start handler returns, so this tick can fire only if that
			// handler processes messages while it waits.
			Timer abort = new Timer { Interval = 500 };
			abort.Tick += (s, e) => { abort.Stop(); Click("bAbort"); };
			abort.Start();
			Stopwatch watch = Stopwatch.StartNew();
			Click("bStart");

			Assert.True(watch.Elapsed.TotalSeconds < 10);
			Assert.Contains("Aufnahme abgebrochen!", Log);
			Assert.Empty(Flats);
			Assert.True(Get<Button>("bStart").Enabled);
		}

		// Abbruch während der Helligkeitssuche einer Sequenz: die Frage, ob die ganze Sequenz abgebrochen wird
		[Fact]
		public void AbortDuringSearchInSequenceAsksToStopSequence()
		{
			Connect();
			Get<NumericUpDown>("nudMaxADU").Value = 2000;
			Get<NumericUpDown>("nudMaxDeviation").Value = 500;
			Get<CheckBox>("chkAutoExposeFlat").Checked = true;
			WithDialog(() => Click("bShowSequence"), dialog =>
			{
				Find<CheckBox>(dialog, "chkBoxSlot1").Checked = true;
				Find<NumericUpDown>(dialog, "nudExpTimeSlot1").Value = 2;
				Find<CheckBox>(dialog, "chkBoxSlot2").Checked = true;
				Find<NumericUpDown>(dialog, "nudExpTimeSlot2").Value = 0.1M;
				Find<Button>(dialog, "bSequenceOK").PerformClick();
			});
			// Abort falls into the brightness search of slot 1 (2 s exposures aiming at 2000 ADU),
			// and the question that follows is answered Yes.
			Timer abort = new Timer { Interval = 500 };
			abort.Tick += (s, e) => { abort.Stop(); Click("bAbort"); };
			abort.Start();
			string question = null;
			WithDialog(() => Click("bStart"), dialog => { question = dialog.Text; dialog.DialogResult = DialogResult.Yes; });

			Assert.Equal("Frage", question);
			Assert.Empty(Flats);
		}

		[Fact]
		public void StartWithoutConnectionTakesNothing()
		{
			Open();
			SetField("ImageSavePath", dir);
			Get<NumericUpDown>("nudExpTime").Value = 0.1M;
			Click("bStart");

			Assert.Contains("Keine Verbindung zum EL-Dimmer hergestellt!", Log);
			Assert.Empty(Flats);
		}
	}
}
