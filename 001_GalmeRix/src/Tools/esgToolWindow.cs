/*
 * Zooms to a window the user drags. A left press sets both corners of a shared esgLine to the
 * pressed world point and hands it to drawArea so the window is drawn. Dragging moves End. Release
 * clears the shown window, sets the extents to the line's MBR, fixes the aspect ratio and
 * refreshes. Escape ends the tool.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalmeRix.Tools
{
	/// <summary>
	/// Tool that zooms the drawing to a window dragged with the mouse.
	/// </summary>
	internal class esgToolWindow : esgTool
	{
		private readonly esgLine rectSelection = new esgLine();

		#region Constructor Methods
		#endregion

		#region Over-Rides
		public override Cursor ToolCursor()
		{
			try
			{
				// Loads the cursor from an embedded resource and falls back to the default cursor
				// if it cannot be found.
				return new Cursor(GetType(), "curWindow.cur");
			}
			catch
			{
				//---no resource(must be dynamically loaded assembly)
				return Cursors.Default;
			}
		}

		public override void Init(RenderBox drawArea)
		{
			drawArea.RaisePrompt("Click first point to window on and drag to second point.  Release button to window.");
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			//---get the point in world coords
			rectSelection.Start.X = e.X;
			rectSelection.Start.Y = e.Y;
			rectSelection.End.X = e.X;
			rectSelection.End.Y = e.Y;
			rectSelection.Start = drawArea.TransViewToWorld((PointF)rectSelection.Start);
			rectSelection.End = drawArea.TransViewToWorld((PointF)rectSelection.End);
			drawArea.rectSelection = rectSelection;
			drawArea.InvalidateDrawing();
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			rectSelection.End.X = e.X;
			rectSelection.End.Y = e.Y;
			rectSelection.End = drawArea.TransViewToWorld((PointF)rectSelection.End);
			drawArea.InvalidateDrawing();
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;

			// The selection is cleared before the extents change, so the refresh does not draw the
			// old window.
			drawArea.rectSelection = null;
			// A click without a drag gives no window to zoom to, so the view stays as it is.
			if (rectSelection.Start != rectSelection.End)
			{
				drawArea.Extents = rectSelection.MBR();
				drawArea.FixAspectRatio();
			}
			drawArea.RefreshDrawing();
		}

		public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Finialize(drawArea);
			}
		}

		/// <summary>
		/// This tool has no pick point to report, so it returns the null point.
		/// </summary>
		public override esgPoint LastPoint()
		{
			return esgPoint.NullPoint();
		}
		#endregion
	}
}
