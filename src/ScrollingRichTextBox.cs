using System.Windows.Forms;

namespace Quamelor.RalraNia.Utilities {
	/// <summary>
	/// The output window: a RichTextBox that can be scrolled to its last line.
	/// </summary>
	public class ScrollingRichTextBox : RichTextBox {
		#region **** PUBLIC METHODS ****
		/// <summary>
		/// Brings the last line into view by moving the caret to the end of the text.
		/// </summary>
		public void ScrollToBottom() {
			SelectionStart = TextLength;
			ScrollToCaret();
		}//End ScrollToBottom
		#endregion
	}//End ScrollingRichTextBox
}
