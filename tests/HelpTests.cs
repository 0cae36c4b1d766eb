using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace Quamelor.RalraNia.Tests {
	[TestFixture]
	public class HelpTests : FormFixture {
		[Test]
		public void AboutShowsTheTitleAndVersion() {
			Item( "aboutMenu" ).PerformClick();

			Assert.AreEqual( 1, dialogTexts.Count );
			StringAssert.Contains( form.Text, dialogTexts[0] );
			StringAssert.Contains( "Version 1.0.0.0", dialogTexts[0] );
		}

		[Test]
		public void F1ThenHoverShowsTheItemsHelpOnce() {
			Raise( form, "OnKeyDown", new KeyEventArgs( Keys.F1 ) );
			Raise( Item( "panelMenu" ), "OnMouseHover", EventArgs.Empty );
			Raise( Item( "panelMenu" ), "OnMouseHover", EventArgs.Empty );

			Assert.AreEqual( 1, dialogTexts.Count );
			StringAssert.Contains( "2400 baud", dialogTexts[0] );
			Assert.AreEqual( Cursors.Default, form.Cursor );
		}

		[Test]
		public void HelpForAnUnknownItemSaysThereIsNone() {
			new ControlHelp( "&Empty Screen" ).ShowDialog();

			Assert.AreEqual( "No help exists for \"Empty Screen\".", dialogTexts[0] );
		}

		[Test]
		public void GetTextPutsTheOutputOnTheClipboardAsRtf() {
			Find<RichTextBox>( "outputWindow" ).Text = "gas level 12";
			Clipboard.Clear();

			Item( "getTextToolStripMenuItem" ).PerformClick();

			Assert.AreEqual( Find<RichTextBox>( "outputWindow" ).Rtf, Clipboard.GetText( TextDataFormat.Rtf ) );
		}
	}//End HelpTests
}
