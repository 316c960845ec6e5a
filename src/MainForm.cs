/*
 * Created by SharpDevelop.
 * 
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;

namespace caw_minimonitor
{
	/// <summary>
	/// Simple main window that provides basic information about DalvaVel modules
	/// (caw_minimonitor)
	/// </summary>
	public partial class MainForm : Form
	{
		static readonly string REGPATH_IPM_CAWMINIMON =	@"HKEY_CURRENT_USER\Software\DalvaVel\caw_minimonitor";
		static readonly string REGVALUE_LASTIP =		"LastIP";

		static readonly string 	SEPARATOR = ";";
		
		
		/// <summary>
		/// Adjusts the window styles before the native window is created. Clearing the maximize bit
		/// removes the maximize button, and setting the extended topmost bit keeps the monitor
		/// above other windows.
		/// </summary>
		protected override CreateParams CreateParams {
	        get {
	            CreateParams params_ = base.CreateParams;
	            params_.Style &= ~0x00010000; // WS_MAXIMIZEBOX
	            params_.ExStyle |= 0x00000008; // WS_EX_TOPMOST
	            return params_;
	        }
	    }
				
		
		/// <summary>
		/// Holds one module's status as read from a packet and carries it from HandleModuleElement
		/// to OnUpdate. All text fields start empty, and m_ModuleNr selects the display row: 0 for
		/// the first row, 1 for the second.
		/// </summary>
		class ModuleData {
			public string m_SignalStrength;
			public string m_Operator;
			public string m_RegState;
			public string m_AccessTech;
			public string m_StrIP;
			public string m_DialState;
			public int m_ModuleNr;
			public ModuleData() {
				m_SignalStrength = "";
				m_Operator = "";
				m_RegState = "";
				m_AccessTech = "";
				m_StrIP = "";
				m_DialState = "";
			}
		}




		/// <summary>
		/// wrapper class which encapsulates the tcp socket
		/// </summary>
		class Connection : IDisposable {
		
			/// <summary>
			/// Size in bytes of the single receive buffer. Each read takes at most this many bytes,
			/// so a longer packet arrives over several reads.
			/// </summary>
			static readonly int 	RCV_BUFFSIZE = 2048;
		
		
			Socket m_Socket;
			SocketAsyncEventArgs m_EvtArgs;
	
			bool m_bIsConnected;
			/// <summary>
			/// m_Currentline holds decoded text after the last newline until its end arrives.
			/// m_CurrentPacket collects complete lines until the closing tag line. Both start null,
			/// which string concatenation treats as empty.
			/// </summary>
			string m_Currentline;
			string m_CurrentPacket;
			/// <summary>
			/// Control whose BeginInvoke moves socket callbacks from completion threads onto the UI
			/// thread.
			/// </summary>
			Control m_InvokeHelper;
			string m_PeerAddr;
			MainForm m_Parent;
			Decoder m_Decoder;
		

		
		
		
			/// <summary>
			/// Called by CreateConnection before a replacement connection is built; it closes and
			/// releases the socket.
			/// </summary>
			public void Dispose() {
				m_Socket.Close();
				m_Socket.Dispose();
			}
		
			/// <summary>
			/// Creates an unconnected IPv4 stream socket. One event args object is reused, first
			/// for the connect and then for every receive.
			/// </summary>
			public Connection(Control InvokeHelper, MainForm Parent) {
				m_Parent = Parent;
				m_InvokeHelper = InvokeHelper;
				m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream,
				                      ProtocolType.IP);
				m_EvtArgs = new SocketAsyncEventArgs();
				// A fresh stateful UTF-8 decoder is made for each connection, so a partly received
				// character from one socket never joins bytes from another.
				m_Decoder = Encoding.UTF8.GetDecoder();
				m_bIsConnected = false;				                     
				
			}




			/// <summary>
			/// May be called from any thread. Off the UI thread it re-posts itself through
			/// BeginInvoke; on the UI thread it appends to the form's log directly.
			/// </summary>
			public void Log(string Msg) {
				if (m_InvokeHelper.InvokeRequired) {
					Connection.LogDelegate d = new Connection.LogDelegate(this.Log);
					m_InvokeHelper.BeginInvoke(d, new object[] { String.Copy(Msg) } );
				}
				else {
					m_Parent.Log(Msg);
				}
			}



			public bool IsConnected() {
				return m_bIsConnected;
			}



			public string GetPeerAddress() {
				if (m_bIsConnected) {
					return m_PeerAddr;
				}
				return "0.0.0.0";
			}

			/// <summary>
			/// Starts the connect. Completion comes either through the Completed event on a pool
			/// thread or, when ConnectAsync returns false because it finished at once, through the
			/// direct call below on the caller's thread.
			/// </summary>
			public void Connect(IPAddress RemoteAddress, int port) {
				m_EvtArgs.Completed += OnSocketEvent;
				m_EvtArgs.RemoteEndPoint = new IPEndPoint(RemoteAddress, port);				
				if (!m_Socket.ConnectAsync(m_EvtArgs)) {
					OnConnect(m_EvtArgs);
				}
			
			}
			
			
			/// <summary>
			/// Runs on whichever thread finished the connect. Success and failure are both reported
			/// to the UI thread with BeginInvoke, and only success starts receiving.
			/// </summary>
			public void OnConnect(SocketAsyncEventArgs e) {
				if (e.SocketError == SocketError.Success) {
					// Read here because RemoteEndPoint is only meaningful once the socket is
					// connected.
					m_PeerAddr = m_Socket.RemoteEndPoint.ToString();
					Connection.ConnectSucceededDelegate d =	new Connection.ConnectSucceededDelegate(OnConnectSucceeded);
					m_InvokeHelper.BeginInvoke(d);
					
					// The receive buffer is attached once, on the first successful connect, and
					// the receive loop then starts. Like ConnectAsync, ReceiveAsync returns false
					// when it finished synchronously, and the result is then handled here.
					e.SetBuffer(new Byte[RCV_BUFFSIZE], 0, RCV_BUFFSIZE);
					if (!m_Socket.ReceiveAsync(e)) {
						OnReceive(e);
					}
				}		
				else {
					Connection.ConnectFailedDelegate d = new Connection.ConnectFailedDelegate(OnConnectFailed);
					m_InvokeHelper.BeginInvoke(d);
				}
			}

			/// <summary>
			/// Signatures used to marshal socket callbacks onto the UI thread through
			/// m_InvokeHelper.
			/// </summary>
			delegate void ConnectFailedDelegate();
			delegate void ConnectSucceededDelegate();
			delegate void LogDelegate(string Msg);
			delegate void PacketReceivedDelegate(string Packet);
			delegate void SocketErrorDelegate();

		
			/// <summary>
			/// Turns the byte stream into lines and the lines into packets. For example, if a read
			/// yields "a\nb", then "a\n" is added to the packet and "b" waits in m_Currentline for
			/// the next read.
			/// </summary>
			void OnReceive(SocketAsyncEventArgs e) {
				Log("OnReceive");
				// A receive of 0 bytes means the peer closed the connection; it ends like an error.
				if (e.SocketError == SocketError.Success && e.BytesTransferred > 0) {
					// The decoder keeps a character whose bytes are split across reads until its
					// last byte arrives.
					char[] Chars = new char[m_Decoder.GetCharCount(e.Buffer, 0, e.BytesTransferred)];
					m_Decoder.GetChars(e.Buffer, 0, e.BytesTransferred, Chars, 0);
					m_Currentline += new String(Chars);
					
					
					// Each loop pass moves one newline-terminated line, newline included, from
					// m_Currentline into m_CurrentPacket.
					int CrPos = m_Currentline.IndexOf("\n");
					while (CrPos != -1) {
						String Line = m_Currentline.Substring(0, CrPos + 1);
						m_CurrentPacket = m_CurrentPacket + Line;
						// A packet ends only at a line exactly equal to the closing tag plus "\n",
						// with no leading spaces and no "\r". The packet text, closing line
						// included, goes to the UI thread, and the accumulator restarts empty.
						if (Line == "</cawpacket>\n") {							
							
							Connection.PacketReceivedDelegate d =
								new Connection.PacketReceivedDelegate(
								OnPacketComplete);
							m_InvokeHelper.BeginInvoke(d,  new object[] { String.Copy(m_CurrentPacket) } );
							m_CurrentPacket = "";	
						}
						m_Currentline = m_Currentline.Remove(0, CrPos + 1);
						CrPos = m_Currentline.IndexOf("\n");
					} 
				// Resets offset and count to cover the whole buffer before the next read. The same
				// array is reused.
				e.SetBuffer(0, RCV_BUFFSIZE);
				if (!m_Socket.ReceiveAsync(e)) {
					OnReceive(e);
				}
				}
				else {
					// On an error or a closed peer no further receive is issued, so this
					// connection stops reading for good.
					Connection.SocketErrorDelegate d =
						new Connection.SocketErrorDelegate(OnSocketError);
					m_InvokeHelper.BeginInvoke(d);
				}
			}
			
			/// <summary>
			/// Runs on the UI thread, so the connected flag and the form are only changed there.
			/// </summary>
			void OnConnectSucceeded() {
				m_bIsConnected = true;
				Log("ConnectSucceeded");
				m_Parent.OnConnectionSucceeded(this);
			}
			
			/// <summary>
			/// A failed connect takes the same error path as a broken connection, so the form shows
			/// the same status for both.
			/// </summary>
			void OnConnectFailed() {
				m_bIsConnected = false;
				Log("ConnectFailed");
				OnSocketError();
			}
			
			void OnSocketError() {
				Log("SocketError");
				m_Parent.OnConnectionError(this);
			}
			
			void OnPacketComplete(string StrPacket) {
				m_Parent.ParseDoc(StrPacket);
			}

			/// <summary>
			/// Completed handler, raised on a pool thread. Only connect and receive are ever
			/// started, so the other operations need no work.
			/// </summary>
			void OnSocketEvent(object sender, SocketAsyncEventArgs e) {
				switch (e.LastOperation) {
					case SocketAsyncOperation.Connect:
						OnConnect(e);
						break;
					case SocketAsyncOperation.Receive:
						OnReceive(e);
						break;
					case SocketAsyncOperation.Disconnect:
						break;
					case SocketAsyncOperation.Send:
						break;
				}	
			}
		
		}
	

		Connection m_Connection;
		/// <summary>
		/// Hidden button that is never added to the form. CreateControl in the constructor gives it
		/// a window handle on the UI thread, which its BeginInvoke needs.
		/// </summary>
		Button m_InvokeHelper; 
		
		/// <summary>
		/// Null while no CSV log file is chosen; OnUpdate writes a row only when it is set.
		/// </summary>
		StreamWriter m_LogStreamWriter;
		


		public MainForm() {
			InitializeComponent();
			m_InvokeHelper = new Button();
			m_InvokeHelper.CreateControl();
			m_InvokeHelper.Hide();
		
			Label_Statusbar.Text="not connected";
			Groupbox_main.Text="";
			// Fills the box with the last saved address. If nothing is stored, the box starts
			// empty.
			Txtbox_ipaddr.Text = (string) Registry.GetValue(REGPATH_IPM_CAWMINIMON, REGVALUE_LASTIP, "");
			Progbar_mod1.Text="123";
		}
		
		
		/// <summary>
		/// Selecting the newest item scrolls the list to it, and clearing the selection right after
		/// leaves no row highlighted.
		/// </summary>
		public void Log(string Msg) {
			lbox.Items.Add(Msg);
			lbox.SelectedIndex = lbox.Items.Count-1;
			lbox.SelectedIndex = -1;
		}
		
		/// <summary>
		/// Create socket and connect it to the host 
		/// </summary>
		void CreateConnection() {
		

			// A previous connection's socket is closed before a new one replaces it. A pending
			// receive on the old socket then completes with an error, which OnConnectionError
			// ignores, since that connection is no longer m_Connection.
			if (m_Connection != null) {
				m_Connection.Dispose();
			}
			
			// Every connect builds a new Connection with a fresh socket, buffers and decoder.
			m_Connection = new Connection(m_InvokeHelper, this);
			try {
				// Text that is not an address makes Parse throw FormatException. The status text
				// then stays unchanged and only the log records the message.
				IPAddress RemoteIp = IPAddress.Parse(Txtbox_ipaddr.Text);
				Label_Statusbar.Text = "connecting";
				// The port is fixed in code and cannot be chosen in the form.
				m_Connection.Connect(RemoteIp, 46000);
			} 
			catch (System.FormatException e) {
				Log("Caught formatexception:" + e.ToString());
			}
		}
				
		
		void OnConnectionError(Connection Conn) {
			// The check compares object identity, so only the current connection can change the
			// status text.
			if (Conn == m_Connection) {
				Label_Statusbar.Text = "connection failed";
			}
		}
		
		
		void OnConnectionSucceeded(Connection Conn) {
			//All preconditions are met to store the ip to the registry which
			//are: a successful parsing of the textbox-content and a successful
			//TCP-connection. 
			try {
			// The address is stored only here, after a successful connect, so the next start
			// proposes an address that worked.
			Registry.SetValue(REGPATH_IPM_CAWMINIMON, REGVALUE_LASTIP, Txtbox_ipaddr.Text);
			} 
			catch (System.Security.SecurityException) {
				MessageBox.Show("The ip-address has not been stored to the registry", "Insufficient permissions");
			}
			catch (IOException) {
				MessageBox.Show("The ip-address has not been stored to the registry", "General error");
			}
			Label_Statusbar.Text = "connected to " + Conn.GetPeerAddress();
		}
		
		
		/// <summary>
		/// Shows one module's values in its row, then appends a CSV row if a log file is open.
		/// Module numbers other than 0 and 1 update no row but are still written to the log.
		/// </summary>
		void OnUpdate(ModuleData ModData) {
			int SignalStrength=0, SignalStrength2=0;

			try {
			
			if (ModData.m_ModuleNr==0) {
				// Text that is not a number makes int.Parse throw FormatException or
				// OverflowException, both caught below. The remaining row updates are skipped, but
				// the CSV row is still written.
				SignalStrength = int.Parse(ModData.m_SignalStrength);
				// 99 is shown as an empty bar, because the bar's range set in the designer is 0 to
				// 31.
				if (SignalStrength==99)//no signal-quality available for the current network-registration}
					SignalStrength = 0;

				// A value outside 0 to 31 makes the Value setter throw
				// ArgumentOutOfRangeException. That exception is not caught here and reaches the
				// catch in ParseDoc.
				Progbar_mod1.Value = SignalStrength;
				// The bar colour shows the access technology: yellow for GPRS, yellow-green for
				// UMTS, light blue for anything else.
				if (ModData.m_AccessTech == "GPRS") {
					Progbar_mod1.ForeColor = Color.Yellow;
				} else if (ModData.m_AccessTech == "UMTS") {
					Progbar_mod1.ForeColor = Color.YellowGreen;
				} else {
					Progbar_mod1.ForeColor = Color.LightBlue;
				}
			
				Label_op_mod1.Text = ModData.m_Operator + " (" + ModData.m_RegState + ")";
			
				Label_dialstate_mod1.Text = ModData.m_DialState;
				Label_ip_mod1.Text = ModData.m_StrIP;
				// The raw text is parsed again so that 99 reads as unknown rather than as the
				// mapped 0.
				if (int.Parse(ModData.m_SignalStrength)!=99) {
					// Values map linearly to -113 + 2·n dBm, with 0 and 31 shown as open-ended
					// limits. For example, 20 gives -113 + 40 = -73 dBm, and 31 gives ">-51".
					Label_sq_mod1.Text = "Signal: " + String.Format("{0}",
						SignalStrength==31 ? ">-51" :
						SignalStrength==0 ? "<-113"
						: (-113+2*SignalStrength).ToString() ) + " dBm";
				
				} else {
					Label_sq_mod1.Text =  "Signal: unknown";
				}
			}
			else if (ModData.m_ModuleNr == 1) {
				// Same steps as for the first module, applied to the second row's controls.
				SignalStrength2 = int.Parse(ModData.m_SignalStrength);
				if (SignalStrength2==99) //no signal-quality available for the current network-registration}
					SignalStrength2 = 0;

				Progbar_mod2.Value = SignalStrength2;
				if (ModData.m_AccessTech == "GPRS") {
					Progbar_mod2.ForeColor = Color.Yellow;
				} else if (ModData.m_AccessTech == "UMTS") {
					Progbar_mod2.ForeColor = Color.YellowGreen;
				} else {
					Progbar_mod2.ForeColor = Color.LightBlue;
				}
			
				Label_op_mod2.Text = ModData.m_Operator + " (" + ModData.m_RegState + ")";
			
				Label_dialstate_mod2.Text = ModData.m_DialState;
				Label_ip_mod2.Text = ModData.m_StrIP;
				if (int.Parse(ModData.m_SignalStrength)!=99) {
					Label_sq_mod2.Text = "Signal: " + String.Format("{0}",
						SignalStrength2==31 ? ">-51" :
						SignalStrength2==0 ? "<-113"
						: (-113+2*SignalStrength2).ToString() ) + " dBm";
				
				} else {
					Label_sq_mod2.Text =  "Signal: unknown";
				}
			
			}
			
			} 
			catch (System.FormatException e) {
				Log( "caught FormatException while updating: " + e.ToString());
			}
			catch (System.OverflowException e) {
				Log( "caught OverflowException while updating: " + e.ToString());
			}
			
			DateTime Dt;
			if (m_LogStreamWriter != null) {
				// The timestamp uses local time and is built field by field, zero-padded, as
				// year-month-day hour:minute:second.
				Dt = DateTime.Now;
				
				try {
					m_LogStreamWriter.WriteLine(
					Dt.Year.ToString("D4") + "-" +
					Dt.Month.ToString("D2") + "-" +
					Dt.Day.ToString("D2") + " " +
					Dt.Hour.ToString("D2") + ":" +
					Dt.Minute.ToString("D2") + ":" +
					Dt.Second.ToString("D2") +
					SEPARATOR +
					ModData.m_ModuleNr +
					SEPARATOR +
					ModData.m_SignalStrength +
					SEPARATOR +
					ModData.m_Operator +
					SEPARATOR +
					ModData.m_DialState +
					SEPARATOR +
					ModData.m_StrIP +
					SEPARATOR +
					ModData.m_AccessTech
				);
				// Flushed after every row so each line reaches the file even if the program ends
				// without closing the writer.
				m_LogStreamWriter.Flush();	
				} 
				catch (Exception e) {
					// Write failures of these three kinds are dropped so the display keeps
					// updating; any other exception propagates.
					if (     e is IOException
						  || e is System.ObjectDisposedException
				          || e is System.Text.EncoderFallbackException) 
					{
					  	//do nothing
				  	}
					else {
						throw e;
					}
					
				}
			}
		} 

		
		
		
		/// <summary>
		/// Copies the text of six child elements into ModuleData, logs them and passes the data to
		/// OnUpdate. A missing child makes Element return null, and reading Value then throws;
		/// ParseDoc catches that exception.
		/// </summary>
		void HandleModuleElement(int ModuleNr, XElement ModElt) {
			
			Log(string.Format("Handling Module-Entry with module-number {0}",ModuleNr));
			ModuleData ModData = new ModuleData();
			ModData.m_SignalStrength = ModElt.Element("signalstrength").Value;
			ModData.m_Operator = ModElt.Element("network-operator-name").Value;
			ModData.m_RegState = ModElt.Element("network-registration-state").Value;
			ModData.m_AccessTech = ModElt.Element("wan-connecttype").Value;
			ModData.m_StrIP = ModElt.Element("IP").Value;
			ModData.m_DialState = ModElt.Element("dialstatus").Value;
			ModData.m_ModuleNr = ModuleNr;
			
			Log(string.Format("Operator           = {0}", ModData.m_Operator));
			Log(string.Format("Registration state = {0}", ModData.m_RegState));
			Log(string.Format("Signal strength    = {0}", ModData.m_SignalStrength));
			Log(string.Format("Access technology  = {0}", ModData.m_AccessTech));
			Log(string.Format("Dialstate          = {0}", ModData.m_DialState));
			Log(string.Format("IP                 = {0}", ModData.m_StrIP));
			OnUpdate(ModData);
		}
		
		
		
		
		
		/// <summary>
		/// Parses one complete packet as XML and processes its module elements in document order.
		/// Any exception, including one from the display updates, shows a message box and skips the
		/// rest of that packet.
		/// </summary>
		void ParseDoc(string StrBlock)  {

			try {
				XmlReader XmlRead = XmlReader.Create(new StringReader(StrBlock));
				XDocument XmlDoc = XDocument.Load(XmlRead);
			
				XElement XmlNrModules = XmlDoc.Root.Element("nr-modules");
				// The count is only parsed and logged; the loop below goes by the module elements
				// actually present.
				int NumModules = int.Parse(XmlNrModules.Value);
				Log(string.Format("Nr modules = {0}", NumModules));
			
				var ModuleEntries = XmlDoc.Root.Elements("module");
				int ModuleEltNr;
				IEnumerable<XAttribute> Attribs;
			

				foreach (XElement ModuleElt in ModuleEntries) {
					Attribs = ModuleElt.Attributes();
					// The module number comes from the element's first attribute, whatever its
					// name. An element without attributes throws IndexOutOfRangeException here.
					ModuleEltNr = int.Parse(Attribs.ToArray()[0].Value);
					HandleModuleElement(ModuleEltNr, ModuleElt);
				}
			
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString(), "Exception while parsing");
			}

		}




		/// <summary>
		/// Callback for the connect button. Check the validity of the entered ip
		/// and create a new tcp-connection
		/// </summary>
		void Btn_ConnectClick(object sender, EventArgs e)
		{
			CreateConnection();
		}
		
		/// <summary>
		/// Callback for the Select Logfile button. Open a save dialog an init
		/// the stream writer which is responsible for subsequent writess.
		/// Existing streams which are active will be closed.
		/// </summary>
		void Button3Click(object sender, EventArgs e)
		{
			SaveFileDialog SaveDlg = new SaveFileDialog();
			SaveDlg.Filter = "csv files (*.csv)|*.csv";

			if (SaveDlg.ShowDialog() == DialogResult.OK) {
				DateTime Dt = DateTime.Now;
				
				// Prefixes the chosen file name with the current time and keeps the chosen folder.
				// "log.csv" becomes "yyyy-MM-dd_HH-mm-ss_log.csv" filled with the current date and
				// time, so each selection creates a new file.
				SaveDlg.FileName = Path.GetDirectoryName(SaveDlg.FileName) + "\\" +
				Dt.Year.ToString("D4") + "-" +
				Dt.Month.ToString("D2") + "-" +
				Dt.Day.ToString("D2") + "_" +
				Dt.Hour.ToString("D2") + "-" +
				Dt.Minute.ToString("D2") + "-" +
				Dt.Second.ToString("D2") + "_" +
				Path.GetFileName(SaveDlg.FileName);
				
				// OpenFile creates the file named by FileName, which is the renamed path set
				// above.
				Stream FileStream = SaveDlg.OpenFile();
				if (FileStream != null) {
					// The old writer is closed only once a new stream is open, so a cancelled
					// dialog keeps the current log running.
					if (m_LogStreamWriter != null) {
						//close existing stream without throwing an exception
						try {
							m_LogStreamWriter.Flush();
							m_LogStreamWriter.Close();
							m_LogStreamWriter.Dispose();
						}
						catch (Exception ex) {
							if (     ex is IOException
						 		  || ex is System.ObjectDisposedException
				          		  || ex is System.Text.EncoderFallbackException) 
							{
								//do nothing
							}
							else{
								throw ex;
							}
						}
					}
					try {
						// The header names follow the same column order as the fields OnUpdate
						// writes.
						m_LogStreamWriter = new StreamWriter(FileStream);
						m_LogStreamWriter.WriteLine(	"Date" +
						                            	SEPARATOR +
						                            	"Module number" +
						                            	SEPARATOR +
						                				"Signal quality" +
						                				SEPARATOR +
						                				"Operator" +
						                				SEPARATOR +
						                				"State" +
						                				SEPARATOR +
						                				"IP-address" +
						                				SEPARATOR +
						                				"Access technology"
						           		);
						
					}
					catch (Exception ex) {
						// Logging is turned off until another file is successfully chosen.
						if (ex is ArgumentException) {
							MessageBox.Show("Unable to write to file", "IO-Error");
							//set streamwriter so null to ignore logging
							m_LogStreamWriter = null;
						}
						else if (   ex is System.ObjectDisposedException
						         || ex is System.IO.IOException)
						{
							MessageBox.Show("Unable to write header-data to file", "IO-Exception");
							//avoid writing to a possibly closed stream this time
							//and try next time the user hits the button
							m_LogStreamWriter.Dispose();
							m_LogStreamWriter = null;
						}
						else {
							//unknown exception, rethrow
							throw ex;
						}					
					}
				}
			}
		}
	}
}
