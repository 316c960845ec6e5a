/*
 * Created by SharpDevelop.
 * 
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace caw_minimonitor
{
	/// <summary>
	/// Progress bar that paints itself without the platform's visual style, so
	/// that it shows BackColor and, for Value/Maximum of its width, ForeColor
	/// </summary>
	public class StyleLessProgressbar : ProgressBar
	{
		public StyleLessProgressbar() {
			SetStyle(ControlStyles.UserPaint, true);
		}
		
		protected override void OnPaint(PaintEventArgs e) {
			using (SolidBrush BackBrush = new SolidBrush(BackColor), ForeBrush = new SolidBrush(ForeColor)) {
				e.Graphics.FillRectangle(BackBrush, ClientRectangle);
				e.Graphics.FillRectangle(ForeBrush, 0, 0, ClientRectangle.Width * Value / Maximum, ClientRectangle.Height);
			}
		}
	}
}
