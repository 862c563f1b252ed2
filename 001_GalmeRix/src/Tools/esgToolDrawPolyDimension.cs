/*
 * Interactive tool that builds a polyline dimension from successive left clicks. Init adds an
 * in-edit dimension to the redlines, and each click appends a point. The point list ends with a
 * rubber-band entry that OnMouseMove drags to the snapped cursor. Escape, a double click, or
 * Backspace with nothing left to undo goes through EndDraw, which keeps the dimension only when
 * two fixed points remain. Stop removes an unfinished dimension.
 */
using System;
using System.Windows.Forms;
using GalmeRix.Tools;

namespace GalmeRix.Tools {
	internal class esgToolDrawPolyDimension : esgTool {
		internal esgPolyDimension theLine;

		public override Cursor ToolCursor() {
			return new Cursor(GetType(), "curDrawLine.cur");
		}

		public override void Init(RenderBox drawArea) {
			base.Init(drawArea);
			theLine = new esgPolyDimension();
			theLine.Copy(drawArea.DefaultGraphicProperties);
            theLine.LineStyle = new System.Drawing.Pen(System.Drawing.Color.Green);
            theLine.TextScale = 1.75f;
			theLine.InEdit = true;
			drawArea.Redlines.Add(theLine);
			drawArea.RaisePrompt("Select the first point of the linear dimenstion.");
		}

		public override void Stop(RenderBox drawArea) {
			if (!_blnComplete) {
				drawArea.Redlines.Remove(theLine);
				theLine = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
			if (theLine.Points.Count > 1) {
				// The final entry is the rubber-band point; writing the snapped cursor there makes
				// the last segment follow the mouse.
				theLine.Points[theLine.Points.Count - 1] = e.Snap;
				drawArea.ToolTipText(
					string.Format("{0}:   {1}mm   {2:0.0}°", theLine.NumSegments, Math.Round(theLine.LastSegment().Length, 1), Math.Round(theLine.LastSegment().Angle, 1)));
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}
			// The first click adds its point twice: one copy stays fixed and the other becomes the
			// rubber band, so one click gives Count 2 and mouse moves start updating.
			if (theLine.Points.Count == 0) {
				theLine.Points.Add(e.Snap);
			}

			drawArea.RaisePrompt("Select the next point of the linear dimenstion. Double click to end.");
            theLine.Points.Add(e.Snap);
			drawArea.RefreshDrawing();
		}

		public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e) {
			var Key = e.KeyCode;
			if (Key == Keys.Back) {
				// With only the first point and the rubber band (Count below 3) there is nothing
				// to undo, so Backspace ends drawing like Escape. Otherwise removing the rubber
				// band makes the latest fixed point the last entry, and the next mouse move drags
				// it: [A, B, rubber] becomes [A, B] and B follows the cursor.
				if (theLine.Points.Count < 3) {
					Key = Keys.Escape;
				} else {
					theLine.Points.RemoveAt(theLine.Points.Count - 1);
					drawArea.RefreshDrawing();
				}
			}

			if (Key == Keys.Escape) {
                EndDraw(drawArea);
			}
		}

        public override void OnDoubleClick(RenderBox drawArea, EventArgs e) {
            EndDraw(drawArea);
        }

        private void EndDraw(RenderBox drawArea) {
            // Marking the drawing finished first means Stop leaves the result in the redlines
            // instead of removing it.
            _blnComplete = true;
			drawArea.ToolTipText();
			drawArea.RaisePrompt();
            drawArea.ActiveTool = esgTools.Arrow;
			// Drops the rubber-band point, if a first click placed one; fewer than two real points
			// cannot form a segment, so the dimension is discarded.
			if (theLine.Points.Count > 0) theLine.Points.RemoveAt(theLine.Points.Count - 1);
			if (theLine.Points.Count < 2) {
				drawArea.Redlines.Remove(theLine);
				theLine = null;
			} else {
				theLine.Selected = true;
				theLine.InEdit = false;
				drawArea.RaiseRedlineChanged("Add Poly Dimension");
			}
			theLine = null;
			drawArea.RefreshDrawing();
		}

		public override esgPoint LastPoint() {
			if (theLine.Points.Count > 1) {
				return theLine.Points[(theLine.Points.Count - 2)]; // one behind cause last one isnt set right yet
			}
			return esgPoint.NullPoint();
		}
	}
}
