/*
 * Toolbar panel that holds the tool groups. The owner places the groups itself; the dock only
 * paints behind them: the PlasticDockBG skin stretched over the whole panel when Plastic is on,
 * otherwise a vertical gradient from ColorFrom to ColorTo. With ShowSeperator an etched line is
 * drawn right of every visible group except the rightmost.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYTAREX.Plastic
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public class Dock : UserControl
	{
		// Properties
		private Color mclrFrom = Color.White;
		private Color mclrTo = Color.Gray;
		private bool mblnPlastic = true;
		private bool mblnShowSeperator = true;

		public Dock()
		{
			// SETS THE STYLE FOR FLICKER FREE DRAWING
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// A panel for the toolbar: the arrow keys stay with the control that has the focus.
			this.SetStyle(ControlStyles.Selectable, false);
			this.Paint += new PaintEventHandler(this.galneLiaDock_Paint);
		}

		public Color ColorFrom
		{
			get { return mclrFrom; }
			set { mclrFrom = value; this.Invalidate(); }
		}
		public Color ColorTo
		{
			get { return mclrTo; }
			set { mclrTo = value; this.Invalidate(); }
		}
		[Description("Paints the plastic skin instead of the gradient.")]
		public bool Plastic
		{
			get { return mblnPlastic; }
			set { mblnPlastic = value; this.Invalidate(); }
		}
		[Description("Draws a separator between the groups.")]
		public bool ShowSeperator
		{
			get { return mblnShowSeperator; }
			set { mblnShowSeperator = value; this.Invalidate(); }
		}

		private void galneLiaDock_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			try
			{
				if (mblnPlastic)
					g.DrawImage(galneLia.Properties.Resources.PlasticDockBG, this.ClientRectangle);
				else
					using (LinearGradientBrush b = new LinearGradientBrush(this.ClientRectangle, mclrFrom, mclrTo, LinearGradientMode.Vertical))
						g.FillRectangle(b, this.ClientRectangle);

				if (mblnShowSeperator)
				{
					// The rightmost group gets no line after it.
					int intLast = 0;
					foreach (Control c in this.Controls)
						if (c.Visible) intLast = Math.Max(intLast, c.Right);

					foreach (Control c in this.Controls)
					{
						if (!c.Visible || c.Right >= intLast) continue;
						g.DrawLine(SystemPens.ControlDark, c.Right + 1, 3, c.Right + 1, this.Height - 4);
						g.DrawLine(SystemPens.ControlLightLight, c.Right + 2, 3, c.Right + 2, this.Height - 4);
					}
				}
			}
			catch { }
		}
	}
}
