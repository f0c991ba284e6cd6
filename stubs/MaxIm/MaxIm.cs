// Stand-in for MaxIm DL (Diffraction Limited), the host program whose COM type library
// AutoFlat uses for the camera, the filter wheel and the image documents. Only the members
// AutoFlat calls. The camera is simulated: its pixels are computed from the level of the
// EL-Dimmer stand-in (stubs/ELDimmer), the exposure time and the binning.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MaxIm
{
	public enum ImageFormatType { FormatFits }

	public enum PixelDataFormatType { PixelDataFormatSigned16Bit }

	public class Application
	{
		// Das zuletzt aufgenommene Bild, wie bei MaxIm DL für alle Objekte gemeinsam
		internal static Document current;

		public bool LockApp { get; set; }

		public Document CurrentDocument
		{
			get { return current; }
		}
	}

	public class Document
	{
		private float[,] pixels;
		internal List<string> cards = new List<string>();

		internal Document(float[,] pixels)
		{
			this.pixels = pixels;
		}

		public object ImageArray
		{
			get { return pixels; }
		}

		// FITS-Datei: Header-Karten zu 80 Zeichen in 2880-Byte-Blöcken, danach 16-Bit-Pixel big-endian
		public void SaveFile(string filename, ImageFormatType format, bool stretch, PixelDataFormatType pixelFormat, int compression)
		{
			StringBuilder header = new StringBuilder();
			header.Append(Card("SIMPLE", "T")).Append(Card("BITPIX", "16")).Append(Card("NAXIS", "2"));
			header.Append(Card("NAXIS1", pixels.GetLength(0).ToString())).Append(Card("NAXIS2", pixels.GetLength(1).ToString()));
			header.Append(Card("BZERO", "32768")).Append(Card("BSCALE", "1"));
			foreach (string card in cards)
				header.Append(card);
			header.Append("END".PadRight(80));
			while (header.Length % 2880 != 0)
				header.Append(' ');

			byte[] data = new byte[(pixels.Length * 2 + 2879) / 2880 * 2880];
			int i = 0;
			for (int y = 0; y < pixels.GetLength(1); y++)
				for (int x = 0; x < pixels.GetLength(0); x++)
				{
					int value = (int)pixels[x, y] - 32768;
					data[i++] = (byte)(value >> 8);
					data[i++] = (byte)value;
				}

			using (FileStream fs = File.Create(filename))
			{
				byte[] head = Encoding.ASCII.GetBytes(header.ToString());
				fs.Write(head, 0, head.Length);
				fs.Write(data, 0, data.Length);
			}
		}

		internal static string Card(string key, string value)
		{
			return (key.PadRight(8) + "= " + (value.StartsWith("'") ? value : value.PadLeft(20))).PadRight(80);
		}
	}

	public class CCDCamera
	{
		// ADU je Helligkeitsstufe des Dimmers und Sekunde Belichtung, ohne Binning
		private const double AduPerLevelSecond = 100;
		private static readonly string levelFile = Path.Combine(Path.GetTempPath(), "eldimmer.level");

		private bool exposing;
		private bool imageReady;
		private DateTime exposureEnd;
		private float exposureValue;
		private double exposureTime;

		public CCDCamera()
		{
			CoolerOn = true;
			BinX = 1;
			BinY = 1;
			SetFullFrame();
		}

		public bool LinkEnabled { get; set; }
		public bool DisableAutoShutdown { get; set; }
		public bool CoolerOn { get; set; }
		public short Filter { get; set; }
		public short BinX { get; set; }
		public short BinY { get; set; }
		public short StartX { get; set; }
		public short StartY { get; set; }
		public short NumX { get; set; }
		public short NumY { get; set; }

		public short CameraXSize
		{
			get { return 320; }
		}

		public short CameraYSize
		{
			get { return 240; }
		}

		public object FilterNames
		{
			get { return new string[] { "Luminance", "Red", "Green", "Blue", "Ha" }; }
		}

		public void SetFullFrame()
		{
			StartX = 0;
			StartY = 0;
			NumX = (short)(CameraXSize / BinX);
			NumY = (short)(CameraYSize / BinY);
		}

		// Belichtung starten: das Licht ist die aktuelle Helligkeit des Dimmers
		public void Expose(double duration, short light, short filter)
		{
			int level = 0;
			if (File.Exists(levelFile))
				int.TryParse(File.ReadAllText(levelFile), out level);
			exposureValue = (float)Math.Min(65535, level * AduPerLevelSecond * duration * BinX * BinY);
			exposureTime = duration;
			exposureEnd = DateTime.Now.AddSeconds(duration);
			exposing = true;
			imageReady = false;
		}

		public void AbortExposure()
		{
			exposing = false;
		}

		public bool ImageReady
		{
			get
			{
				if (exposing && DateTime.Now >= exposureEnd)
				{
					float[,] pixels = new float[NumX, NumY];
					for (int x = 0; x < NumX; x++)
						for (int y = 0; y < NumY; y++)
							pixels[x, y] = exposureValue;
					Application.current = new Document(pixels);
					Application.current.cards.Add(Document.Card("EXPTIME", exposureTime.ToString(System.Globalization.CultureInfo.InvariantCulture)));
					Application.current.cards.Add(Document.Card("XBINNING", BinX.ToString()));
					Application.current.cards.Add(Document.Card("YBINNING", BinY.ToString()));
					exposing = false;
					imageReady = true;
				}
				return imageReady;
			}
		}

		public void SetFITSKey(string key, object value)
		{
			// A repeated key adds a second card in this stub; MaxIm DL overwrites the existing
			// one.
			Application.current.cards.Add(Document.Card(key, "'" + value + "'"));
		}
	}
}
