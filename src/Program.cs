using System;
using System.Windows.Forms;

namespace Quamelor.RalraNia {
	/// <summary>
	/// Main class for the terminal program.
	/// </summary>
	internal sealed class Program {
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and OLE.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Runs the message loop until the main form closes, then Main returns.
			Application.Run(new RalraNia());
		}
	}
}
