/*
 * Tests the dimmer connection through the main window against the dimmer program on /dev/ttyUSB0,
 * which writes each level it receives to a temp file. DimmerLevel reads that file, so the
 * assertions see what actually reached the device rather than what the window shows.
 * ShowWithoutSending changes the shown value while lockChangeEvent is set, so that an explicit
 * send can be checked afterwards.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AutoFlat.Tests
{
	// Der Dimmer-Stand-in hängt an /dev/ttyUSB0 (stubs/dimmer-line.sh)
	public class DimmerTests : FormTest
	{
		/// <summary>
		/// The file holds the last level from an ADSI command; int.Parse throws if the file is
		/// missing or holds no number.
		/// </summary>
		private int DimmerLevel
		{
			get { return int.Parse(File.ReadAllText(levelFile)); }
		}

		private void Connect()
		{
			Open();
			Get<ComboBox>("cbSerialPort").Text = "/dev/ttyUSB0";
			Click("bOpenPort");
		}

		// Wert im Fenster ändern, ohne ihn zu senden (wie ein Wert, den der Dimmer noch nicht hat)
		private void ShowWithoutSending(decimal value)
		{
			SetField("lockChangeEvent", true);
			Get<NumericUpDown>("nudIntensity").Value = value;
			SetField("lockChangeEvent", false);
		}

		[Fact]
		public void ConnectIdentifiesDimmerAndSetsLevel40()
		{
			Connect();

			Assert.Equal(Color.Lime, Get<Button>("bAlive").BackColor);
			Assert.False(Get<Button>("bOpenPort").Enabled);
			Assert.True(Get<Button>("bClosePort").Enabled);
			Assert.Equal(40, Get<NumericUpDown>("nudIntensity").Value);
			Assert.Equal(40, DimmerLevel);
		}

		[Fact]
		public void BrightnessByHandReachesDimmer()
		{
			Connect();

			Get<NumericUpDown>("nudIntensity").Value = 123;
			Assert.Equal(123, DimmerLevel);

			ShowWithoutSending(77);
			Assert.Equal(123, DimmerLevel);
			Click("bSetIntensity");
			Assert.Equal(77, DimmerLevel);
		}

		[Fact]
		public void AliveCheckShowsDimmerLevelThenDisconnectTurnsRed()
		{
			Connect();
			ShowWithoutSending(10);

			// The alive check is expected to read the dimmer's level of 40 back within three
			// seconds and overwrite the unsent 10.
			Assert.True(Pump(() => Get<NumericUpDown>("nudIntensity").Value == 40, 3));
			Assert.Equal(Color.Lime, Get<Button>("bAlive").BackColor);

			Click("bClosePort");
			Assert.True(Get<Button>("bOpenPort").Enabled);
			Assert.True(Pump(() => Get<Button>("bAlive").BackColor == Color.Red, 3));
		}

		[Fact]
		public void PortWithoutDimmerIsClosedAgain()
		{
			// socat links a pseudo-terminal at /dev/ttyUSB1 with nothing answering on the other
			// end, so the identification query gets no reply.
			Process line = Process.Start("socat", "PTY,link=/dev/ttyUSB1,raw,echo=0 PTY,raw,echo=0");
			try
			{
				Pump(() => File.Exists("/dev/ttyUSB1"), 5);
				Open();
				Get<ComboBox>("cbSerialPort").Text = "/dev/ttyUSB1";
				Click("bOpenPort");

				Assert.Contains("Dimmer nicht verfügbar auf Port /dev/ttyUSB1", Log);
				Assert.True(Get<Button>("bOpenPort").Enabled);
				Assert.Equal(Color.Red, Get<Button>("bAlive").BackColor);
			}
			finally
			{
				line.Kill();
			}
		}
	}
}
