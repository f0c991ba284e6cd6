/*
 * Entry point that runs the AutoFlatForm main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace AutoFlat
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new AutoFlatForm());
		}
	}
}
