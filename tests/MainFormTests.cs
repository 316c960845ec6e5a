/*
 * Created by SharpDevelop.
 * 
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace caw_minimonitor.Tests
{
	/// <summary>
	/// Drives MainForm as Program starts it; the device is the test's own
	/// listener on 127.0.0.1:46000
	/// </summary>
	[TestFixture]
	public class MainFormTests
	{
		/// <summary>
		/// Registry key where the form is expected to keep the last connected address as the value
		/// LastIP; the tests read and write it directly in the current user's hive.
		/// </summary>
		static readonly string REGPATH_IPM_CAWMINIMON =	@"HKEY_CURRENT_USER\Software\DalvaVel\caw_minimonitor";
		static readonly string CONNECTED = "connected to 127.0.0.1:46000";

		/// <summary>
		/// A new form is created for each test in ShowForm and closed in CloseForm.
		/// </summary>
		MainForm m_Form;
		/// <summary>
		/// Stays null in tests that never connect, so TearDown only stops a listener that was
		/// started.
		/// </summary>
		TcpListener m_Device;
		
		[SetUp]
		public void ShowForm() {
			m_Form = new MainForm();
			m_Form.Show();
		}
		
		[TearDown]
		public void CloseForm() {
			// The listener is stopped before the form closes so that the next test can bind port
			// 46000 again.
			if (m_Device != null) {
				m_Device.Stop();
				m_Device = null;
			}
			m_Form.Close();
		}
		
		/// <summary>
		/// Searches all nested controls; if no control has the name, indexing the empty result
		/// throws and the test fails at the lookup.
		/// </summary>
		T Find<T>(string Name) where T : Control {
			return (T) m_Form.Controls.Find(Name, true)[0];
		}
		
		string Status() {
			return Find<Label>("Label_Statusbar").Text;
		}
		
		/// <summary>
		/// Handles the socket callbacks posted to the UI thread until Done holds, five seconds at most
		/// </summary>
		static bool PumpUntil(Func<bool> Done) {
			// Each wait is bounded to five seconds; Done is checked once more after the loop, so a
			// condition that turns true on the last pass still counts.
			DateTime End = DateTime.Now.AddSeconds(5);
			while (!Done() && DateTime.Now < End) {
				// The test runs on the form's own thread, so the form only handles its queued
				// messages while DoEvents runs here.
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return Done();
		}
		
		void ClickConnect(string Address) {
			Find<TextBox>("Txtbox_ipaddr").Text = Address;
			Find<Button>("Btn_Connect").PerformClick();
		}
		
		NetworkStream ConnectToDevice() {
			m_Device = new TcpListener(IPAddress.Loopback, 46000);
			// ReuseAddress lets the port be bound right after the previous test's listener was
			// stopped.
			m_Device.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			m_Device.Start();
			ClickConnect("127.0.0.1");
			// Blocks until the form's connect reaches the listener; NoDelay makes each 40-byte
			// piece from SendPacket go out on its own instead of being merged.
			TcpClient Client = m_Device.AcceptTcpClient();
			Client.NoDelay = true;
			// The status is passed as the message, so a failure shows the text the form actually
			// reached.
			Assert.IsTrue(PumpUntil(() => Status() == CONNECTED), Status());
			return Client.GetStream();
		}
		
		static string Module(int Nr, int Signal, string Tech) {
			// Nr sets the operator name and address, e.g. Module(1, 99, "GPRS") gives Op1 and
			// 192.0.2.1.
			return "<module nr=\"" + Nr + "\">\n<signalstrength>" + Signal + "</signalstrength>\n" +
				"<network-operator-name>Op" + Nr + "</network-operator-name>\n" +
				"<network-registration-state>home</network-registration-state>\n" +
				"<wan-connecttype>" + Tech + "</wan-connecttype>\n<IP>192.0.2." + Nr + "</IP>\n" +
				"<dialstatus>online</dialstatus>\n</module>\n";
		}
		
		/// <summary>
		/// Sends a packet in pieces of 40 bytes that cut its lines across reads
		/// </summary>
		static void SendPacket(NetworkStream Device, string Modules) {
			// nr-modules stays 2 even when only one module is sent, as in the second packet of
			// PacketFillsModuleRows.
			byte[] Bytes = Encoding.UTF8.GetBytes("<cawpacket>\n<nr-modules>2</nr-modules>\n" + Modules + "</cawpacket>\n");
			for (int Pos = 0; Pos < Bytes.Length; Pos += 40) {
				// Math.Min shortens the last piece so the count never runs past the end of the
				// array.
				Device.Write(Bytes, Pos, Math.Min(40, Bytes.Length - Pos));
				Thread.Sleep(5);
			}
		}
		
		[Test]
		public void StartShowsWindow() {
			Assert.IsTrue(m_Form.Visible);
			Assert.AreEqual("DalvaVel minimon", m_Form.Text);
			Assert.AreEqual("not connected", Status());
			Assert.AreEqual("Connect", Find<Button>("Btn_Connect").Text);
			Assert.AreEqual("Select Logfile", Find<Button>("button3").Text);
			Assert.AreEqual(Color.Black, Find<StyleLessProgressbar>("Progbar_mod2").BackColor);
			Assert.IsNotNull(m_Form.Icon);
		}
		
		[Test]
		public void ConnectStoresAddressShownAtNextStart() {
			// LastIP is cleared first so the later check proves that the connect itself wrote it.
			Registry.SetValue(REGPATH_IPM_CAWMINIMON, "LastIP", "");
			ConnectToDevice();
			Assert.AreEqual("127.0.0.1", Registry.GetValue(REGPATH_IPM_CAWMINIMON, "LastIP", null));
			// The second form must read the stored address while it is constructed, before it is
			// shown.
			using (MainForm Next = new MainForm()) {
				Assert.AreEqual("127.0.0.1", Next.Controls.Find("Txtbox_ipaddr", true)[0].Text);
			}
		}
		
		[Test]
		public void ConnectErrors() {
			ClickConnect("no address");
			// An address that cannot be parsed must leave the status unchanged, so PumpUntil runs
			// the full five seconds and returns false.
			Assert.IsFalse(PumpUntil(() => Status() != "not connected"));
			// No listener runs in this test, so the connect to port 46000 is refused.
			ClickConnect("127.0.0.1");
			Assert.IsTrue(PumpUntil(() => Status() == "connection failed"), Status());
		}
		
		[Test]
		public void DeviceClosingFailsConnection() {
			ConnectToDevice().Close();
			Assert.IsTrue(PumpUntil(() => Status() == "connection failed"), Status());
		}
		
		[Test]
		public void SecondConnectStaysConnected() {
			ConnectToDevice();
			ClickConnect("127.0.0.1");
			// The second click must reach the listener, yet for five seconds the status may only
			// read connecting or connected.
			m_Device.AcceptTcpClient();
			Assert.IsFalse(PumpUntil(() => Status() != CONNECTED && Status() != "connecting"), Status());
		}
		
		[Test]
		public void PacketFillsModuleRows() {
			NetworkStream Device = ConnectToDevice();
			StyleLessProgressbar Bar1 = Find<StyleLessProgressbar>("Progbar_mod1");
			StyleLessProgressbar Bar2 = Find<StyleLessProgressbar>("Progbar_mod2");
			SendPacket(Device, Module(0, 10, "UMTS") + Module(1, 99, "GPRS"));
			Assert.IsTrue(PumpUntil(() => Find<Label>("Label_ip_mod2").Text == "192.0.2.1"));
			// Module 0 fills the mod1 row and module 1 the mod2 row; signal 10 reads -93 dBm,
			// while 99 reads unknown with an empty bar.
			Assert.AreEqual("Signal: -93 dBm", Find<Label>("Label_sq_mod1").Text);
			Assert.AreEqual("Op0 (home)", Find<Label>("Label_op_mod1").Text);
			Assert.AreEqual("online", Find<Label>("Label_dialstate_mod1").Text);
			Assert.AreEqual("192.0.2.0", Find<Label>("Label_ip_mod1").Text);
			Assert.AreEqual(10, Bar1.Value);
			Assert.AreEqual(Color.YellowGreen, Bar1.ForeColor);
			Assert.AreEqual("Signal: unknown", Find<Label>("Label_sq_mod2").Text);
			Assert.AreEqual(0, Bar2.Value);
			Assert.AreEqual(Color.Yellow, Bar2.ForeColor);
			// The bar shows Value/Maximum of its width in ForeColor, the rest in BackColor.
			using (Bitmap Shot = new Bitmap(Bar1.Width, Bar1.Height)) {
				Bar1.DrawToBitmap(Shot, new Rectangle(0, 0, Bar1.Width, Bar1.Height));
				// The fill edge is expected at 10/31 of the width, so 2 pixels left of it is
				// ForeColor and 2 pixels right is the black background.
				Assert.AreEqual(Color.YellowGreen.ToArgb(), Shot.GetPixel(Bar1.Width * 10 / 31 - 2, 5).ToArgb());
				Assert.AreEqual(Color.Black.ToArgb(), Shot.GetPixel(Bar1.Width * 10 / 31 + 2, 5).ToArgb());
			}
			// A later packet with only module 0 updates row 1: signal 31 reads >-51 dBm, fills the
			// bar and turns it light blue for LTE.
			SendPacket(Device, Module(0, 31, "LTE"));
			Assert.IsTrue(PumpUntil(() => Find<Label>("Label_sq_mod1").Text == "Signal: >-51 dBm"));
			Assert.AreEqual(31, Bar1.Value);
			Assert.AreEqual(Color.LightBlue, Bar1.ForeColor);
		}
		
		[Test]
		public void LogfileGetsHeaderAndRowPerModule() {
			// A new random folder ensures that the only file found is the one the form created.
			string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Folder);
			// Under Mono the save dialog is a form: the timer fills in its file name and presses Save.
			System.Windows.Forms.Timer SaveTimer = new System.Windows.Forms.Timer();
			SaveTimer.Interval = 200;
			// Tick still fires while the click below waits for the dialog; it picks the first open
			// form other than the main one.
			SaveTimer.Tick += delegate {
				Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F != m_Form);
				if (Dialog != null) {
					SaveTimer.Stop();
					Dialog.Controls.OfType<ComboBox>().First(C => C.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(Folder, "log.csv");
					Dialog.Controls.OfType<Button>().First(B => B.Text == "Save").PerformClick();
				}
			};
			SaveTimer.Start();
			Find<Button>("button3").PerformClick();
			SendPacket(ConnectToDevice(), Module(0, 10, "UMTS") + Module(1, 99, "GPRS"));
			
			string[] Files = Directory.GetFiles(Folder);
			Assert.AreEqual(1, Files.Length);
			// The file found carries a time stamp before _log.csv rather than the plain name typed
			// into the dialog.
			StringAssert.IsMatch(@"^\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d_log\.csv$", Path.GetFileName(Files[0]));
			string[] Lines = null;
			// Lines is assigned inside the lambda so the message reports the last count read; the
			// wait ends once the header and both rows are there.
			Assert.IsTrue(PumpUntil(() => (Lines = ReadShared(Files[0])).Length == 3), Lines.Length.ToString());
			Assert.AreEqual("Date;Module number;Signal quality;Operator;State;IP-address;Access technology", Lines[0]);
			StringAssert.IsMatch(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d;0;10;Op0;online;192\.0\.2\.0;UMTS$", Lines[1]);
			StringAssert.IsMatch(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d;1;99;Op1;online;192\.0\.2\.1;GPRS$", Lines[2]);
		}
		
		static string[] ReadShared(string FileName) {
			// FileShare.ReadWrite allows reading while the form still holds the log open for
			// writing.
			using (StreamReader Reader = new StreamReader(new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) {
				// RemoveEmptyEntries drops the empty piece after the final newline, so the count
				// is the number of lines.
				return Reader.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			}
		}
	}
}
