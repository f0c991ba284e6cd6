/*
 * Drives flat-field calibration shots. A brightness controller on a serial port sets the light
 * level, and MaxIm DL automation exposes, reads and saves the camera frames. The constructor fills
 * the port and filter lists, then loads INI settings that are matched against those lists. Start
 * checks the port, the camera link and the cooler. It can then binary-search the 0–255 brightness
 * range until the median of a centred subframe lies near Max. ADU, and takes the requested
 * full-frame FITS exposures. This runs once, or for each active slot of a ten-slot sequence. All
 * serial exchanges go through WaitForResponse, which leaves the reply in DimmerResponse for the
 * caller to parse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace AutoFlat
{
	public partial class AutoFlatForm : Form
	{
		/// <summary>
		/// COM automation handle; it also supplies CurrentDocument, whose image is read for the
		/// median and saved to disk.
		/// </summary>
		private MaxIm.Application MaxApp;
		/// <summary>
		/// Stays null when the application object could not be created, so bStart_Click checks for
		/// null before use.
		/// </summary>
		private MaxIm.CCDCamera Cam;
		private List<string> MaximFilters = new List<string>();
		/// <summary>
		/// Set by the Abort button and read by the exposure polling loops, which can only see the
		/// click because they pump messages with Application.DoEvents.
		/// </summary>
		private bool AbortAll = false;
		private bool isFilterWheelAvailable = true;
		/// <summary>
		/// Written only by WaitForResponse. Callers treat it as a complete reply only if it
		/// contains the closing '#'.
		/// </summary>
		private string DimmerResponse = "";
		private string ImageSavePath = "c:\\";
		private IniFile AutoFlatIniFile;
		private Translator t;
		/// <summary>
		/// Current level of the demo ramp, moved one step per demoTimer tick between 35 and 255.
		/// </summary>
		private int globalIntensity = 255;
		/// <summary>
		/// Created anew for each About dialog and disposed as soon as it closes.
		/// </summary>
		private AboutForm formAbout;
		/// <summary>
		/// Exists only when a filter wheel was found; every use of it sits behind the
		/// IsFilterWheelAvailable check.
		/// </summary>
		private SequenceForm formSequence;
		/// <summary>
		/// Re-entrancy guard. SetDimmerIntensity writes the reply back into nudIntensity, which
		/// raises ValueChanged again.
		/// </summary>
		private bool lockChangeEvent;
		/// <summary>
		/// Direction of the demo ramp: true counts up, false counts down.
		/// </summary>
		private bool demoUp;

		public AutoFlatForm()
		{
			// Order matters here. The translator must exist before InitializeSerialPort can show
			// its message. Both combo boxes must be filled before LoadSettings matches saved texts
			// against their items. The sequence form takes the filter items, so it is built only
			// after MaxIm has filled them.
			InitializeComponent();
			
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

			// The INI file and the translation files are looked up in the executable's folder:
			// everything up to and including the last backslash of the path.
			AutoFlatIniFile = new IniFile(Application.ExecutablePath.Remove(Application.ExecutablePath.LastIndexOf("\\") + 1) + "AutoFlat.ini");
			t = new Translator(Application.ExecutablePath.Remove(Application.ExecutablePath.LastIndexOf("\\") + 1), Translator.Languages.DE);

			TranslateControlStrings(this.Controls);
			TranslateMenuStrings();

			InitializeSerialPort();
			InitializeMaximApplication();
			// Default binning of 1 x 1; LoadSettings replaces it only when the saved text equals
			// an item exactly.
			cbBinning.SelectedIndex = 0;

			if (IsFilterWheelAvailable)
			{
				formSequence = new SequenceForm(cbFilters.Items);
				chkBoxSequence.Enabled = true;
				bShowSequence.Enabled = true;
			}

			LoadSettings();
		}

		public bool IsFilterWheelAvailable
		{
			// The setter also enables or disables the filter combo box, so the box always follows
			// the detected wheel state.
			get { return isFilterWheelAvailable; }
			set
			{
				isFilterWheelAvailable = value;
				cbFilters.Enabled = value;
			}
		}

		//******************
		//EXCEPTION HANDLING
		//******************
		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Handles exceptions thrown on the UI thread by showing the message only, so the
			// application keeps running.
			Exception theException = e.Exception;
			MessageBox.Show("Ein unvorhergesehener Fehler ist aufgetreten: " + theException.Message);
		}

		private void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			if (e.ExceptionObject != null)
			{
				// Dumps the exception to errlog.txt in the current working directory and replaces
				// any earlier log, so only the latest crash is kept.
				Exception theException = (Exception)e.ExceptionObject;

				if (File.Exists(".\\errlog.txt"))
					File.Delete(".\\errlog.txt");

				FileStream fs = File.Create(".\\errlog.txt");
				StreamWriter sw = new StreamWriter(fs);

				sw.WriteLine("Exception message:");
				sw.WriteLine(theException.Message);
				sw.WriteLine("Inner exception:");
				sw.WriteLine(theException.InnerException?.Message);
				sw.WriteLine("Exception source:");
				sw.WriteLine(theException.Source);
				sw.WriteLine("Exception target site:");
				sw.WriteLine(theException.TargetSite.ToString());
				sw.WriteLine("Stack trace:");
				sw.WriteLine(theException.StackTrace);

				sw.Flush();
				sw.Close();
			}
		}


		/// <summary>
		/// Locals start with defaults, but each is overwritten by the INI read. A key that cannot
		/// be converted throws into the single catch, so the remaining settings and all sequence
		/// slots keep what they had.
		/// </summary>
		private void LoadSettings()
		{
			string exposurefilename = "Autoflat";
			string serportname = "COM1";
			string filtertext = "Red";
			string imagesavepath = "c:\\";
			string binning = "1x1";
			string maxADU = "20000";
			string maxdeviation = "1000";
			string exposureduration = "3";
			string numexposures = "1";
			string subframesize = "50";

			int index;

			// When the IniFile reports FileCreated, the file at its path is rewritten. It gets an
			// APPSETTINGS section and ten SEQSLOT sections, numbered 0–9, which are read back
			// right below.
			if (AutoFlatIniFile.FileCreated == true)
			{
				FileStream fs = File.Create(AutoFlatIniFile.path);
				StreamWriter sw = new StreamWriter(fs);

				//Write application settings
				sw.WriteLine("[APPSETTINGS]");
				sw.WriteLine("ImageSavePath=c:\\");
				sw.WriteLine("SerialPort=COM1");
				sw.WriteLine("Filter=Red");
				sw.WriteLine("Filename=Flat");
				sw.WriteLine("Binning=1x1");
				sw.WriteLine("MaxADU=20000");
				sw.WriteLine("MaxDeviation=1000");
				sw.WriteLine("NumExposures=1");
				sw.WriteLine("ExposureDuration=3");
				sw.WriteLine("SubFrameSize=50");

				//Write sequence settings
				for (int i = 0; i < 10; i++)
				{
					sw.WriteLine("[SEQSLOT"+i.ToString()+"]");
					sw.WriteLine("Active=False");
					sw.WriteLine("Filter=0");
					sw.WriteLine("Intensity=255");
					sw.WriteLine("Exposure=1");
					sw.WriteLine("Binning=0");
					sw.WriteLine("Numexp=1");
				}

				sw.Flush();
				sw.Close();
			}

			try
			{
				serportname = AutoFlatIniFile.IniReadValue("APPSETTINGS", "SerialPort");
				filtertext = AutoFlatIniFile.IniReadValue("APPSETTINGS", "Filter");
				exposurefilename = AutoFlatIniFile.IniReadValue("APPSETTINGS", "Filename");
				binning = AutoFlatIniFile.IniReadValue("APPSETTINGS", "Binning");
				maxADU = AutoFlatIniFile.IniReadValue("APPSETTINGS", "MaxADU");
				maxdeviation = AutoFlatIniFile.IniReadValue("APPSETTINGS", "MaxDeviation");
				imagesavepath = AutoFlatIniFile.IniReadValue("APPSETTINGS", "ImageSavePath");
				numexposures = AutoFlatIniFile.IniReadValue("APPSETTINGS", "NumExposures");
				exposureduration = AutoFlatIniFile.IniReadValue("APPSETTINGS", "ExposureDuration");
				string tmp;
				// Long paths are shortened for the label to 27 leading characters, "...", and 27
				// trailing characters. An 80-character path therefore shows as 57 characters.
				if (imagesavepath.Length > 57)
				{
					tmp = imagesavepath.Substring(0, 27) + "..." + imagesavepath.Substring(imagesavepath.Length - 27, 27);
					lblSavePath.Text = tmp;
				}
				else
					lblSavePath.Text = imagesavepath;
				subframesize = AutoFlatIniFile.IniReadValue("APPSETTINGS", "SubFrameSize");

				#region "Set GUI values"
				//Set serial port value
				index = 0;
				// Selects the saved port by exact text match. If nothing matches, the first port
				// chosen by InitializeSerialPort stays selected.
				foreach (Object obj in cbSerialPort.Items)
				{
					if (obj.ToString() == serportname)
					{
						cbSerialPort.SelectedIndex = index;
						break;
					}
					index += 1;
				}

				//Set filter value
				if (IsFilterWheelAvailable)
				{
					index = 0;
					foreach (Object obj in cbFilters.Items)
					{
						if (obj.ToString() == filtertext)
						{
							cbFilters.SelectedIndex = index;
							break;
						}
						index += 1;
					}
				}

				//Filename
				tbBaseFileName.Text = exposurefilename;

				//Set binning
				index = 0;
				foreach (Object obj in cbBinning.Items)
				{
					if (obj.ToString() == binning)
					{
						cbBinning.SelectedIndex = index;
						break;
					}
					index += 1;
				}

				//MaxADU
				nudMaxADU.Value = Convert.ToInt32(maxADU);
				
				//MaxDeviation
				nudMaxDeviation.Value = Convert.ToInt32(maxdeviation);

				//Exposure duration
				decimal exposuretime = Convert.ToDecimal(exposureduration);

				//Num exposures
				nudNumFlats.Value = Convert.ToInt32(numexposures);

				//Exposure duration
				nudExpTime.Value = exposuretime;

				//Image Save path
				ImageSavePath = imagesavepath;

				//Sub frame size set
				nudSubframeSize.Value = Convert.ToInt32(subframesize);

				#endregion

				#region "Sequence"
				//Sequence
				int tmpFilterIndex;
				int tmpIntensity = 0;
				decimal tmpExpTime = 0.1M;
				int tmpBinning = 0;
				int tmpNumExposures = 1;
				bool tmpActive = false;

				// INI sections SEQSLOT0–9 map to SequenceForm slots 1–10, so every index is
				// shifted by one.
				if (IsFilterWheelAvailable)
				{

					for (int i = 0; i < 10; i++)
					{
						tmpActive = Convert.ToBoolean(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Active"));
						tmpFilterIndex = Convert.ToInt32(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Filter"));
						tmpIntensity = Convert.ToInt32(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Intensity"));
						tmpExpTime = Convert.ToDecimal(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Exposure"));
						tmpBinning = Convert.ToInt32(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Binning"));
						tmpNumExposures = Convert.ToInt32(AutoFlatIniFile.IniReadValue("SEQSLOT" + i.ToString(), "Numexp"));
						formSequence.setFilterIndex(i+1, tmpFilterIndex);
						formSequence.setIntensity(i+1, tmpIntensity);
						formSequence.setExposureTime(i+1, tmpExpTime);
						formSequence.setBinning(i+1, tmpBinning);
						formSequence.setNumExposures(i+1, tmpNumExposures);
						formSequence.setSlotActive(i+1, tmpActive);
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Laden der Einstellungen: " + ex.Message);
			}
		}

		
		/// <summary>
		/// Gathers control values inside the try, but writes after it. A failure while gathering
		/// still writes the values collected so far; the rest stay empty strings or defaults.
		/// </summary>
		private void SaveSettings()
		{
			int serialindex = 0;
			int filterindex = 0;
			string exposurefilename = "";
			string serportnametosave = "";
			string filtertexttosave = "";
			string imagesavepath = "";
			int binningindex = 0;
			string binningtext = "";
			int numFlats = 1;
			decimal expTime = 1;

			try
			{
				serialindex = cbSerialPort.SelectedIndex;
				filterindex = cbFilters.SelectedIndex;
				exposurefilename = tbBaseFileName.Text;
				binningindex = cbBinning.SelectedIndex;
				numFlats = (int)nudNumFlats.Value;
				expTime = nudExpTime.Value;
				// A SelectedIndex of -1 means nothing is selected; the empty string is saved
				// instead of indexing the list.
				if (serialindex > -1)
					serportnametosave = cbSerialPort.Items[serialindex].ToString();
				if (IsFilterWheelAvailable)
					filtertexttosave = cbFilters.Items[filterindex].ToString();
				imagesavepath = ImageSavePath;
				if (binningindex > -1)
					binningtext = cbBinning.Items[binningindex].ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Speichern der Einstellungen: " + ex.Message);
			}
			
			//Save the values
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "SerialPort", serportnametosave);
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "Filter", filtertexttosave);
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "Filename", exposurefilename);
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "Binning", binningtext);
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "MaxADU", nudMaxADU.Value.ToString());
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "MaxDeviation", nudMaxDeviation.Value.ToString());
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "NumExposures", numFlats.ToString());
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "ExposureDuration", expTime.ToString());
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "ImageSavePath", imagesavepath);
			AutoFlatIniFile.IniWriteValue("APPSETTINGS", "SubFrameSize", nudSubframeSize.Value.ToString());

			//Save sequence settings
			int tmpFilterIndex;
			string tmpFilterName;
			int tmpIntensity = 0;
			decimal tmpExpTime = 0.1M;
			int tmpBinning = 0;
			int tmpNumExposures = 1;
			if (IsFilterWheelAvailable)
			{
				// Writes the ten SequenceForm slots, 1–10, back to sections SEQSLOT0–9, mirroring
				// the offset used when loading.
				for (int i = 0; i < 10; i++)
				{
					tmpFilterIndex = formSequence.getFilterIndex(i + 1);
					tmpFilterName = cbFilters.Items[filterindex].ToString();
					tmpIntensity = formSequence.getIntensity(i + 1);
					tmpExpTime = (decimal)formSequence.getExposureTime(i + 1);
					tmpBinning = formSequence.getBinning(i + 1);
					tmpNumExposures = formSequence.getNumExposures(i + 1);

					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Active", formSequence.isSlotActive(i + 1).ToString());
					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Filter", tmpFilterIndex.ToString());
					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Intensity", tmpIntensity.ToString());
					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Exposure", tmpExpTime.ToString());
					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Binning", tmpBinning.ToString());
					AutoFlatIniFile.IniWriteValue("SEQSLOT" + i.ToString(), "Numexp", tmpNumExposures.ToString());
				}
			}
		}

		/// <summary>
		/// Menu items are not in the form's Controls collection, so TranslateControlStrings never
		/// reaches them. Only the two top-level menu texts are translated here.
		/// </summary>
		private void TranslateMenuStrings()
		{
			fileToolStripMenuItem.Text = t._t(fileToolStripMenuItem.Text);
			infoToolStripMenuItem.Text = t._t(infoToolStripMenuItem.Text);
		}

		/// <summary>
		/// Recurses into container controls such as group boxes, so every nested label, button and
		/// check box gets its text translated.
		/// </summary>
		private void TranslateControlStrings(Control.ControlCollection Controls)
		{
			foreach (Control c in Controls)
			{
				c.Text = t._t(c.Text);
				if (c.Controls.Count > 0)
					this.TranslateControlStrings(c.Controls);
			}
		}

		/// <summary>
		/// Three stages run in order: application, camera link, filter names. A failure in any
		/// stage marks the filter wheel unavailable and skips the later stages.
		/// </summary>
		private void InitializeMaximApplication()
		{
			try
			{
				MaxApp = new MaxIm.Application();

				// Protect against uninformed users closing the MaxIm DL window
				MaxApp.LockApp = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(t._t("MaximDL konnte nicht initialisiert werden") + "\r\n" + t._t("Fehlermeldung: ") + ex.Message);
				IsFilterWheelAvailable = false;
				return;
			}

			try
			{
				Cam = new MaxIm.CCDCamera();
				Cam.DisableAutoShutdown = true;

				if (Cam.LinkEnabled == false)
				{
					Cam.LinkEnabled = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(t._t("Kamera konnte nicht initialisiert werden") + "\r\n" + t._t("Fehlermeldung: ") + ex.Message);
				IsFilterWheelAvailable = false;
				return;
			}

			//Initialize filter names
			try
			{
				Array filterNames = (Array)Cam.FilterNames;

				// An empty name array means no wheel. A null entry also marks the wheel
				// unavailable, and a placeholder item is added in its place.
				if (filterNames.GetLength(0) == 0)
					IsFilterWheelAvailable = false;
				else
				{
					cbFilters.Items.Clear();
					foreach (Object name in filterNames)
					{
						if (name != null)
							cbFilters.Items.Add(name.ToString());
						else
						{
							IsFilterWheelAvailable = false;
							cbFilters.Items.Add(t._t("kein Filter"));
						}
					}
				}
			}
			catch (Exception ex)
			{
				IsFilterWheelAvailable = false;
				return;
			}

			// Selects the first filter only when the wheel is usable; otherwise the box stays
			// disabled.
			if (IsFilterWheelAvailable)
				cbFilters.SelectedIndex = 0;
			else
			{
				cbFilters.Enabled = false;
			}
		}

		private void InitializeSerialPort()
		{
			try
			{
				foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
					cbSerialPort.Items.Add(s);
				// With no ports the list is empty, so setting index 0 throws. The catch then ends
				// the process, because nothing can be done without the controller.
				cbSerialPort.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show(t._t("Kein serieller Port verfügbar!"));
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Opens the chosen port and sends the identify command. The port stays open only if the
		/// reply starts with the expected prefix. In that case the controller is set to 40 and the
		/// one-second alive poll starts.
		/// </summary>
		private void bOpenPort_Click(object sender, EventArgs e)
		{
			try
			{
				theSerialPort.PortName = cbSerialPort.Items[cbSerialPort.SelectedIndex].ToString();
				theSerialPort.Open();
				bOpenPort.Enabled = false;
				bClosePort.Enabled = true;
			}
			catch (Exception ex)
			{
				Log(t._t("Öffnen des seriellen Ports fehlgeschlagen."));
				return;
			}

			//Auf EL-Dimmer "testen"
			theSerialPort.Write("$ADGETINF#");
			WaitForResponse();

			//Zeichen ersetzen falls verkehrt ankommt
			DimmerResponse = DimmerResponse.Replace('?', '©');

			if (DimmerResponse.StartsWith("EL-Dimmer V"))
			{
				bOpenPort.Enabled = false;
				bClosePort.Enabled = true;

				//Setze Dimmer auf Startwert
				SetDimmerIntensity(40);
				
				// Start alive timer
				checkAliveTimer.Enabled = true;
				bAlive.BackColor = System.Drawing.Color.Lime;
			}
			else
			{
				Log(t._t("Dimmer nicht verfügbar auf Port ") + theSerialPort.PortName);
				bOpenPort.Enabled = true;
				bClosePort.Enabled = false;
				theSerialPort.Close();
			}
		}

		/// <summary>
		/// Closes only the port and leaves checkAliveTimer running. Its next tick sees the closed
		/// port, stops itself and turns the indicator red.
		/// </summary>
		private void bClosePort_Click(object sender, EventArgs e)
		{
			// Dimmer state will not be touched. Only the port to the Dimmer is closed.
			if(theSerialPort.IsOpen)
				theSerialPort.Close();
				
			bOpenPort.Enabled = true;
			bClosePort.Enabled = false;

		}

		/// <summary>
		/// Toggles the demo ramp; demoTimer_Tick then keeps itself running.
		/// </summary>
		private void bDemo_Click(object sender, EventArgs e)
		{
			if (demoTimer.Enabled == true)
				demoTimer.Enabled = false;
			else
				demoTimer.Enabled = true;
		}

		private decimal GetDimmerIntensity()
		{
			decimal i = 0;
			
			if(theSerialPort.IsOpen)
			{
				theSerialPort.Write("$ADGI0000#");
				WaitForResponse();
			}

			if (DimmerResponse.Contains("#") == true)
			{
				try
				{
					Log(t._t("Lesen der Helligkeit - OK"));
					i = Convert.ToDecimal(DimmerResponse.Substring(4, 4));
				}
				catch (Exception ex)
				{
					Log(t._t("Lesen der Helligkeit - fehlgeschlagen"));
					i = nudIntensity.Value;
				}
			}
			return i;
		}

		private void bSetIntensity_Click(object sender, EventArgs e)
		{
			Log(t._t("Sende Helligkeit an Dimmer"));
			SetDimmerIntensity(nudIntensity.Value);
		}

		/// <summary>
		/// Sends "$ADSI" with the value padded to four digits plus '#'; 40 becomes "$ADSI0040#". On
		/// a complete reply, characters 4–7 are parsed and shown in nudIntensity. Nothing is sent
		/// while the port is closed.
		/// </summary>
		private void SetDimmerIntensity(decimal Intensity)
		{
			if (theSerialPort.IsOpen)
			{
				theSerialPort.Write("$ADSI" + Intensity.ToString("0000") + "#");
				WaitForResponse();
			}
			else
				return;
			
			if (DimmerResponse.Contains("#"))
				nudIntensity.Value = Convert.ToDecimal(DimmerResponse.Substring(4, 4));
			else
				Log(t._t("Setzen der Helligkeit - fehlgeschlagen"));
		}

		/// <summary>
		/// Reads one character at a time until '#', each read with a 100 ms timeout. On timeout it
		/// logs the error and stops, leaving a partial reply without '#', which callers treat as
		/// failure. The 10 ms sleep first gives the controller time to answer.
		/// </summary>
		private void WaitForResponse()
		{
			System.Threading.Thread.Sleep(10);
			DimmerResponse = "";
			char c = ' ';
			theSerialPort.ReadTimeout = 100;

			do
			{
				try
				{
					c = Convert.ToChar(theSerialPort.ReadChar());
				}
				catch (Exception ex)
				{
					Log(ex.Message);
					break;
				}
				DimmerResponse += c;
			} while (c != '#');
		}

		/// <summary>
		/// Saves settings before closing the port. If anything throws, the catch still tries to
		/// close the port.
		/// </summary>
		private void AutoFlatForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				SaveSettings(); 
				if (theSerialPort.IsOpen)
				{
					theSerialPort.Close();
					bOpenPort.Enabled = true;
					bClosePort.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				theSerialPort.Close();
			}
		}

		/// <summary>
		/// Each message passes through the translator, so callers may hand in German text
		/// untranslated.
		/// </summary>
		private void Log(string s)
		{
			tbLog.AppendText(t._t(s) + "\r\n");
		}

		/// <summary>
		/// Sends the new value to the controller. The lock stops the reply from setting the value
		/// again and recursing.
		/// </summary>
		private void nudIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (lockChangeEvent == true)
				return;
			lockChangeEvent = true;
			SetDimmerIntensity(nudIntensity.Value);
			lockChangeEvent = false;
		}

		/// <summary>
		/// Returns the median pixel value of MaxIm's current image, or -1 when no image can be
		/// read. Each element is unboxed with a float cast, so the array must hold float values.
		/// After sorting, the element at Length/2 is taken: 150 × 150 = 22500 values gives index
		/// 11250, the upper middle for even counts.
		/// </summary>
		private float GetMedianPixelValue()
		{
			Array imageArray;
			try
			{
				imageArray = (Array)MaxApp.CurrentDocument.ImageArray;
			}
			catch (Exception ex)
			{
				return -1;
			}

			int xs = imageArray.GetLength(0);
			int ys = imageArray.GetLength(1);

			int i = 0;
			float[] sorted = new float[xs * ys];

			// y runs over dimension 0 and x over dimension 1, which matches the GetValue(y, x)
			// order, so every cell is copied exactly once.
			for (int y = 0; y < xs; y++)
				for (int x = 0; x < ys; x++)
					sorted[i++] = (float)imageArray.GetValue(y, x);

			Array.Sort(sorted);

			return sorted[sorted.Length / 2];
		}

		private void doExposure_alt()
		{
			bool gotit = false;
			string filtertext = "";
			string myPath = folderBrowserDialog1.SelectedPath + "\\";
			string myName = tbBaseFileName.Text;
			double expTime = Convert.ToDouble(nudExpTime.Value);
			int intensity = 255;
			int filecounter = 1;
			int minVal = 0;
			int maxVal = 255;
			int testval = 0;
			int maxDev = (int)nudMaxDeviation.Value;
			float medianpixelvalue = 0;

			if (!theSerialPort.IsOpen)
			{
				Log(t._t("Keine Verbindung zum EL-Dimmer hergestellt!"));
				return;
			}

			try
			{
				if (Cam.LinkEnabled == false)
				{
					try
					{
						Cam.LinkEnabled = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show(t._t("Kamera konnte nicht verbunden werden") + "\r\n" + ex.Message);
					}
				}

				if (!Cam.CoolerOn)
				{
					DialogResult result = MessageBox.Show(t._t("Kühlung an der Kamera ist nicht eingeschaltet - trotzdem weitermachen?"), t._t("Frage"), MessageBoxButtons.YesNo);
					if (result == DialogResult.No)
						return;
				}

				//Select filter
				if (IsFilterWheelAvailable)
				{
					Cam.Filter = (short)cbFilters.SelectedIndex;
					filtertext = "_" + cbFilters.Items[cbFilters.SelectedIndex].ToString() + "_";
				}

				// Set binning and window
				Cam.BinX = (short)cbBinning.SelectedIndex;
				Cam.BinY = (short)cbBinning.SelectedIndex;
				short len = 300;
				Cam.NumX = len;
				Cam.NumY = len;
				Cam.StartX = (short)((Cam.CameraXSize - len) / 2.0);
				Cam.StartY = (short)((Cam.CameraYSize - len) / 2.0);

				bAbort.Enabled = true;
				bStart.Enabled = false;

				// Either brightness automatisch finden oder angegebene Helligkeit setzen
				gotit = !(chkAutoExposeFlat.Checked);

				while (gotit == false && minVal <= maxVal)
				{
					testval = (maxVal + minVal) / 2;
					intensity = testval;

					// set the intensity
					SetDimmerIntensity(intensity); 
					Log(t._t("Teste Helligkeit ") + intensity.ToString());

					Cam.Expose(expTime, 1, -1);

					while (Cam.ImageReady == false)
					{
						System.Threading.Thread.Sleep(100);
						Application.DoEvents();
						if (AbortAll)
						{
							Cam.AbortExposure();
							AbortAll = false;
							bAbort.Enabled = false;
							bStart.Enabled = true;
							return;
						}
					}

					medianpixelvalue = GetMedianPixelValue();
					if (medianpixelvalue == -1)
						break;

					Log("Median: " + medianpixelvalue);

					if (medianpixelvalue + maxDev > (float)nudMaxADU.Value && medianpixelvalue - maxDev < (float)nudMaxADU.Value)
					{
						gotit = true;
						break;
					}
					else if (medianpixelvalue + maxDev > (float)nudMaxADU.Value)
						maxVal = testval - 1;
					else if (medianpixelvalue - maxDev <= (float)nudMaxADU.Value)
						minVal = testval + 1;
				}

				if (gotit == false)
				{
					Log(t._t("Konnte keine geeignete Helligkeit ermitteln"));
					return;
				}

				Log(t._t("Nehme Flats auf mit Helligkeit ") + intensity.ToString());
				Cam.SetFullFrame();
				for (int i = 0; i < nudNumFlats.Value; i++)
				{
					Log(t._t("Aufnahme Flatframe # ") + (i + 1));
					Cam.Expose(expTime, 1, -1);

					while (Cam.ImageReady == false)
					{
						System.Threading.Thread.Sleep(100);
						Application.DoEvents();
						if (AbortAll)
						{
							Cam.AbortExposure();
							AbortAll = false;
							bAbort.Enabled = false;
							bStart.Enabled = true;
							return;
						}
					}

					Cam.SetFITSKey("IMAGETYP", "Flat Field");

					while (File.Exists(myPath + myName + filtertext + filecounter.ToString("0000") + ".fit"))
						filecounter += 1;

					MaxApp.CurrentDocument.SaveFile(myPath + myName + filtertext + filecounter.ToString("0000") + ".fit", MaxIm.ImageFormatType.FormatFits, false, MaxIm.PixelDataFormatType.PixelDataFormatSigned16Bit, 0);
				}

				Log(t._t("Aufnahme Filter erledigt ") + filtertext);
				SetDimmerIntensity(0);
				bAbort.Enabled = false;
				bStart.Enabled = true;

			}
			catch (Exception ex)
			{
				MessageBox.Show(t._t("Ein unvorhergesehener Fehler ist aufgetreten: ") + ex.Message);
				bAbort.Enabled = false;
				bStart.Enabled = true;
				return;
			}
		}

		/// <summary>
		/// Binary search over brightness 0–255 on a centred subframe. It returns the first level
		/// whose median lies strictly within maxAllowableDeviation of maxADU, 0 when the range is
		/// used up, and -1 on abort or an unreadable image. A full search needs at most nine test
		/// exposures.
		/// </summary>
		private int findIntensity(int filterindex, double exposuretime, int subframewidth, int binning, int maxAllowableDeviation, int maxADU)
		{
			bool gotit = false;
			int intensity = 255;
			int minVal = 0;
			int maxVal = 255;
			int testval = 0;
			int maxDev = maxAllowableDeviation;
			// The subframe side is given in unbinned pixels. 300 at binning 2 is 150 binned
			// pixels, centred on a 3000-pixel-wide sensor at StartX (1500 − 150) / 2 = 675.
			int subFrameSize = subframewidth / binning;
			float medianpixelvalue = 0;

			// Clears any abort left over from an earlier run before the first test exposure.
			AbortAll = false;

			// Set filter
			if (filterindex > -1)
				Cam.Filter = (short)filterindex;
		
			// Set binning and window
			Cam.BinX = (short)binning;
			Cam.BinY = (short)binning;
		
			Cam.StartX = (short)((Cam.CameraXSize / binning - subFrameSize) / 2.0);
			Cam.StartY = (short)((Cam.CameraYSize / binning - subFrameSize) / 2.0);
			Cam.NumX = (short)subFrameSize;
			Cam.NumY = (short)subFrameSize;

			// Brightness
			while (gotit == false && minVal <= maxVal)
			{
				testval = (maxVal + minVal) / 2;
				intensity = testval;
				SetDimmerIntensity(intensity);
				Log("Teste Helligkeit " + intensity.ToString());

				Cam.Expose(exposuretime, 1, -1);

				while (Cam.ImageReady == false)
				{
					System.Threading.Thread.Sleep(100);
					Application.DoEvents();
					if (AbortAll)
					{
						Cam.AbortExposure();
						return -1;
					}
				}

				medianpixelvalue = GetMedianPixelValue();
				if (medianpixelvalue == -1)
					return -1;

				Log("Median: " + medianpixelvalue);

				// Example with maxADU 20000 and deviation 1000: a median of 19500 is accepted. A
				// median of 25000 is too bright, so the top bound drops to testval − 1; with the
				// first test at 127, the next test is 63. A median of 15000 raises the bottom
				// bound to 128.
				if (medianpixelvalue + maxDev > maxADU && medianpixelvalue - maxDev < maxADU)
				{
					gotit = true;
					break;
				}
				else if (medianpixelvalue + maxDev > (float)nudMaxADU.Value)
					maxVal = testval - 1;
				else if (medianpixelvalue - maxDev <= (float)nudMaxADU.Value)
					minVal = testval + 1;
			}

			if (gotit == false)
			{
				Log("Konnte keine geeignete Helligkeit ermitteln");
				return 0;
			}

			return intensity;
		}

		/// <summary>
		/// Takes one full-frame exposure at the given binning and saves it as signed 16-bit FITS.
		/// It returns false if aborted while waiting. The file name is path + filename + "_filter_"
		/// + "2x2" + "_I" + intensity + "_" + a four-digit counter, so files look like
		/// Flat_Red_2x2_I128_0001.fit.
		/// </summary>
		private bool doExposure(string filter, double exposuretime, int binning, string path, string filename, int intensity)
		{
			string myFilter = "_" + filter + "_";
			double expTime = exposuretime;
			int filecounter = 1;

			// Set binning and window
			Cam.BinX = (short)binning;
			Cam.BinY = (short)binning;
			Cam.SetFullFrame();

			Cam.Expose(expTime, 1, -1);
			// Clears the abort flag after the exposure has started, so only a click made during
			// this wait can cancel it.
			AbortAll = false;

			while (Cam.ImageReady == false)
			{
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
				if (AbortAll)
				{
					Cam.AbortExposure();
					return false;
				}
			}

			Cam.SetFITSKey("IMAGETYP", "Flat Field");


			string strpath = path + filename + myFilter + binning.ToString() + "x" + binning.ToString() + "_I" + intensity.ToString() + "_"
				+ filecounter.ToString("0000") + ".fit";

			// Raises the counter until the name is unused, so existing flats in the folder are
			// never overwritten.
			while (File.Exists(strpath))
			{
				filecounter += 1;
				strpath = path + filename + myFilter + binning.ToString() + "x" + binning.ToString() + "_I" + intensity.ToString() + "_"
				+ filecounter.ToString("0000") + ".fit";
			}

			MaxApp.CurrentDocument.SaveFile(strpath, MaxIm.ImageFormatType.FormatFits, false, MaxIm.PixelDataFormatType.PixelDataFormatSigned16Bit, 0);
			return true;
		}

		/// <summary>
		/// Disables everything in the control group except Abort, which must stay clickable so the
		/// polling loops can see AbortAll.
		/// </summary>
		private void disableButtons()
		{
			foreach (Control c in gbIntensity.Controls)
				c.Enabled = false;
			// Abort button is enabled
			bAbort.Enabled = true;
		}

		/// <summary>
		/// Re-enables every control in the group, regardless of its state before disableButtons.
		/// </summary>
		private void enableButtons()
		{
			foreach (Control c in gbIntensity.Controls)
				c.Enabled = true;
		}

		/// <summary>
		/// Entry point for a capture run. It checks the port, the camera link and the cooler first.
		/// Sequence mode then loops over the active slots; single mode uses the form's own fields.
		/// Both set the controller to the found or given brightness before taking the exposures.
		/// </summary>
		private void bStart_Click(object sender, EventArgs e)
		{
			bool autoflat = chkAutoExposeFlat.Checked;
			int filterindex = cbFilters.SelectedIndex;
			
			string filtertext = "";
			if (filterindex >= 0)
				filtertext = cbFilters.Items[cbFilters.SelectedIndex].ToString();

			string path = ImageSavePath + Path.DirectorySeparatorChar;
			string filename = tbBaseFileName.Text;
			
			double expTime = Convert.ToDouble(nudExpTime.Value);
			int maxDev = (int)nudMaxDeviation.Value;
			// The binning combo index is zero-based while the camera uses the factor, so "1 x 1"
			// at index 0 becomes 1.
			int binning = (cbBinning.SelectedIndex) + 1;
			int absMaxADU = (int)nudMaxADU.Value;
			int intensity = (int)nudIntensity.Value;
			int anzFlats = (int)nudNumFlats.Value;
			int subFrameSize;
			
			if (!theSerialPort.IsOpen)
			{
				Log("Keine Verbindung zum EL-Dimmer hergestellt!");
				return;
			}
			if (Cam == null || Cam.LinkEnabled == false)
			{
				Log("Kamera nicht verbunden!");
				return;
			}
			if (!Cam.CoolerOn)
			{
				DialogResult result = MessageBox.Show(t._t("Kühlung an der Kamera ist nicht eingeschaltet - trotzdem weitermachen?"), t._t("Frage"), MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
					return;
			}

			if (chkBoxSequence.Checked == true)
			{
				DialogResult result;
				disableButtons();
				int tmpIntensity=0;
				// Slots are numbered 1–10 in SequenceForm. Each active slot supplies its own
				// filter, brightness, exposure time, binning and count, replacing the form's
				// values.
				for (int idx = 0; idx < 10; idx++)
				{
					if (formSequence.isSlotActive(idx + 1) == true)
					{
						filterindex = formSequence.getFilterIndex(idx + 1);
						filtertext = cbFilters.Items[filterindex].ToString();
						tmpIntensity = formSequence.getIntensity(idx + 1);
						expTime = formSequence.getExposureTime(idx + 1);
						binning = formSequence.getBinning(idx + 1) + 1;
						anzFlats = formSequence.getNumExposures(idx + 1);

						if (IsFilterWheelAvailable)
							SetFilter(filterindex);

						subFrameSize = Convert.ToInt32(nudSubframeSize.Value);
						// Auto mode retries the search. Each Yes widens the tolerance by 500 ADU
						// in both the local value and the control; No marks the slot failed with
						// -1. An abort returns -1, which is non-zero, so the loop also ends.
						while (autoflat == true)
						{
							tmpIntensity = findIntensity(filterindex, expTime, subFrameSize, binning, maxDev, absMaxADU);
							if (tmpIntensity != 0)
								break;

							result = MessageBox.Show(t._t("Keine geeignete Helligkeit im Bereich von ") + maxDev + t._t(" ADU um Max. ADU gefunden\nMit größerem Bereich erneut versuchen?"), t._t("Frage"), MessageBoxButtons.YesNo);
							if (result == DialogResult.Yes)
							{
								maxDev += 500;
								nudMaxDeviation.Value += 500;
							}
							else
							{
								tmpIntensity = -1;
								break;
							}
						}

						if (tmpIntensity != -1)
						{
							SetDimmerIntensity(tmpIntensity);
							for (int anzFlat = 1; anzFlat <= anzFlats; anzFlat++)
							{
								Log("Starte Flat #" + anzFlat + "; Filter = " + filtertext + " Helligkeit = " + tmpIntensity);
								if (doExposure(filtertext, expTime, binning, path, filename, tmpIntensity) == false)
								{
									Log("Aufnahme abgebrochen!");
									break;
								}
							}
						}
						else
						{
							Log("Ermitteln der Intensität fehlgeschlagen");
						}

						// If user interrupted, abort the entire sequence shot
						if (AbortAll)
						{
							result = MessageBox.Show("Komplette Sequenz abbrechen?", "Frage", MessageBoxButtons.YesNo);
							if (result == DialogResult.Yes)
								break;
							else
								AbortAll = false;
						}
					}
				}

			
				// After the sequence the controller goes back to the start level of 40, the same
				// value set on connect.
				SetDimmerIntensity(40);
				enableButtons();
			}
			else
			{
				if (IsFilterWheelAvailable)
					SetFilter(filterindex);

				subFrameSize = Convert.ToInt32(nudSubframeSize.Value);
				// Same widening retry as the sequence branch, but here autoflat doubles as the
				// loop flag. An abort (-1) is not 0, so it falls to the else branch and ends the
				// loop with -1.
				while (autoflat == true)
				{
					intensity = findIntensity(filterindex, expTime, subFrameSize, binning, maxDev, absMaxADU);
					if (intensity == 0)
					{
						DialogResult result = MessageBox.Show(t._t("Keine geeignete Helligkeit im Bereich von " + maxDev
							+ t._t(" ADU um Max. ADU gefunden\n" +
										"Mit größerem Bereich erneut veruschen?")), t._t("Frage"), MessageBoxButtons.YesNo);
						if (result == DialogResult.Yes)
						{
							maxDev += 500;
							nudMaxDeviation.Value += 500;
						}
						else
						{
							autoflat = false;
							intensity = -1;
						}
					}
					else
						autoflat = false;
						
				}

				if (intensity != -1)
				{
					disableButtons();
					SetDimmerIntensity(intensity);
					for (int anzFlat = 1; anzFlat <= anzFlats; anzFlat++)
					{
						Log("Starte Flat #" + anzFlat + "; Filter = " + filtertext);
						if (doExposure(filtertext, expTime, binning, path, filename, intensity) == false)
						{
							Log("Aufnahme abgebrochen!");
							break;
						}
					}
				}
				else
				{
					Log("Ermitteln der Intensität fehlgeschlagen");
				}

				enableButtons();
			}

		}	// End of bStart_Click()

		/// <summary>
		/// Blocks the UI thread, polling every 100 ms until the camera reports the requested filter
		/// index.
		/// </summary>
		private void SetFilter(int filterindex)
		{
			System.Threading.Thread.Sleep(100);
			Cam.Filter = (short)filterindex;
			while (Cam.Filter != (short)filterindex)
			{
				System.Threading.Thread.Sleep(100);
				continue;
			}
		}

		/// <summary>
		/// Opens the folder dialog at the current save path and shortens a long new path for the
		/// label, using the same 27 + "..." + 27 rule as LoadSettings.
		/// </summary>
		private void bBrowseFolder_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = ImageSavePath;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				SaveSettings();
				ImageSavePath = folderBrowserDialog1.SelectedPath;
				if (ImageSavePath.Length > 57)
					lblSavePath.Text = ImageSavePath.Substring(0, 27) + "..." + ImageSavePath.Substring(ImageSavePath.Length - 27, 27);
				else
					lblSavePath.Text = ImageSavePath;
			}

		}

		private void bAbort_Click(object sender, EventArgs e)
		{
			AbortAll = true;
		}

		private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Dimmer state will not be touched. Only the port to the Dimmer is closed.
			if (theSerialPort.IsOpen)
				theSerialPort.Close();
				
			Application.Exit();
		}

		/// <summary>
		/// Shows the About dialog modally and disposes it right after it closes.
		/// </summary>
		private void überToolStripMenuItem_Click(object sender, EventArgs e)
		{
			formAbout = new AboutForm();
			formAbout.ShowDialog(this.Owner);
			formAbout.Dispose();
		}

		/// <summary>
		/// Ticking the sequence check box also fires chkBoxSequence_CheckedChanged, which locks the
		/// single-shot fields. The current auto-brightness choice is handed to the sequence form
		/// before it opens modally.
		/// </summary>
		private void bShowSequence_Click(object sender, EventArgs e)
		{
			chkBoxSequence.Checked = true;
			formSequence.AutoExpose = chkAutoExposeFlat.Checked;
			formSequence.ShowDialog(this.Owner);
		}

		/// <summary>
		/// Locks the fields that sequence slots override: count, exposure time, binning and filter.
		/// </summary>
		private void disableSequenceButtons()
		{
			nudNumFlats.Enabled = false;
			nudExpTime.Enabled = false;
			cbBinning.Enabled = false;
			cbFilters.Enabled = false;
		}

		private void enableSequenceButtons()
		{
			nudNumFlats.Enabled = true;
			nudExpTime.Enabled = true;
			cbBinning.Enabled = true;
			cbFilters.Enabled = true;
		}


		private void chkBoxSequence_CheckedChanged(object sender, EventArgs e)
		{
			if (chkBoxSequence.Checked == true)
				disableSequenceButtons();
			else
				enableSequenceButtons();
		}

		/// <summary>
		/// Polls the controller once a second with the read command. The timer is stopped during
		/// the exchange so a slow reply cannot stack ticks; it is re-enabled only on success. A
		/// write error leaves the timer off and resets the buttons and indicator. Characters 4–7 of
		/// a complete reply refresh nudIntensity; parse errors are ignored.
		/// </summary>
		private void checkAliveTimer_Tick(object sender, EventArgs e)
		{
			if (theSerialPort.IsOpen)
			{
				checkAliveTimer.Enabled = false;

				try
				{
					theSerialPort.Write("$ADGI0000#");
					WaitForResponse();
					if (DimmerResponse.Contains("#"))
					{
						bAlive.BackColor = System.Drawing.Color.Lime;
						try
						{
							nudIntensity.Value = Convert.ToDecimal(DimmerResponse.Substring(4, 4));
						}
						catch
						{
							//Do nothing
						}
					}
					else
					{
						bAlive.BackColor = System.Drawing.Color.Red;
					}

					checkAliveTimer.Enabled = true;
				}
				catch(Exception exception)
				{
					bOpenPort.Enabled = true;
					bClosePort.Enabled = false;
					bAlive.BackColor = System.Drawing.Color.Red;
				}
			}
			else
			{
				
				bOpenPort.Enabled = true;
				bClosePort.Enabled = false;
				bAlive.BackColor = System.Drawing.Color.Red;
				checkAliveTimer.Enabled = false;
			}
		}

		private void cbFilters_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cam.Filter = (short)((ComboBox)sender).SelectedIndex;
		}

		/// <summary>
		/// Clamps the subframe to the smaller sensor side. On a 400 × 300 sensor, 500 becomes 300;
		/// without a camera the control's own limits of 50–500 apply.
		/// </summary>
		private void nudSubframeSize_ValueChanged(object sender, EventArgs e)
		{
			if (Cam != null && (nudSubframeSize.Value > Cam.CameraXSize || nudSubframeSize.Value > Cam.CameraYSize))
				nudSubframeSize.Value = Math.Min(Cam.CameraYSize, Cam.CameraXSize);
		}

		/// <summary>
		/// Sends the current ramp level, then moves it one step. Going up stops at 255 and going
		/// down at 35, where the direction flips. The interval is taken from nudDemoSpeed in
		/// milliseconds on each tick, and the timer stays off while the port exchange runs.
		/// </summary>
		private void demoTimer_Tick(object sender, EventArgs e)
		{
			demoTimer.Enabled = false;
			if (theSerialPort.IsOpen)
			{
				theSerialPort.Write("$ADSI" + globalIntensity.ToString("0000") + "#");
				WaitForResponse();
			}
			else
				return;
			
			if (DimmerResponse.Contains("#"))
				nudIntensity.Value = Convert.ToDecimal(DimmerResponse.Substring(4, 4));
			else
				Log(t._t("Setzen der Helligkeit - fehlgeschlagen"));


			if (demoUp == true)
			{
				if (globalIntensity <= 254)
					globalIntensity += 1;
				else
					demoUp = false;
			}
			else
			{
				if (globalIntensity >= 36)
					globalIntensity -= 1;
				else
					demoUp = true;
			}

			demoTimer.Interval = (int)nudDemoSpeed.Value;
			demoTimer.Enabled = true;
		}
	}
}
