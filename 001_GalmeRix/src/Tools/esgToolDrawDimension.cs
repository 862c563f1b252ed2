/*
 * Places a dimension with two clicks. Init builds the dimension and adds it to Redlines right away
 * so it is drawn while following the mouse. The first release sets Start and End. Moves then drag
 * End, showing the readout as a tooltip. The second release finalizes the dimension, selects it
 * and raises a redline change. Stop removes a dimension that was not completed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalmeRix.Tools
{
	/// <summary>
	/// Tool that draws a dimension between two picked points.
	/// </summary>
	internal class esgToolDrawDimension : esgTool
	{
		private bool _blnMouseDown;
		private int intPoints;
		private esgDimension theDimension;

		#region Public Tool Methods
		public override Cursor ToolCursor()
		{
			return new Cursor(GetType(), "curDrawDimension.cur");
		}

		public override void Init(RenderBox drawArea)
		{
			base.Init(drawArea);
			intPoints = 0;
			_blnMouseDown = false;

			theDimension = new esgDimension();
			theDimension.Copy(drawArea.DefaultGraphicProperties);
			theDimension.LineStyle = new Pen(Color.Green);
			theDimension.TextScale = 0.75f;
			theDimension.FillStyle = new SolidBrush(Color.White);
			theDimension.InEdit = true;
			drawArea.Redlines.Add(theDimension);
			drawArea.RaisePrompt("Select the start point of the dimension.");
		}

		public override void Stop(RenderBox drawArea)
		{
			// An unfinished dimension is removed from Redlines, since Init had already added it.
			if (!_blnComplete)
			{
				drawArea.Redlines.Remove(theDimension);
				theDimension = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			_blnMouseDown = true;
		}

		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
		{
			if (intPoints == 1)
			{
				theDimension.End = e.Snap;
				drawArea.ToolTipText(theDimension.Readout(drawArea));
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
		{
			// A release counts only after a left press seen by this tool. Releases from other
			// buttons, or from presses before the tool started, are ignored.
			if (!_blnMouseDown) return;
			_blnMouseDown = false;
			// Counts above 2 match neither branch, so further clicks do nothing.
			intPoints += 1;
			if (intPoints == 1)
			{
				theDimension.Start = e.Snap;
				theDimension.End = e.Snap;
				drawArea.RaisePrompt("Select the end point of the dimension.");
				drawArea.RefreshDrawing();
				return;
			}
			else if (intPoints == 2)
			{
				Finialize(drawArea);
				theDimension.Selected = true;
				theDimension.InEdit = false;
				drawArea.RaiseRedlineChanged("Add Dimension");
			}
		}

		/// <summary>
		/// Start is reported only while one point has been placed. Otherwise the result is the null
		/// point.
		/// </summary>
		public override esgPoint LastPoint()
		{
			if (intPoints == 1)
			{
				return theDimension.Start;
			}
			return esgPoint.NullPoint();
		}
		#endregion
	}
}
