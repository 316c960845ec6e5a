/*
 * Stand-in for the device that caw_minimonitor connects to; not the device itself.
 * It listens on 127.0.0.1 port 46000 and sends each client the packet files named
 * on its command line, in turn, one a second, until the client goes away.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace caw_minimonitor.Stubs
{
	/// <summary>
	/// Plain stand-in for the device, serving one client at a time
	/// </summary>
	internal sealed class DeviceStandIn
	{
		private static void Main(string[] args)
		{
			TcpListener Listener = new TcpListener(IPAddress.Loopback, 46000);
			Listener.Start();
			while (true) {
				using (TcpClient Client = Listener.AcceptTcpClient()) {
					Console.WriteLine("client connected: " + Client.Client.RemoteEndPoint);
					try {
						NetworkStream Stream = Client.GetStream();
						for (int FileNr = 0; ; FileNr = (FileNr + 1) % args.Length) {
							foreach (string Line in File.ReadAllLines(args[FileNr])) {
								byte[] Bytes = Encoding.UTF8.GetBytes(Line + "\n");
								Stream.Write(Bytes, 0, Bytes.Length);
							}
							Thread.Sleep(1000);
						}
					}
					catch (IOException) {
					}
					Console.WriteLine("client gone");
				}
			}
		}
	}
}
