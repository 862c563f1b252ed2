/*
 * Places a picked image in two clicks. Init adds a new esgBitmap to Redlines and asks for a
 * picture. The first left click fixes Start with a default size, then mouse moves drag handle 5
 * until a second click selects the bitmap and finishes the tool. intPoints counts completed clicks
 * and drives every handler, and the bitmap is removed again if picking fails or the tool stops
 * early.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalmeRix;

namespace GalmeRix.Tools {
	internal class esgToolDrawBitmap : esgTool {
		private bool _blnMouseDown;

		private int intPoints;
		private esgBitmap theBitmap;

		public override Cursor ToolCursor()
		{
			return new Cursor(this.GetType(), "curDrawPicture.cur");
		}

		public override void Init(RenderBox drawArea) {
			base.Init(drawArea);
			theBitmap = new esgBitmap();
			intPoints = 0;
			_blnMouseDown = false;
			drawArea.Redlines.Add(theBitmap);
			drawArea.RaisePrompt("Select the bitmap to be added.");
			// When PickPicture returns false, the bitmap Init already added is taken back out of
			// Redlines before the tool ends.
			if ((theBitmap.PickPicture() == false)) {
				drawArea.Redlines.Remove(theBitmap);
				Finialize(drawArea);

				return;
			}
			drawArea.Focus();
			drawArea.RaisePrompt("Select the start point of the bitmap.");
			drawArea.Focus();
		}

		public override void Stop(RenderBox drawArea) {
			// An unfinished picture is removed from Redlines, since Init had already added it.
			if (!_blnComplete) {
				drawArea.Redlines.Remove(theBitmap);
				theBitmap = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e) {
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			_blnMouseDown = true;
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
			if ((intPoints == 1)) {
				theBitmap.MoveHandleTo(e.Snap, 5);
				drawArea.ToolTipText(string.Format("w:{0}mm   h:{1:0}mm", System.Math.Round(theBitmap.Width, 1), System.Math.Round(theBitmap.Height, 1)));
				drawArea.RefreshDrawing();
			}
		}


		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
			// A mouse-up without a left mouse-down before it is ignored, so other buttons never
			// count as points.
			if (!_blnMouseDown)
				return;
			_blnMouseDown = false;
			intPoints += 1;
			if ((intPoints == 1)) {
				theBitmap.Start = e.Snap;
				// The default size is one world unit per ten image pixels, with End below Start: a
				// 300 x 200 pixel image placed at (50, 80) gets End (80, 60).
				theBitmap.End = new esgPoint(e.Snap.X + theBitmap.Bitmap.Image.Width / 10, e.Snap.Y - theBitmap.Bitmap.Image.Height / 10);
				drawArea.RaisePrompt("Select tehe end point of the bitmap.");
				drawArea.RefreshDrawing();
			} else if ((intPoints == 2)) {
				theBitmap.Selected = true;
				Finialize(drawArea);
			}
		}

		public override esgPoint LastPoint() {
			if ((intPoints == 1))
				return theBitmap.Start;
			return esgPoint.NullPoint();
		}
	}
}
