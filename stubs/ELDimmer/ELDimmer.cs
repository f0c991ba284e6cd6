// Stand-in for the EL-Dimmer light panel (a device on a serial port). It reads commands up
// to '#' on stdin and answers on stdout; dimmer-line.sh puts it on /dev/ttyUSB0 with socat.
// The level is kept in a file in the temp folder, where the MaxIm DL stand-in reads its light.
using System;
using System.IO;
using System.Text;

namespace ELDimmer
{
	static class Program
	{
		static void Main()
		{
			string levelFile = Path.Combine(Path.GetTempPath(), "eldimmer.level");
			int level = 0;
			File.WriteAllText(levelFile, level.ToString());
			StringBuilder command = new StringBuilder();
			int c;
			while ((c = Console.In.Read()) >= 0)
			{
				if (c == '$')
					command.Clear();
				else if (c != '#')
					command.Append((char)c);
				else
				{
					string cmd = command.ToString();
					command.Clear();
					if (cmd == "ADGETINF")
						Console.Out.Write("EL-Dimmer V1.0#");
					else if (cmd.StartsWith("ADSI") && int.TryParse(cmd.Substring(4), out int value))
					{
						level = value;
						File.WriteAllText(levelFile, level.ToString());
						Console.Out.Write("ADSI" + level.ToString("0000") + "#");
					}
					else if (cmd.StartsWith("ADGI"))
						Console.Out.Write("ADGI" + level.ToString("0000") + "#");
					Console.Out.Flush();
				}
			}
		}
	}
}
