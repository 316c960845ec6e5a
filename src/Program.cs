/*
 * Created by SharpDevelop.
 * 
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;

namespace caw_minimonitor
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	internal sealed class Program
	{
		/// <summary>
		/// Windows Forms and the SaveFileDialog need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	
	}
}
