using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Quamelor.RalraNia.Tests {
	/// <summary>
	/// Builds the main form as Program does, shows it, and answers the dialogs it opens.
	/// </summary>
	[RequiresSTA]
	public abstract class FormFixture {
		protected RalraNia					form;
		protected string					dialogFileName;		// typed into a file dialog
		protected List<string>				dialogTexts;		// the labels of each dialog answered
		private System.Windows.Forms.Timer	dialogTimer;

		[SetUp]
		public void ShowForm() {
			form = new RalraNia();
			form.Show();
			dialogTexts = new List<string>();
			dialogTimer = new System.Windows.Forms.Timer();
			dialogTimer.Interval = 50;
			dialogTimer.Tick += AnswerDialog;
			dialogTimer.Start();
			Application.DoEvents();
		}

		[TearDown]
		public void CloseForm() {
			dialogTimer.Dispose();
			form.Close();
			form.Dispose();
		}

		// The menu item of that name, searched through the submenus.
		protected ToolStripMenuItem Item( string name ) {
			return Item( form.MainMenuStrip.Items, name );
		}

		private static ToolStripMenuItem Item( ToolStripItemCollection items, string name ) {
			foreach( ToolStripMenuItem item in items.OfType<ToolStripMenuItem>() ) {
				ToolStripMenuItem found = item.Name == name ? item : Item( item.DropDownItems, name );
				if( found != null ) {
					return found;
				}
			}
			return null;
		}

		protected T Find<T>( string name ) where T : Control {
			return (T) form.Controls.Find( name, true )[0];
		}

		// Calls a protected event raiser such as OnKeyDown, as the window system would.
		protected static void Raise( object target, string method, EventArgs e ) {
			target.GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic,
				null, new Type[] { e.GetType() }, null ).Invoke( target, new object[] { e } );
		}

		// Runs the message loop until done holds.
		protected static void WaitFor( Func<bool> done ) {
			Stopwatch	clock = Stopwatch.StartNew();

			while( !done() ) {
				Assert.Less( clock.ElapsedMilliseconds, 10000, "timed out" );
				Application.DoEvents();
				Thread.Sleep( 10 );
			}
		}

		// The top modal dialog gets dialogFileName if it asks for a file, then its accept button.
		private void AnswerDialog( object sender, EventArgs e ) {
			Form	dialog = Application.OpenForms.Cast<Form>().LastOrDefault( f => f.Modal );

			if( dialog == null || dialog.Tag != null ) {
				return;
			}
			dialog.Tag = "answered";
			dialogTexts.Add( string.Join( "\n", dialog.Controls.OfType<Label>().Select( l => l.Text ) ) );
			foreach( ComboBox name in dialog.Controls.OfType<ComboBox>().Where( c => c.DropDownStyle == ComboBoxStyle.DropDown ) ) {
				name.Text = dialogFileName;
			}
			// Clicked once this tick has ended, so that a dialog it opens is answered too.
			dialog.BeginInvoke( (MethodInvoker) delegate { dialog.AcceptButton.PerformClick(); } );
		}
	}//End FormFixture
}
