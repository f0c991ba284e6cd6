using System;
using System.Windows.Forms;

namespace AutoFlat
{
	// Info-Dialog: Programmname und Version
	public partial class AboutForm : Form
	{
		/// <summary>
		/// Modal info dialog; OK closes it with DialogResult.OK.
		/// </summary>
		public AboutForm()
		{
			InitializeComponent();
		}
	}
}
