using System.Drawing;
using System.Windows.Forms;

namespace Quamelor.RalraNia {
	/// <summary>
	/// The F1 help dialog: a short text on the menu item hovered over in help mode.
	/// </summary>
	public class ControlHelp : Form {
		#region **** PUBLIC METHODS ****
		/// <summary>
		/// Shows the help for the menu item with this text, e.g. "&amp;Panel [2400]".
		/// </summary>
		public ControlHelp( string itemText ) : this( "Help", GetHelpText( itemText ) ) {
		}//End public initializer
		#endregion

		#region **** PROTECTED METHODS ****
		/// <summary>
		/// Lays out a dialog with a title, a text and an OK button that closes it.
		/// </summary>
		protected ControlHelp( string title, string text ) {
			Label		textLabel	= new Label();
			Button		okButton	= new Button();

			textLabel.Location = new Point( 12, 12 );
			textLabel.Size = new Size( 316, 76 );
			textLabel.Text = text;
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point( 253, 95 );
			okButton.Text = "OK";
			AcceptButton = okButton;
			ClientSize = new Size( 340, 130 );
			Controls.Add( textLabel );
			Controls.Add( okButton );
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = title;
		}//End protected initializer
		#endregion

		#region **** PRIVATE METHODS ****
		// The texts match the menu items registered in RalraNia.SetUpHelpMouseHover.
		private static string GetHelpText( string itemText ) {
			switch( itemText ) {
				case "&Exit":
					return "Ends the program. A running file transfer is stopped first.";
				case "&About":
					return "Shows the program's name and version.";
				case "&Manual":
					return "Opens the user manual, RalraNia_Manual.pdf, in the PDF viewer.";
				case "&Panel [2400]":
					return "Selects a gas-detection panel, at 2400 baud. Changing the device disconnects: "
						+ "connect again from the Ports menu.";
				case "&Sensor [4800]":
					return "Selects a sensor, at 4800 baud. Changing the device disconnects: connect again "
						+ "from the Ports menu.";
				case "&IR [9600]":
					return "Selects an infra-red flammable sensor, at 9600 baud. Changing the device "
						+ "disconnects: connect again from the Ports menu.";
				case "&None":
					return "Selects no device: the port is disconnected, a file transfer is ended and the "
						+ "Ports menu is disabled.";
				case "None":
					return "The Ports menu lists the free serial ports and the one in use. Choose one to "
						+ "connect; while connected, choose any item to disconnect.";
				case "&Send":
					return "Sends a text file to the device. Typed keys are not sent meanwhile; End "
						+ "Transfer stops it.";
				case "&Receive":
					return "Saves everything the device sends to a file, as received, until End Transfer.";
				case "&Filtered":
					return "Leaves control characters other than CR, LF and Tab out of the display.";
				case "&ASCII":
					return "Shows each control character by its ASCII name, such as <STX> or <CR>.";
				case "&Hex":
					return "Shows each received byte as two hex digits. The Controls choices are disabled "
						+ "while it is on.";
				case "&Scroll":
					return "Keeps the last line of the output in view as data arrives.";
				case "&Display Output":
					return "Shows typed keys in the window as well as sending them to the device.";
				default:
					return "No help exists for \"" + itemText.Replace( "&", "" ) + "\".";
			}//End switch
		}//End GetHelpText
		#endregion
	}//End ControlHelp
}
