/*
 * Drags the view. A left mouse-down records the pixel position, each left-button move shifts
 * Extents by the pixel delta scaled into world units and redraws, and Escape ends the tool.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GalmeRix;

namespace GalmeRix.Tools {
	/// <summary>
	/// The tool for panning and there for moving the extents of the render box.
	/// </summary>
	/// <remarks></remarks>
	internal class esgToolPan : esgTool {
		#region "Variables"
		System.Drawing.PointF ptMouseDown;
		#endregion


		public override Cursor ToolCursor() {
			try {
				return new Cursor(this.GetType(), "curPanUp.cur");
			} catch {
			}
			// If the cursor resource cannot be loaded, the default cursor is used.
			return Cursors.Default;
		}

		public override void Init(RenderBox drawArea) {
			drawArea.RaisePrompt("Click point you want to pan and drag the drawing.  Release button to end.");
		}
		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;
			drawArea.Cursor = new Cursor(GetType(), "curPanDown.cur");
			ptMouseDown = new PointF(e.X, e.Y);
		}
		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Left) {
				return;
			}
			PointF MoveDelta = new PointF(e.X - ptMouseDown.X, e.Y - ptMouseDown.Y);
			// The anchor moves to the current position, so each move applies only the change since
			// the last event.
			ptMouseDown = new PointF(e.X, e.Y);

			// X is negated so the drawing follows the cursor, and Y is not because screen Y runs
			// down. With Extents width 100 over 500 pixels, a 10 pixel drag right offsets Extents
			// by -2.
			MoveDelta.X = MoveDelta.X * ((float)-drawArea.Extents.Width / drawArea.Width); //- Drawing V
			MoveDelta.Y = MoveDelta.Y * ((float)drawArea.Extents.Height / drawArea.surface.Height); //- Drawing V
			drawArea.Extents.Offset(MoveDelta.X, MoveDelta.Y);
			drawArea.RefreshDrawing();
		}
		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
			drawArea.Cursor = new Cursor(GetType(), "curPanUp.cur");
		}
		public override void OnKeyUp(RenderBox drawArea, System.Windows.Forms.KeyEventArgs e) {
			if ((e.KeyCode == Keys.Escape)) {
				Finialize(drawArea);
			}
		}

		public override esgPoint LastPoint() {
			return esgPoint.NullPoint();
		}
	}
}
