using System;
using System.Collections.Generic;
using System.IO;

namespace AutoFlat
{
	// Lesen und Schreiben einer INI-Datei ([Abschnitt], Schlüssel=Wert)
	public class IniFile
	{
		public string path;
		public bool FileCreated;

		public IniFile(string INIPath)
		{
			path = INIPath;
			if (!File.Exists(path))
			{
				// Close the returned stream so later reads and writes can open the file.
				File.Create(path).Close();
				FileCreated = true;
			}
		}

		// Wert schreiben: vorhandenen Schlüssel ersetzen, sonst am Ende des Abschnitts (oder der Datei) anfügen
		public void IniWriteValue(string Section, string Key, string Value)
		{
			List<string> lines = new List<string>(File.ReadAllLines(path));
			int end = FindKey(lines, Section, Key, out int index);
			if (index >= 0)
				lines[index] = Key + "=" + Value;
			else if (end >= 0)
				lines.Insert(end, Key + "=" + Value);
			else
			{
				lines.Add("[" + Section + "]");
				lines.Add(Key + "=" + Value);
			}
			File.WriteAllLines(path, lines);
		}

		// Wert lesen, leer wenn nicht vorhanden
		public string IniReadValue(string Section, string Key)
		{
			List<string> lines = new List<string>(File.ReadAllLines(path));
			FindKey(lines, Section, Key, out int index);
			return index >= 0 ? lines[index].Substring(lines[index].IndexOf('=') + 1).Trim() : "";
		}

		// Zeile des Schlüssels suchen; Rückgabe: Ende des Abschnitts, -1 wenn es ihn nicht gibt
		private int FindKey(List<string> lines, string Section, string Key, out int index)
		{
			int end = -1;
			index = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
				{
					// The next header closes the matched section.
					if (end >= 0)
						return end;
					if (string.Equals(line, "[" + Section + "]", StringComparison.OrdinalIgnoreCase))
						end = i + 1;
				}
				else if (end >= 0)
				{
					// Blank lines don't move end, so new keys go before trailing blank lines:
					// header at 0, keys at 1–2, blank at 3 gives end 3.
					if (line.Length > 0)
						end = i + 1;
					// Only the first matching key in the section counts; later duplicates are
					// ignored.
					if (index < 0 && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
						index = i;
				}
			}
			return end;
		}
	}
}
