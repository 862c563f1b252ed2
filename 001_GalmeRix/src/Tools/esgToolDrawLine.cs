/*
 * Lets the user draw a straight line with two clicks. Init puts an editable line into the render
 * box's redlines. The first left-button release fixes the line's start, mouse moves then drag its
 * end with a readout tooltip, and the second release finishes it. Stop takes the line back out of
 * the redlines if the tool ends before _blnComplete is set.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using selnoMex;

namespace GalmeRix.Tools
{
	internal class esgToolDrawLine : esgTool
	{

		/// <summary>
		/// Set only by a left-button press and cleared on release, so each click counts once.
		/// </summary>
		private bool _blnMouseDown;
		private int intPoints;
		private esgLine theLine;

		public override Cursor ToolCursor()
		{
			return new Cursor(this.GetType(),"curDrawLine.cur");
		}

		public override void Init(GalmeRix.RenderBox drawArea)
		{
			base.Init (drawArea);
			intPoints = 0;
			_blnMouseDown = false;
			theLine = new esgLine();
			theLine.Copy(drawArea.DefaultGraphicProperties);
			drawArea.Redlines.Add(theLine);
			theLine.InEdit = true;
			drawArea.RaisePrompt("Select the start point of the line.");
		}

		public override void Stop(GalmeRix.RenderBox drawArea)
		{
			if (!this._blnComplete)
			{
				drawArea.Redlines.Remove(theLine);
				theLine = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseDown(GalmeRix.RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			_blnMouseDown = true;
		}

		public override void OnMouseMove(GalmeRix.RenderBox drawArea, ToolEventArgs e)
		{
			if (intPoints == 1)
			{
				// The end follows the snapped cursor only while the start is placed and the end is
				// not.
				theLine.End = e.Snap;
				drawArea.ToolTipText(theLine.Readout(drawArea));
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseUp(GalmeRix.RenderBox drawArea, ToolEventArgs e)
		{
			// A release with no matching left press on this tool adds no point, so right clicks
			// and stray releases are ignored.
			if (!_blnMouseDown) return;
			_blnMouseDown = false;
			intPoints++;
			switch (intPoints)
			{
				case 1:
					theLine.Start = e.Snap;
					theLine.End = e.Snap;
					drawArea.RaisePrompt("Select the end point of the line.");
					drawArea.RefreshDrawing();
					break;
				case 2:
					Finialize(drawArea);
					theLine.Selected = true;
					theLine.InEdit = false;
					drawArea.RaiseRedlineChanged("Add Line");
					break;
			}
		}

		public override esgPoint LastPoint()
		{
			// The start is reported only while the line is half drawn; before the first click and
			// after the second the null point is returned.
			if (intPoints == 1)
			{
				return theLine.Start;
			}
			else
			{
				return esgPoint.NullPoint();
			}	
		}

	}
}
