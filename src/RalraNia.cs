using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32.SafeHandles;
using Quamelor.RalraNia.Utilities;
using System.IO;


namespace Quamelor.RalraNia {
	/// <summary>
	/// Main class for the terminal program.
	/// </summary>
	public class RalraNia : Form {
		#region **** CONSTANTS ****
		private const string		portDisconnect		= "Disconnect";
		private const string		portNotConnected	= "Not Connected";
		#endregion

		#region **** PRIVATE MEMBER VARIABLES ****
		private bool                      flagHelp;
		private SerialDevice				_sp;
		#endregion

		#region **** WINDOWS COMPONENTS ****
		private System.ComponentModel.IContainer components;
		private Utilities.ScrollingRichTextBox	outputWindow;
		private System.Windows.Forms.MenuStrip	mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.StatusStrip statusInfo;
		private System.Windows.Forms.ToolStripMenuItem exitMenu;
		private System.Windows.Forms.ToolStripMenuItem portsMenu;
		private System.Windows.Forms.ToolStripStatusLabel connectedInfo;
		private System.Windows.Forms.ToolStripMenuItem deviceMenu;
		private System.Windows.Forms.ToolStripMenuItem panelMenu;
		private System.Windows.Forms.ToolStripMenuItem sensorMenu;
		private System.Windows.Forms.ToolStripMenuItem nonePortsMenu;
		private System.Windows.Forms.ToolStripMenuItem noneMenu;
		private System.Windows.Forms.ToolStripMenuItem sendMenu;
		private System.Windows.Forms.ToolStripMenuItem receiveMenu;
		private System.Windows.Forms.ToolStripMenuItem transferMenu;
		private System.Windows.Forms.ToolStripMenuItem iRFlamMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem aboutMenu;
		private System.Windows.Forms.ToolStripMenuItem manualMenu;
		private System.Windows.Forms.ToolStripMenuItem endTransferMenu;
		private System.Windows.Forms.ToolStripMenuItem optionsMenu;
		private System.Windows.Forms.ToolStripMenuItem controlsMenu;
		private System.Windows.Forms.ToolStripMenuItem hexMenu;
		private System.Windows.Forms.ToolStripMenuItem filteredMenu;
		private System.Windows.Forms.ToolStripMenuItem ASCIIMenu;
        private System.Windows.Forms.PictureBox BrandingPicture;
        private System.Windows.Forms.ToolStripMenuItem threeOhFiveMenu;
        private System.Windows.Forms.ToolStripMenuItem scrollMenu;
        private System.Windows.Forms.ToolStripMenuItem echoMenu;
        private System.Windows.Forms.ToolStripMenuItem getTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearScreenToolStripMenuItem;
		#endregion

		#region **** PUBLIC METHODS ****
        /// <summary>
        /// Default initializer.
        /// </summary>
        public RalraNia() {
            InitializeComponent();
            SetUpHelpMouseHover();
            SetUpToolTip();
            // 'outputWindow' field must have been initialized in the form designer before calling here
            _sp = new SerialDevice(outputWindow, ReinstateSendMenu);
            _sp.parentForm = this;							// share the parent form for progress updates
            // Start with no device selected. Ports stay disabled until DeviceMenuClick picks a
            // device and so sets a baud rate.
            noneMenu.Checked = true;
            portsMenu.Enabled = false;
            outputWindow.ScrollBars = RichTextBoxScrollBars.Both;
            // one more step is required to show whether there is (or not) a connection 
            connectedInfo.Text = portNotConnected;
            
            // Typed keys go straight to the serial device and are not only edited into the box;
            // see OutputWindowKeyDown.
            outputWindow.KeyDown += OutputWindowKeyDown;

            // The designer starts Scroll checked, so the device must be told the initial state
            // here. ScrollMenuClick only reports later toggles.
            _sp.SetScrollOutputWindow(scrollMenu.Checked);

        }//End public default initializer 
        #endregion
        private void GetTextToolStripMenuItemClick(object sender, EventArgs e)
        {
            Clipboard.SetText(outputWindow.Rtf, TextDataFormat.Rtf);
        }
   
        
		#region **** PRIVATE METHODS ****
		/// <summary>
		/// Help works in two steps: F1 arms flagHelp, then hovering over one of these items opens
		/// its help. Menu items not listed here never show help.
		/// </summary>
		private void SetUpHelpMouseHover()
		{
			
			this.Load += new System.EventHandler(this.MainFormLoad);
			exitMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			aboutMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			manualMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			panelMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			sensorMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			iRFlamMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			noneMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			nonePortsMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			sendMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			receiveMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			filteredMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			ASCIIMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			hexMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
            scrollMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
            echoMenu.MouseHover += new System.EventHandler(this.Menu_MouseHover);
			// Under Mono a drop-down raises MouseHover for its items only while it shows item tool tips.
			foreach( ToolStripMenuItem menu in new ToolStripMenuItem[] { fileMenu, deviceMenu, portsMenu, transferMenu, optionsMenu, controlsMenu, helpMenu } ) {
				menu.DropDown.ShowItemToolTips = true;
			}
		}

		private void SetUpToolTip()
		{
			ToolTip tp = new ToolTip();
			tp.AutoPopDelay = 5000;
			tp.InitialDelay = 1000;
			tp.ReshowDelay = 1000;
			tp.SetToolTip( this.mainMenu, "Press F1 and then hover over a menu item for help on that item" );
		}

		private void SetPortMenuItems()
		{
			//this method populates the 'Ports' List with the available ports from the GetPortNames method
			string [] ports = System.IO.Ports.SerialPort.GetPortNames();

			//loop through the ports and add the available to the list
			foreach( string port in ports ) {
				// The port this program already holds fails the exclusive-open probe, so it is
				// kept explicitly. Otherwise the connected port would vanish from the list and
				// could not be checked.
				if( port == _sp.PortName || IsPortFreeToUse( port ) ) {
					//add all used and free ports
					portsMenu.DropDownItems.Add( port );
				}
			}

			//now add our items for disconnect
			portsMenu.DropDownItems.Add( portDisconnect );

			//set up some settings and the event handler for the menu
			//can only select one device to connect to
			foreach( ToolStripMenuItem item in portsMenu.DropDownItems ) {
				// Every item is new after PortsMenuClick clears the list, so handlers are attached
				// on each rebuild without stacking up.
				item.Click += new EventHandler( this.ComMenuClick );
				item.CheckOnClick = false;
				//check those that you are already connected to 
				if( _sp.IsOpen ) {
					//are we already connected? - check that one
					if( item.Text == _sp.PortName ) {
						item.Checked = true;
					}

					//enable disconnect
					portsMenu.DropDownItems[portsMenu.DropDownItems.Count - 1].Enabled = true;
                    this.transferMenu.Enabled = true;
				} else if( item.Text == portDisconnect ) {
					//not connected, make disconnect the check item and 
					//disable it at the same time
					item.Checked = true;
					item.Enabled = false;
                    this.transferMenu.Enabled = false;
				}
			}
		}

		// This code uses the GetPortNames method to get a list of all available COM ports on the computer. 
		// The CreateFile method is then called on each available port to determine if the port is currently 
		// in use. The CreateFile function is declared in the winapi.cs file.
		private bool IsPortFreeToUse( string portName ) {
			// Returns false both for a port that is not listed and for one that cannot be opened
			// exclusively.
			bool retValue = false;

			//first ensure that the port is present in the port list
			bool portExists = System.IO.Ports.SerialPort.GetPortNames().Any(x => string.Compare(x, portName, StringComparison.OrdinalIgnoreCase) == 0);

			// Names are compared ignoring case, so "com3" matches "COM3".
			if (portExists) {
				//then attempt to acquire control of the port,
				//if not then its in use
				SafeFileHandle handle = WinAPI.CreateFile("\\\\.\\" + portName,
					(WinAPI.GENERIC_READ | WinAPI.GENERIC_WRITE), 0, IntPtr.Zero,
					WinAPI.OPEN_EXISTING, WinAPI.FILE_FLAG_OVERLAPPED, IntPtr.Zero );

				//remember to return the port so that the port objects 
				//port search doesn't have a problem
				retValue = !handle.IsInvalid;
				// The probe handle is closed at once, so that the probe itself never keeps the
				// port busy for SerialDevice.Open.
				if (!handle.IsClosed)
					//remember to close the new file handle as port views are not passed it in
					handle.Close();
			}//end if port exists
			return retValue;
		}//End IsPortFreeToUse 

		// This method is used to test if any of the arrow, HOME, END, 
		// etc keys were press since they need special processing 
		// for console keys
		private string GetCharsFromKeys(Keys keys, bool shift, bool altGr) {
			// ToUnicode writes at most 256 UTF-16 units here. Keys with no character, such as
			// arrows or F-keys, give an empty string.
			StringBuilder buf = new StringBuilder(256);
			// The keyboard state is indexed by virtual-key code. The high bit (0xff) marks a key
			// as down, and all other keys are treated as up.
			byte[] keyboardState = new byte[256];
			if (shift)
				keyboardState[(int)Keys.ShiftKey] = 0xff;
			// AltGr is reported to Windows as Ctrl plus Alt (Keys.Menu) held together.
			if (altGr) {
				keyboardState[(int)Keys.ControlKey] = 0xff;
				keyboardState[(int)Keys.Menu] = 0xff;
			}
			WinAPI.ToUnicode((uint)keys, 0, keyboardState, buf, 256, 0);
			return buf.ToString();
		}

		/// <summary>
		/// Send and Receive both count as in progress. Only None, or an unknown value, counts as
		/// idle.
		/// </summary>
		private bool CheckFileTransferInProgress() {
			bool	bTransferInProgress = false;
			switch(_sp.GetTransferType()) {
				case SerialDevice.FileTransferType.Send:
					bTransferInProgress = true;
					break;
				case SerialDevice.FileTransferType.Receive:
					bTransferInProgress = true;
					break;
				case SerialDevice.FileTransferType.None:
				default:
					break;
			}

			return bTransferInProgress;
		}//End CheckFileTransferInProgress

		/// <summary>
		/// Any type other than Send is ended as a receive, so callers check
		/// CheckFileTransferInProgress first.
		/// </summary>
		private void EndTransfer() {
			SerialDevice.FileTransferType	type = _sp.GetTransferType();

			if (type == SerialDevice.FileTransferType.Send) {
				sendMenu.Enabled = true;
				sendMenu.Checked = false;
				receiveMenu.Enabled = true;

				_sp.StopFileSend();
			}//End if True
			else {
				receiveMenu.Enabled = true;
				receiveMenu.Checked = false;
				sendMenu.Enabled = true;

				_sp.StopFileReceive();
			}//End else

			endTransferMenu.Enabled = false;
		}

		//used for the OperationComplete Delegate to return the SendMenu back to a checked off
		//and active (for Win Forms GDI operations) state - Call happens from a seperate thread
		public void ReinstateSendMenu() {
			sendMenu.Enabled = true;
			sendMenu.Checked = false;
			receiveMenu.Enabled = true;
			endTransferMenu.Enabled = false;
		}

		//new code specifically to handle help text display
		private void ViewHelp( string strHelp ) {
			//open and display the help control
			ControlHelp ch = new ControlHelp( strHelp );
			ch.ShowDialog();
		}

		private void OutputWindowKeyDown(object sender, KeyEventArgs e) {
			string CharPressed = GetCharsFromKeys(e.KeyCode, e.Shift, e.Control && e.Alt);
			// Keys are dropped while a file is being sent, so typed bytes cannot mix into the file
			// data.
			if (_sp.IsOpen && !_sp.IsSendingFile()) {
				_sp.Write(CharPressed);
				// With Display Output unchecked, the key goes only to the device and the box shows
				// only what the device returns. When checked, the key is also typed locally.
				e.SuppressKeyPress = !echoMenu.Checked;
			} else {
				e.SuppressKeyPress = true;
			}
		}

		private void Menu_MouseHover( object sender, EventArgs e ) {
			// Help mode is one-shot: only the first item hovered after F1 shows help, and then the
			// normal cursor returns.
			if( flagHelp ) {
				ViewHelp( ((ToolStripMenuItem)sender).Text );
				flagHelp = false;
				this.Cursor = Cursors.Default;
			}

		}
		#endregion

		#region **** EVENT HANDLERS ****

		private void MainFormLoad( object sender, EventArgs e ) {
			//tell the form to get the key event first, then pass it on to the object with focus if requested
			//the textbox you were typing in
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.MainFormKeyDown );
		}


		private void MainFormKeyDown( object sender, System.Windows.Forms.KeyEventArgs e ) {
			if( e.KeyCode == Keys.F1 ) {
				//show the help cursor and a flag to indicate were in 'help mode' for the next control
				this.Cursor = Cursors.Help;
				flagHelp = true;
			}
		}



		// This code builds the available port selection
		private void PortsMenuClick(object sender, EventArgs e)
		{
			// The list is rebuilt on every open, so ports plugged in or released by other programs
			// show up. This also removes the designer's "None" placeholder.
			portsMenu.DropDownItems.Clear();
			SetPortMenuItems();
		}

		private void ComMenuClick( object sender, EventArgs e ) {
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// While connected, clicking any item in the list, not just Disconnect, closes the
			// port.
			if( !_sp.IsOpen ) {

				//not currently connected, so open the selected port
				_sp.PortName = item.Text;

                //loop through the port selection and set the selected to the one we are connecting to
				foreach( ToolStripMenuItem childItem in portsMenu.DropDownItems ) {
					//only check the one selected
					childItem.Checked = childItem.Text == item.Text;
				}//end for each port 

                // The port is opened with the baud rate set by the last DeviceMenuClick. Transfers
                // are only enabled once the port is open.
                _sp.Open();
                this.transferMenu.Enabled = true;

				//update the connected string position at the status bar
                connectedInfo.Text = "Connected to a " + (_sp._currentDevice == SerialDevice.Device.Panel ? "Panel" : 
                                                            (_sp._currentDevice == SerialDevice.Device.Sensor ? "Sensor" : 
                                                            (_sp._currentDevice == SerialDevice.Device.ThreeOhFive ? " 305/306 sensor" : "Infra-red flammable sensor"))) 
                                                            + " on " + _sp.PortName + " at " + _sp.BaudRate + " baud.";
			}

			else {
				//port already open, so close it to disconnect
				//check we're not in a file transfer before closing the port
				if( CheckFileTransferInProgress() ) {
					EndTransfer();
				}
				//close; clean up; make display changes
				_sp.Close();
				this.transferMenu.Enabled = false;
				connectedInfo.Text = portNotConnected;
                // Marks the clicked item while disconnected. The list is rebuilt from scratch on
                // the next open anyway.
                item.Checked = true;
			}
		}


		// Deal with the device menu being clicked.
		private void DeviceMenuClick(object sender, EventArgs e) 
		{	
		
			// The branding image covers the output window in the same bounds, and it stays hidden
			// after the first device choice.
			BrandingPicture.Visible = false;
			
            // Matches the exact designer Text, including '&' and the baud suffix. Renaming a
            // device menu item sends it to the None branch.
            switch( ( (ToolStripMenuItem) sender ).Text ) 
			{
                case "&Panel [2400]"://Panel Mode[ 2400]
					_sp.BaudRate = 2400;
					// CheckOnClick does not make the items exclusive, so the other device items
					// are unchecked by hand.
					sensorMenu.Checked = false;
					iRFlamMenu.Checked = false;
                    threeOhFiveMenu.Checked = false;
					noneMenu.Checked = false;
					_sp._currentDevice = SerialDevice.Device.Panel;
					portsMenu.Enabled = true;
					break;
				case "&Sensor [4800]":// Sensor Mode [4800]
					_sp.BaudRate = 4800;
					panelMenu.Checked = false;
					iRFlamMenu.Checked = false;
                    threeOhFiveMenu.Checked = false;
					noneMenu.Checked = false;
					_sp._currentDevice = SerialDevice.Device.Sensor;
					portsMenu.Enabled = true;
					break;
                case "&IR [9600]":// IR w/ FLAM CHECK and [9600] NexGen sensors should have a 9600 baud rate 
					_sp.BaudRate = 9600;
					panelMenu.Checked = false;
					sensorMenu.Checked = false;
                    threeOhFiveMenu.Checked = false;
					noneMenu.Checked = false;
					
					_sp._currentDevice = SerialDevice.Device.IRflam;
					portsMenu.Enabled = true;
					break;
                case "&305/306 [1200]"://305 Mode [1200]
					_sp.BaudRate = 1200;
					panelMenu.Checked = false;
					sensorMenu.Checked = false;
					iRFlamMenu.Checked = false;
					noneMenu.Checked = false;
					_sp._currentDevice = SerialDevice.Device.ThreeOhFive;
					portsMenu.Enabled = true;
					break;

				case "&None":
				default:
					_sp._currentDevice = SerialDevice.Device.None;
					panelMenu.Checked = false;
					sensorMenu.Checked = false;
					iRFlamMenu.Checked = false;
                    threeOhFiveMenu.Checked = false;
                    portsMenu.Enabled = false;
					break;

			}//End switch

			// Any device change ends a transfer and disconnects, so the new baud rate only takes
			// effect on the next connect from the Ports menu.
			if( CheckFileTransferInProgress() ) {
				EndTransfer();
			}//End if True
			_sp.Close();
			this.transferMenu.Enabled = false;
			connectedInfo.Text = portNotConnected;
		}


		// This code handles the opening and reading of a .text file
		private void SendMenuClick(object sender, EventArgs e) 
		{
			// Receive is disabled while the dialog is open. Cancelling restores both items in the
			// else branch.
			sendMenu.Checked = true;
			receiveMenu.Enabled = false;

			OpenFileDialog dlgFile = new OpenFileDialog();
			dlgFile.InitialDirectory = @"c:\";
			dlgFile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			dlgFile.FilterIndex = 1;
			dlgFile.RestoreDirectory = true ;

			//display the dialog and if the response is ok then start sending
			if( dlgFile.ShowDialog() == DialogResult.OK ) {
				// Ignores an OK result that carries an empty name.
				if( dlgFile.FileName != "" ) {
					_sp.StartFileSend( dlgFile.FileName );
					sendMenu.Checked = true;
					sendMenu.Enabled = false;
					receiveMenu.Enabled = false;
					endTransferMenu.Enabled = true;
				}//End if != ""
			}//End if dlgFile.ShowDialog
			else {
				//restore the menu options
				sendMenu.Checked = false;
				sendMenu.Enabled = true;
				receiveMenu.Enabled = true;
				endTransferMenu.Enabled = false;
			}//End else 
		}//End SendMenuClick

		private void ReceiveMenuClick(object sender, EventArgs e)
		{
			SaveFileDialog dlgFile = new SaveFileDialog();
			dlgFile.InitialDirectory = @"c:\";
			dlgFile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			dlgFile.FilterIndex = 1;
			dlgFile.CheckPathExists = true;
			dlgFile.CreatePrompt = true;
			dlgFile.OverwritePrompt = true;
			dlgFile.RestoreDirectory = true;

			//display the dialog and if the response is ok then start receiving
			//the user doesn't have to wait for the next 'buffer' for the operation
			//to complete
			if( dlgFile.ShowDialog() == DialogResult.OK ) {
				if( dlgFile.FileName != "" ) {
					//try to clear out the file
					try {
						// The target file is emptied or created before receiving starts, so
						// received data never follows old contents. An IOException shows a message
						// and leaves the menus untouched, with no transfer started.
						if( File.Exists( dlgFile.FileName ) ) {
							//truncate the current file from an exception caused event from
							//the open file methods of the stream writer/reader
							using( FileStream fs = new FileStream( dlgFile.FileName, FileMode.Truncate ) ) {
							}
						} else {
							//create the file - use new to release
							using( FileStream fs = File.Create( dlgFile.FileName ) ) {
							}
						}

						//start
						_sp.StartFileReceive( dlgFile.FileName );
						receiveMenu.Checked = true;
						receiveMenu.Enabled = false;
						sendMenu.Enabled = false;
						endTransferMenu.Enabled = true;

					} catch( IOException ex ) {
						MessageBox.Show( "Unexpected  file problem has occured:\n" + ex.Message );
					}

				}//End if dlgFile <> ""
			}//End if dlgFile.ShowDialog
		}//End ReceiveMenuClick 

		private void EndTransferMenuClick(object sender, EventArgs e)
		{
			// A guard here is needed because EndTransfer would otherwise treat an idle state as a
			// receive.
			if( CheckFileTransferInProgress() ) {
				EndTransfer();
			}
		}

		private void ExitMenuClick(object sender, EventArgs e) {
			// Any running transfer is stopped before the message loop ends.
			if( CheckFileTransferInProgress() ) {
				EndTransfer();
			}
			Application.Exit();
		}

		private void ControlsMenuClick(object sender, EventArgs e) {
			//controls shows filtered and ascii menu items
		}

		private void HexMenuClick(object sender, EventArgs e) {
			_sp.SetShowHex( hexMenu.Checked );
			// Hex display replaces the control-character choices, so that submenu is disabled
			// while Hex is checked.
			controlsMenu.Enabled = !hexMenu.Checked;
		}

		private void FilteredMenuClick(object sender, EventArgs e) {
			// Both flags are pushed on each click, so the device always matches the two check
			// boxes together.
			_sp.SetShowControls( filteredMenu.Checked );
			_sp.SetShowASCIIControls( ASCIIMenu.Checked );
		}

		private void ASCIIMenuClick(object sender, EventArgs e) {
			// Same pair as FilteredMenuClick, in the opposite order.
			_sp.SetShowASCIIControls( ASCIIMenu.Checked );
			_sp.SetShowControls( filteredMenu.Checked );
		}

        private void ScrollMenuClick(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when Click fires, so this is the new state.
            _sp.SetScrollOutputWindow(((ToolStripMenuItem)sender).Checked);
        }

		private void AboutMenuClick(object sender, EventArgs e) {
			About about = new About();
			about.ShowDialog();
		}

		private void ManualMenuClick(object sender, EventArgs e) {
			//Start the manual.pdf
			try {
				// The relative name resolves against the current working directory. Any failure,
				// including no PDF viewer being installed, shows the same message.
				System.Diagnostics.Process.Start( "RalraNia_Manual.pdf" );
			} catch {
				MessageBox.Show( "Cannot locate the manual." );
			}
		}

       

        private void FormClosingHandler( object sender, FormClosingEventArgs e ) {
            if( CheckFileTransferInProgress() ) EndTransfer();
		}

        private void ClearScreenClick(object sender, EventArgs e)
        {
            // Clears only the on-screen text. No serial data or transfer state is touched.
            outputWindow.Text = "";
        }

		#endregion
		#region **** WINDOWS PROCEDURES ****

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}


        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalraNia));
            this.outputWindow = new Quamelor.RalraNia.Utilities.ScrollingRichTextBox();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sensorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.iRFlamMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.threeOhFiveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.noneMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.portsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.nonePortsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.transferMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.receiveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.endTransferMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.controlsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filteredMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ASCIIMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hexMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.echoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clearScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.manualMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.getTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusInfo = new System.Windows.Forms.StatusStrip();
            this.connectedInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.BrandingPicture = new System.Windows.Forms.PictureBox();
            this.mainMenu.SuspendLayout();
            this.statusInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrandingPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // outputWindow
            // 
            this.outputWindow.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputWindow.DetectUrls = false;
            this.outputWindow.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputWindow.Location = new System.Drawing.Point(13, 27);
            this.outputWindow.Name = "outputWindow";
            this.outputWindow.ShortcutsEnabled = false;
            this.outputWindow.Size = new System.Drawing.Size(746, 433);
            this.outputWindow.TabIndex = 0;
            this.outputWindow.Text = "";
            this.outputWindow.WordWrap = false;
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.deviceMenu,
            this.portsMenu,
            this.transferMenu,
            this.optionsMenu,
            this.helpMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.ShowItemToolTips = true;
            this.mainMenu.Size = new System.Drawing.Size(771, 24);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(37, 20);
            this.fileMenu.Text = "&File";
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(92, 22);
            this.exitMenu.Text = "&Exit";
            this.exitMenu.Click += new System.EventHandler(this.ExitMenuClick);
            // 
            // deviceMenu
            // 
            this.deviceMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelMenu,
            this.sensorMenu,
            this.iRFlamMenu,
            this.threeOhFiveMenu,
            this.noneMenu});
            this.deviceMenu.Name = "deviceMenu";
            this.deviceMenu.Size = new System.Drawing.Size(54, 20);
            this.deviceMenu.Text = "&Device";
            // 
            // panelMenu
            // 
            this.panelMenu.CheckOnClick = true;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(150, 22);
            this.panelMenu.Text = "&Panel [2400]";
            this.panelMenu.Click += new System.EventHandler(this.DeviceMenuClick);
            // 
            // sensorMenu
            // 
            this.sensorMenu.CheckOnClick = true;
            this.sensorMenu.Name = "sensorMenu";
            this.sensorMenu.Size = new System.Drawing.Size(150, 22);
            this.sensorMenu.Text = "&Sensor [4800]";
            this.sensorMenu.Click += new System.EventHandler(this.DeviceMenuClick);
            // 
            // iRFlamMenu
            // 
            this.iRFlamMenu.CheckOnClick = true;
            this.iRFlamMenu.Name = "iRFlamMenu";
            this.iRFlamMenu.Size = new System.Drawing.Size(150, 22);
            this.iRFlamMenu.Text = "&IR [9600]";
            this.iRFlamMenu.Click += new System.EventHandler(this.DeviceMenuClick);
            // 
            // threeOhFiveMenu
            // 
            this.threeOhFiveMenu.CheckOnClick = true;
            this.threeOhFiveMenu.Name = "threeOhFiveMenu";
            this.threeOhFiveMenu.Size = new System.Drawing.Size(150, 22);
            this.threeOhFiveMenu.Text = "&305/306 [1200]";
            this.threeOhFiveMenu.Click += new System.EventHandler(this.DeviceMenuClick);
            // 
            // noneMenu
            // 
            this.noneMenu.CheckOnClick = true;
            this.noneMenu.Name = "noneMenu";
            this.noneMenu.Size = new System.Drawing.Size(150, 22);
            this.noneMenu.Text = "&None";
            this.noneMenu.Click += new System.EventHandler(this.DeviceMenuClick);
            // 
            // portsMenu
            // 
            this.portsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nonePortsMenu});
            this.portsMenu.Enabled = false;
            this.portsMenu.Name = "portsMenu";
            this.portsMenu.Size = new System.Drawing.Size(46, 20);
            this.portsMenu.Text = "&Ports";
            this.portsMenu.Click += new System.EventHandler(this.PortsMenuClick);
            // 
            // nonePortsMenu
            // 
            this.nonePortsMenu.Name = "nonePortsMenu";
            this.nonePortsMenu.Size = new System.Drawing.Size(103, 22);
            this.nonePortsMenu.Text = "None";
            // 
            // transferMenu
            // 
            this.transferMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMenu,
            this.receiveMenu,
            this.endTransferMenu});
            this.transferMenu.Enabled = false;
            this.transferMenu.Name = "transferMenu";
            this.transferMenu.Size = new System.Drawing.Size(61, 20);
            this.transferMenu.Text = "&Transfer";
            // 
            // sendMenu
            // 
            this.sendMenu.Name = "sendMenu";
            this.sendMenu.Size = new System.Drawing.Size(139, 22);
            this.sendMenu.Text = "&Send";
            this.sendMenu.Click += new System.EventHandler(this.SendMenuClick);
            // 
            // receiveMenu
            // 
            this.receiveMenu.Name = "receiveMenu";
            this.receiveMenu.Size = new System.Drawing.Size(139, 22);
            this.receiveMenu.Text = "&Receive";
            this.receiveMenu.Click += new System.EventHandler(this.ReceiveMenuClick);
            // 
            // endTransferMenu
            // 
            this.endTransferMenu.Enabled = false;
            this.endTransferMenu.Name = "endTransferMenu";
            this.endTransferMenu.Size = new System.Drawing.Size(139, 22);
            this.endTransferMenu.Text = "&End Transfer";
            this.endTransferMenu.Click += new System.EventHandler(this.EndTransferMenuClick);
            // 
            // optionsMenu
            // 
            this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlsMenu,
            this.hexMenu,
            this.scrollMenu,
            this.echoMenu,
            this.clearScreenToolStripMenuItem});
            this.optionsMenu.Name = "optionsMenu";
            this.optionsMenu.Size = new System.Drawing.Size(61, 20);
            this.optionsMenu.Text = "&Options";
            // 
            // controlsMenu
            // 
            this.controlsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filteredMenu,
            this.ASCIIMenu});
            this.controlsMenu.Name = "controlsMenu";
            this.controlsMenu.Size = new System.Drawing.Size(153, 22);
            this.controlsMenu.Text = "&Controls";
            this.controlsMenu.Click += new System.EventHandler(this.ControlsMenuClick);
            // 
            // filteredMenu
            // 
            this.filteredMenu.CheckOnClick = true;
            this.filteredMenu.Name = "filteredMenu";
            this.filteredMenu.Size = new System.Drawing.Size(113, 22);
            this.filteredMenu.Text = "&Filtered";
            this.filteredMenu.Click += new System.EventHandler(this.FilteredMenuClick);
            // 
            // ASCIIMenu
            // 
            this.ASCIIMenu.CheckOnClick = true;
            this.ASCIIMenu.Name = "ASCIIMenu";
            this.ASCIIMenu.Size = new System.Drawing.Size(113, 22);
            this.ASCIIMenu.Text = "&ASCII";
            this.ASCIIMenu.Click += new System.EventHandler(this.ASCIIMenuClick);
            // 
            // hexMenu
            // 
            this.hexMenu.CheckOnClick = true;
            this.hexMenu.Name = "hexMenu";
            this.hexMenu.Size = new System.Drawing.Size(153, 22);
            this.hexMenu.Text = "&Hex";
            this.hexMenu.Click += new System.EventHandler(this.HexMenuClick);
            // 
            // scrollMenu
            // 
            this.scrollMenu.Checked = true;
            this.scrollMenu.CheckOnClick = true;
            this.scrollMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.scrollMenu.Name = "scrollMenu";
            this.scrollMenu.Size = new System.Drawing.Size(153, 22);
            this.scrollMenu.Text = "&Scroll";
            this.scrollMenu.Click += new System.EventHandler(this.ScrollMenuClick);
            // 
            // echoMenu
            // 
            this.echoMenu.CheckOnClick = true;
            this.echoMenu.Name = "echoMenu";
            this.echoMenu.Size = new System.Drawing.Size(153, 22);
            this.echoMenu.Text = "&Display Output";
            // 
            // clearScreenToolStripMenuItem
            // 
            this.clearScreenToolStripMenuItem.Name = "clearScreenToolStripMenuItem";
            this.clearScreenToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.clearScreenToolStripMenuItem.Text = "&Empty Screen";
            this.clearScreenToolStripMenuItem.Click += new System.EventHandler(this.ClearScreenClick);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenu,
            this.manualMenu,
            this.getTextToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(44, 20);
            this.helpMenu.Text = "&Help";
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(116, 22);
            this.aboutMenu.Text = "&About";
            this.aboutMenu.Click += new System.EventHandler(this.AboutMenuClick);
            // 
            // manualMenu
            // 
            this.manualMenu.Name = "manualMenu";
            this.manualMenu.Size = new System.Drawing.Size(116, 22);
            this.manualMenu.Text = "&Manual";
            this.manualMenu.Click += new System.EventHandler(this.ManualMenuClick);
            // 
            // getTextToolStripMenuItem
            // 
            this.getTextToolStripMenuItem.Name = "getTextToolStripMenuItem";
            this.getTextToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.getTextToolStripMenuItem.Text = "&Get Text";
            this.getTextToolStripMenuItem.Click += new System.EventHandler(this.GetTextToolStripMenuItemClick);
            // 
            // statusInfo
            // 
            this.statusInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectedInfo});
            this.statusInfo.Location = new System.Drawing.Point(0, 478);
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(771, 22);
            this.statusInfo.TabIndex = 2;
            this.statusInfo.Text = "statusInfo";
            // 
            // connectedInfo
            // 
            this.connectedInfo.Name = "connectedInfo";
            this.connectedInfo.Size = new System.Drawing.Size(86, 17);
            this.connectedInfo.Text = "Not connected";
            // 
            // BrandingPicture
            // 
            this.BrandingPicture.BackColor = System.Drawing.Color.White;
            this.BrandingPicture.BackgroundImage = ((System.Drawing.Image) ((resources.GetObject("BrandingPicture.BackgroundImage"))));
            this.BrandingPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BrandingPicture.Location = new System.Drawing.Point(13, 27);
            this.BrandingPicture.Name = "BrandingPicture";
            this.BrandingPicture.Size = new System.Drawing.Size(746, 433);
            this.BrandingPicture.TabIndex = 3;
            this.BrandingPicture.TabStop = false;
            // 
            // RalraNia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 500);
            this.Controls.Add(this.statusInfo);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.BrandingPicture);
            this.Controls.Add(this.outputWindow);
            this.Icon = ((System.Drawing.Icon) ((resources.GetObject("$this.Icon"))));
            this.MainMenuStrip = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(350, 200);
            this.Name = "RalraNia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALVOBEX terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingHandler);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.statusInfo.ResumeLayout(false);
            this.statusInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrandingPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

	}//End RalraNia 
}
