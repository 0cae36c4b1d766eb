using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Quamelor.RalraNia.Utilities;

namespace Quamelor.RalraNia {
	/// <summary>
	/// Called on the UI thread when a file send ends by itself.
	/// </summary>
	public delegate void OperationComplete();

	/// <summary>
	/// The serial line to the panel or sensor: connecting, typing, the display options and file
	/// transfers.
	/// </summary>
	public class SerialDevice {
		#region **** TYPES ****
		public enum Device { Panel, Sensor, IRflam, ThreeOhFive, None }
		public enum FileTransferType { Send, Receive, None }
		#endregion

		#region **** CONSTANTS ****
		// The ASCII names of the control bytes 0x00 to 0x1F.
		private static readonly string[]	controlNames	= {
			"NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
			"DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US" };
		// How long a read waits before the reading thread checks whether it should stop.
		private const int					readTimeout		= 100;
		#endregion

		#region **** PUBLIC MEMBER VARIABLES ****
		public Form							parentForm;			// window updates are invoked through it
		public Device						_currentDevice	= Device.None;
		#endregion

		#region **** PRIVATE MEMBER VARIABLES ****
		private readonly SerialPort				port		= new SerialPort();
		private readonly ScrollingRichTextBox	outputWindow;
		private readonly OperationComplete		operationComplete;
		private Thread							readThread;
		private volatile bool					reading;
		private volatile FileTransferType		transferType	= FileTransferType.None;
		private FileStream						receiveFile;
		private volatile bool					showHex;
		private volatile bool					showControls;
		private volatile bool					showASCIIControls;
		private volatile bool					scrollOutputWindow;
		#endregion

		#region **** PUBLIC METHODS ****
		/// <summary>
		/// What arrives is shown in outputWindow; operationComplete runs when a file send ends.
		/// </summary>
		public SerialDevice( ScrollingRichTextBox outputWindow, OperationComplete operationComplete ) {
			this.outputWindow = outputWindow;
			this.operationComplete = operationComplete;
			port.DataBits = 8;
			port.Parity = Parity.None;
			port.StopBits = StopBits.One;
			port.ReadTimeout = readTimeout;
		}//End public initializer

		public string PortName {
			get { return port.PortName; }
			set { port.PortName = value; }
		}

		public int BaudRate {
			get { return port.BaudRate; }
			set { port.BaudRate = value; }
		}

		public bool IsOpen {
			get { return port.IsOpen; }
		}

		/// <summary>
		/// Opens PortName at BaudRate and starts reading what the device sends.
		/// </summary>
		public void Open() {
			port.Open();
			reading = true;
			readThread = new Thread( ReadPort );
			readThread.IsBackground = true;
			readThread.Start();
		}//End Open

		/// <summary>
		/// Stops reading and closes the port. A file transfer is left as it is.
		/// </summary>
		public void Close() {
			if( !port.IsOpen ) {
				return;
			}
			reading = false;
			readThread.Join();
			port.Close();
		}//End Close

		public void Write( string text ) {
			port.Write( text );
		}

		public FileTransferType GetTransferType() {
			return transferType;
		}

		public bool IsSendingFile() {
			return transferType == FileTransferType.Send;
		}

		/// <summary>
		/// Writes the file's bytes to the port on a separate thread.
		/// </summary>
		public void StartFileSend( string path ) {
			byte[]	data = File.ReadAllBytes( path );
			Thread	sendThread = new Thread( () => SendFile( data ) );

			transferType = FileTransferType.Send;
			sendThread.IsBackground = true;
			sendThread.Start();
		}//End StartFileSend

		public void StopFileSend() {
			transferType = FileTransferType.None;
		}

		/// <summary>
		/// From now on every byte received is also appended to the file.
		/// </summary>
		public void StartFileReceive( string path ) {
			lock( port ) {
				receiveFile = new FileStream( path, FileMode.Append, FileAccess.Write );
				transferType = FileTransferType.Receive;
			}
		}//End StartFileReceive

		public void StopFileReceive() {
			lock( port ) {
				transferType = FileTransferType.None;
				receiveFile.Close();
				receiveFile = null;
			}
		}//End StopFileReceive

		public void SetShowHex( bool show ) {
			showHex = show;
		}

		public void SetShowControls( bool show ) {
			showControls = show;
		}

		public void SetShowASCIIControls( bool show ) {
			showASCIIControls = show;
		}

		public void SetScrollOutputWindow( bool scroll ) {
			scrollOutputWindow = scroll;
		}
		#endregion

		#region **** PRIVATE METHODS ****
		// The reading thread: runs from Open until Close.
		private void ReadPort() {
			byte[]	buffer = new byte[1024];

			while( reading ) {
				int count;
				try {
					count = port.Read( buffer, 0, buffer.Length );
				} catch( TimeoutException ) {
					continue;
				}
				lock( port ) {
					if( receiveFile != null ) {
						receiveFile.Write( buffer, 0, count );
						receiveFile.Flush();
					}
				}
				string text = FormatReceived( buffer, count );
				parentForm.BeginInvoke( (MethodInvoker) delegate { ShowReceived( text ); } );
			}//End while
		}//End ReadPort

		// Hex first, then ASCII names, then Filtered, else the text as received.
		private string FormatReceived( byte[] buffer, int count ) {
			StringBuilder	text = new StringBuilder();

			for( int i = 0; i < count; i++ ) {
				byte	b = buffer[i];
				bool	control = b < 0x20 || b == 0x7F;

				if( showHex ) {
					text.Append( b.ToString( "X2" ) ).Append( ' ' );
				} else if( showASCIIControls && control ) {
					text.Append( '<' ).Append( b == 0x7F ? "DEL" : controlNames[b] ).Append( '>' );
					if( b == '\n' ) {
						text.Append( '\n' );
					}
				} else if( !showControls || !control || b == '\r' || b == '\n' || b == '\t' ) {
					text.Append( (char) b );
				}
			}//End for
			return text.ToString();
		}//End FormatReceived

		// On the UI thread: appends to the output window, which scrolls only when Scroll is on.
		private void ShowReceived( string text ) {
			int	selectionStart = outputWindow.SelectionStart;
			int	selectionLength = outputWindow.SelectionLength;

			outputWindow.AppendText( text );
			if( scrollOutputWindow ) {
				outputWindow.ScrollToBottom();
			} else {
				outputWindow.Select( selectionStart, selectionLength );
			}
		}//End ShowReceived

		// The sending thread: ends when all is written, the send is stopped, or the port closes.
		private void SendFile( byte[] data ) {
			const int	chunk = 64;

			try {
				for( int i = 0; i < data.Length && transferType == FileTransferType.Send; i += chunk ) {
					port.Write( data, i, Math.Min( chunk, data.Length - i ) );
				}
			} catch( InvalidOperationException ) {
				// the port was closed under the send
			} catch( IOException ) {
			}
			if( transferType == FileTransferType.Send ) {
				transferType = FileTransferType.None;
				parentForm.BeginInvoke( operationComplete );
			}
		}//End SendFile
		#endregion
	}//End SerialDevice
}
