using System.Windows.Forms;

namespace Quamelor.RalraNia {
	/// <summary>
	/// The Help > About dialog: the program's name, the main form's title, and its version.
	/// </summary>
	public class About : ControlHelp {
		#region **** PUBLIC METHODS ****
		/// <summary>
		/// Default initializer.
		/// </summary>
		public About() : base( "About", Application.OpenForms[0].Text + "\n\nVersion " + Application.ProductVersion ) {
		}//End public default initializer
		#endregion
	}//End About
}
