/*
 * Holds the mouse data passed to tools and two more interactive drawing tools. The polygon tool
 * keeps its point list as fixed vertices, then a rubber-band vertex that follows the cursor, then
 * a closing copy of the first vertex. Clicks insert before the last two entries, and EndDraw drops
 * the rubber band. The angle tool counts clicks in intPoints: the first click fixes the vertex,
 * mouse moves then drag the arms through MoveHandleTo, and the third click completes the
 * dimension. Both tools add their shape to the redlines in Init, and Stop removes it unless
 * drawing was completed.
 */
using System;
using System.Windows.Forms;

namespace GalmeRix.Tools {
	
	/// <summary>
	/// Mouse data for one tool event: pixel position, button, click count and wheel delta, plus a
	/// world position and its snapped form. The tools shown read only Button and Snap.
	/// </summary>
	internal class ToolEventArgs {
		public MouseButtons Button;
		public int Clicks;
		public int Delta;
		public int X;
		public int Y;
		public esgPoint Snap;
		public esgPoint World;

		/// <summary>
		/// Parameters run x, y, then delta, which differs from the field order, and World comes
		/// before Snap.
		/// </summary>
		public ToolEventArgs(MouseButtons button, int clicks, int x, int y, int delta, esgPoint World, esgPoint Snap) {
			Button = button;
			Clicks = clicks;
			X = x;
			Y = y;
			Delta = delta;
			this.World = World;
			this.Snap = Snap;
		}

	}



	internal class esgToolDrawPolygon : esgTool {
		internal esgPolygon theLine;

		public override Cursor ToolCursor() {
			return new Cursor(GetType(), "curDrawLine.cur");
		}

		public override void Init(RenderBox drawArea) {
			base.Init(drawArea);
			theLine = new esgPolygon();
			theLine.Copy(drawArea.DefaultGraphicProperties);
			theLine.InEdit = true;
			drawArea.Redlines.Add(theLine);
			drawArea.RaisePrompt("Select the first point of the polygon.");
		}

		public override void Stop(RenderBox drawArea) {
			if (!_blnComplete) {
				drawArea.Redlines.Remove(theLine);
				theLine = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
			// Count above 2 means the first click has happened. The rubber-band vertex sits at
			// Count-2 because the last entry is the closing copy of the first vertex.
			if (theLine.Points.Count > 2) {
				theLine.Points[theLine.Points.Count - 2] = e.Snap;
				if (theLine.Points.Count > 2) {
					drawArea.ToolTipText(
						string.Format("{0}:   {1}mm   {2:0.0}°", theLine.NumSegments - 1, Math.Round(theLine.SecondLastSegment.Length, 1), Math.Round(theLine.SecondLastSegment.Angle, 1)));
				}
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}
			// The first click seeds two copies of the point, and the Insert below adds a third,
			// giving [P, P, P]: the fixed first vertex, the rubber band and the closing vertex.
			if (theLine.Points.Count == 0) {
				theLine.Points.Add(e.Snap);
				theLine.Points.Add(e.Snap);
			}

			drawArea.RaisePrompt(
				"Select the next point of the polygon. Double click to end. ");
			// Inserting at Count-2 puts the new fixed vertex ahead of the rubber band and the
			// closing entry. A second click at Q turns [P, r, P] into [P, Q, r, P], and the next
			// mouse move drags r again.
			theLine.Points.Insert(theLine.Points.Count - 2, e.Snap);
			drawArea.RefreshDrawing();
		}

		public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e) {
			var Key = e.KeyCode;

			if (Key == Keys.Back) {
				// Count below 4 means only the first vertex, the rubber band and the closing copy
				// exist, so Backspace ends drawing. Otherwise index Count-3, the latest fixed
				// vertex, is removed: [P, Q, r, P] becomes [P, r, P].
				if (theLine.Points.Count < 4) {
					Key = Keys.Escape;
				} else {
					theLine.Points.RemoveAt(theLine.Points.Count - 3);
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
			_blnComplete = true;
			// Removes the rubber band at Count-2; the guard skips this when no click ever happened
			// and the list is empty.
			if (theLine.Points.Count > 0) theLine.Points.RemoveAt(theLine.Points.Count - 2);
            drawArea.ActiveTool = esgTools.Arrow;
			// After that removal a polygon needs three fixed vertices plus the closing copy. [P,
			// Q, r, P] shrinks to [P, Q, P] with Count 3 and is discarded, while [P, Q, R, r, P]
			// keeps [P, Q, R, P].
			if (theLine.Points.Count < 4) {
				drawArea.Redlines.Remove(theLine);
				theLine = null;
			} else {
				theLine.Selected = true;
				theLine.InEdit = false;
				drawArea.RaiseRedlineChanged("Add Polygon");
			}
			drawArea.ToolTipText();
			drawArea.RaisePrompt();
			drawArea.RefreshDrawing();
		}

		/// <summary>
		/// Count-3 is the most recently fixed vertex, the entry just before the rubber band. Before
		/// the first click no point is returned.
		/// </summary>
		public override esgPoint LastPoint() {
			if (theLine.Points.Count > 2) {
				return theLine.Points[theLine.Points.Count - 3]; // one behind cause last one isnt set right yet
			}
			return esgPoint.NullPoint();
		}
	}


	internal class esgToolDrawAngle : esgTool {
		public override Cursor ToolCursor() {
			return new Cursor(GetType(), "curDrawAngle.cur");
		}
		/// <summary>
		/// Set by a left mouse-down and cleared on mouse-up, so a mouse-up counts as a click only
		/// after this tool has seen the matching left press.
		/// </summary>
		private  bool _blnMouseDown;
		/// <summary>
		/// Number of counted clicks. It selects both what mouse moves do and which prompt is shown.
		/// </summary>
		private int intPoints;
		private esgAngle theDimension;

		//The trick with this tool is using the MoveHandle method to dynamically alter the points
		//  during the drawing process.
		//  mouse down defines the first point of the line
		//  next mouse down defines the start of the angle
		//  thrid mouse down defines the end of the angle

		//  mouse move updates the last defined points using MoveHandle


		public override void Init(RenderBox drawArea) {
			// Starts from the drawing's default graphic properties, then overrides the pen, the
			// text scale and the white label fill for this dimension.
			base.Init(drawArea);
			intPoints = 0;
			_blnMouseDown = false;
			theDimension = new esgAngle();
			theDimension.Copy(drawArea.DefaultGraphicProperties);
			theDimension.LineStyle = new System.Drawing.Pen(System.Drawing.Color.Green);
			theDimension.TextScale = 0.75f;
			theDimension.FillStyle = new System.Drawing.SolidBrush(System.Drawing.Color.White);
			theDimension.InEdit = true;
			drawArea.Redlines.Add(theDimension);
			drawArea.RaisePrompt("Select the start point of the angular dimension.");
		}

		public override void Stop(RenderBox drawArea) {
			if (!_blnComplete) {
				drawArea.Redlines.Remove(theDimension);
				theDimension = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != MouseButtons.Left) {
				return;
			}
			_blnMouseDown = true;
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
			// After the first click, Start, End and Center share one point. Moving handle 2 and
			// then handle 3 to the cursor leaves both arms on the cursor, because each move
			// reprojects the other arm to the same radius along its own direction.
			if (intPoints == 1) {
				theDimension.MoveHandleTo(e.Snap, 2);
				theDimension.MoveHandleTo(e.Snap, 3);
				drawArea.ToolTipText(theDimension.Readout(drawArea));
				drawArea.RefreshDrawing();
			}

			// With the start arm's direction fixed, only End follows the cursor. MoveHandleTo
			// reprojects Start along its old direction, so both arms keep the cursor's distance
			// from the vertex.
			if (intPoints == 2) {
				theDimension.MoveHandleTo(e.Snap, 3);
				drawArea.ToolTipText(theDimension.Readout(drawArea));
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
			if (!_blnMouseDown) {
				return;
			}
			_blnMouseDown = false;
			intPoints++;

			// Putting all three points at the click gives a zero-size angle that the mouse-move
			// handler then opens up.
			if (intPoints == 1) {
				// start the line
				theDimension.Start = e.Snap;
				theDimension.End = e.Snap;
				theDimension.Center = e.Snap;
				drawArea.RaisePrompt("Select the second angle of the angular dimension.");
				drawArea.RefreshDrawing();
				return;
			}

			if (intPoints == 2) {
				drawArea.RaisePrompt("Select the end angle of the angular dimension.");
				drawArea.RefreshDrawing();
				return;
			}

			// The third click completes the dimension. Later mouse-ups only raise intPoints
			// further and match no branch.
			if (intPoints == 3) {
				Finialize(drawArea);
				theDimension.Selected = true;
				theDimension.InEdit = false;
				drawArea.RaiseRedlineChanged("Add Angle Dimension");
			}

		}

		public override esgPoint LastPoint() {
			// The vertex is the reference point while one or two clicks have been made; in any
			// other state no point is returned.
			if (intPoints == 1) {
				return theDimension.Center;
			}

			if (intPoints == 2) {
				return theDimension.Center;
			}
			return esgPoint.NullPoint();
		}
	}
}
