using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Quamelor.RalraNia.Tests {
	/// <summary>
	/// The terminal jobs through the form's menus, with the test holding the device end of a
	/// socat pseudo-terminal pair whose other end is linked where SerialPort lists it.
	/// </summary>
	[TestFixture]
	public class SerialDeviceTests : FormFixture {
		private const string	port = "/dev/ttyUSB77";
		private Process			device;
		private MemoryStream	fromProgram;

		[SetUp]
		public void StartDevice() {
			ProcessStartInfo info = new ProcessStartInfo( "socat", "STDIO PTY,rawer,link=" + port );
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			device = Process.Start( info );
			fromProgram = new MemoryStream();
			Thread reader = new Thread( ReadDevice );
			reader.IsBackground = true;
			reader.Start();
			WaitFor( () => File.Exists( port ) );
		}

		[TearDown]
		public void StopDevice() {
			if( Status.StartsWith( "Connected" ) ) {
				ClickPort();
			}
			// At the end of its input socat ends and removes the link.
			device.StandardInput.Close();
			device.WaitForExit();
		}

		[Test]
		public void ConnectsAndDisconnects() {
			Item( "panelMenu" ).PerformClick();
			Item( "portsMenu" ).PerformClick();
			CollectionAssert.IsSubsetOf( new[] { port, "Disconnect" },
				Item( "portsMenu" ).DropDownItems.Cast<ToolStripItem>().Select( i => i.Text ).ToArray() );

			ClickPort();
			Assert.AreEqual( "Connected to a Panel on " + port + " at 2400 baud.", Status );

			ClickPort();
			Assert.AreEqual( "Not Connected", Status );
		}

		[Test]
		public void ATypedKeyReachesTheDevice() {
			Connect();

			Raise( Find<RichTextBox>( "outputWindow" ), "OnKeyDown", new KeyEventArgs( Keys.A | Keys.Shift ) );

			WaitFor( () => FromProgram == "A" );
		}

		[Test]
		public void DeviceBytesShowInEachDisplayMode() {
			Connect();

			Item( "hexMenu" ).PerformClick();
			AssertShown( "02 41 09 42 07 0D 0A 7F " );
			Assert.IsFalse( Item( "controlsMenu" ).Enabled );

			Item( "hexMenu" ).PerformClick();
			Item( "ASCIIMenu" ).PerformClick();
			AssertShown( "<STX>A<HT>B<BEL><CR><LF>\n<DEL>" );

			Item( "ASCIIMenu" ).PerformClick();
			Item( "filteredMenu" ).PerformClick();
			AssertShown( "A\tB\r\n" );

			Item( "filteredMenu" ).PerformClick();
			AssertShown( "\u0002A\tB\u0007\r\n\u007f" );
		}

		[Test]
		public void ASentFileReachesTheDeviceAndSendComesBack() {
			dialogFileName = Path.GetTempFileName();
			File.WriteAllText( dialogFileName, "SET ALARM 1 20\r\nSET ALARM 2 40\r\n" );
			Connect();

			Item( "sendMenu" ).PerformClick();

			WaitFor( () => FromProgram == File.ReadAllText( dialogFileName ) );
			WaitFor( () => Item( "sendMenu" ).Enabled && !Item( "sendMenu" ).Checked );
			Assert.IsFalse( Item( "endTransferMenu" ).Enabled );
		}

		[Test]
		public void ReceivedBytesLandInTheFile() {
			dialogFileName = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".txt" );
			Connect();

			Item( "receiveMenu" ).PerformClick();
			Send( "\u0002GAS 12.5\r\n" );
			WaitFor( () => Find<RichTextBox>( "outputWindow" ).Text.Contains( "GAS" ) );
			Item( "endTransferMenu" ).PerformClick();

			Assert.AreEqual( "\u0002GAS 12.5\r\n", File.ReadAllText( dialogFileName ) );
		}

		[Test]
		public void ADeviceChangeEndsAReceive() {
			dialogFileName = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".txt" );
			Connect();
			Item( "receiveMenu" ).PerformClick();
			Send( "O2 20.9\r\n" );
			WaitFor( () => Find<RichTextBox>( "outputWindow" ).Text.Contains( "O2" ) );

			Item( "sensorMenu" ).PerformClick();

			Assert.IsFalse( Item( "endTransferMenu" ).Enabled );
			Assert.AreEqual( "O2 20.9\r\n", File.ReadAllText( dialogFileName ) );
		}

		[Test]
		public void WithScrollOffTheCaretStaysWhereItWas() {
			RichTextBox output = Find<RichTextBox>( "outputWindow" );
			Connect();

			Item( "scrollMenu" ).PerformClick();
			Send( "CH4 0%\r\n" );
			WaitFor( () => output.TextLength > 0 );

			Assert.AreEqual( 0, output.SelectionStart );
		}

		private string Status {
			get { return ( (StatusStrip) Find<Control>( "statusInfo" ) ).Items["connectedInfo"].Text; }
		}

		private string FromProgram {
			get { lock( fromProgram ) { return Encoding.ASCII.GetString( fromProgram.ToArray() ); } }
		}

		private void ClickPort() {
			Item( "portsMenu" ).PerformClick();
			Item( "portsMenu" ).DropDownItems.Cast<ToolStripItem>().First( i => i.Text == port ).PerformClick();
		}

		private void Connect() {
			Item( "panelMenu" ).PerformClick();
			ClickPort();
		}

		private void Send( string text ) {
			byte[] bytes = Encoding.ASCII.GetBytes( text );
			device.StandardInput.BaseStream.Write( bytes, 0, bytes.Length );
			device.StandardInput.BaseStream.Flush();
		}

		// The device sends the same readout each time; the window is emptied first.
		private void AssertShown( string expected ) {
			RichTextBox output = Find<RichTextBox>( "outputWindow" );
			Item( "clearScreenToolStripMenuItem" ).PerformClick();
			Send( "\u0002A\tB\u0007\r\n\u007f" );
			WaitFor( () => output.Text.Length >= expected.Replace( "\r", "" ).Length );
			Assert.AreEqual( expected, output.Text );
		}

		private void ReadDevice() {
			byte[] buffer = new byte[256];
			int count;
			while( ( count = device.StandardOutput.BaseStream.Read( buffer, 0, buffer.Length ) ) > 0 ) {
				lock( fromProgram ) {
					fromProgram.Write( buffer, 0, count );
				}
			}
		}
	}//End SerialDeviceTests
}
