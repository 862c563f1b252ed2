using GalmeRix;

namespace GalmeRix.Tools
{
	/// <summary>
	/// Summary description for esgToolDrawCallOut.
	/// </summary>
	internal class esgToolDrawCallOut : esgTool
	{
		private int intPoints;
		esgCallOut theLine;
        bool _blnMouseDown;

		public override System.Windows.Forms.Cursor ToolCursor()
		{
			return new System.Windows.Forms.Cursor(this.GetType(), "curDrawLine.cur");
		}

		public override void Init(RenderBox drawArea)
		{
			base.Init(drawArea);  // Call the base implementation of initialize

			intPoints = 0;
            _blnMouseDown = false;
			theLine = new esgCallOut();
			drawArea.Redlines.Add(theLine);
			theLine.InEdit = true;
			drawArea.RaisePrompt("Select the start point of the call out.");
		}

		// The Stop method lets you perform actions when the active tool is changed
		public override void Stop(RenderBox drawArea)
		{
			if (!_blnComplete)
			{
				drawArea.Redlines.Remove(theLine);
				theLine = null;
				drawArea.RefreshDrawing();
			}
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
			{
				return;
			}

			_blnMouseDown = true;
		}

		// The OnMouseMove method is a virtual method that lets you perform actions based on the active
		// tool when the mouse moves over the drawing area.
		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
		{
			if (intPoints == 1)
			{
				theLine.End = e.Snap;
                drawArea.ToolTipText(theLine.Readout(drawArea));
				drawArea.RefreshDrawing();
			}
		}
		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
		{
            if (!_blnMouseDown) 
            {
                return;
            }

            _blnMouseDown = false;
			intPoints = intPoints + 1;
			if (intPoints == 1)
			{
				theLine.Start = e.Snap;
				theLine.End = e.Snap;
				drawArea.RaisePrompt("Select the end point of the call out.");
				drawArea.RefreshDrawing();
			}
			else if (intPoints == 2)
			{
				Finialize(drawArea);
				theLine.Selected = true;
				theLine.InEdit = false;
                drawArea.RaiseRedlineChanged("Add Call Out");
			}
		}
		
		public override esgPoint LastPoint()
		{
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
