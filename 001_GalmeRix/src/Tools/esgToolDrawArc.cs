namespace GalmeRix.Tools
{
	/// <summary>
	/// Summary description for esgToolDrawArc.
	/// </summary>
	internal class esgToolDrawArc: esgTool
	{
		/// <summary>
		/// Arc being drawn; it is added to Redlines in Init so it renders while the user is still
		/// picking points.
		/// </summary>
		internal esgArc3pt theArc;
		/// <summary>
		/// Number of completed left clicks: 0 before the start point, 1 before the end point, 2
		/// before the height, and 3 when the arc is finished.
		/// </summary>
		internal int intPoint;

		public override System.Windows.Forms.Cursor ToolCursor()
		{
			return new System.Windows.Forms.Cursor(this.GetType(), "curDrawArc.cur");
		}

		public override void Init(RenderBox drawArea)
		{
			base.Init(drawArea);  // Call the base implementation of initialize

			intPoint = 0;
			theArc = new esgArc3pt();
			// Copies the render box's default graphic properties onto the arc before it is added,
			// so the preview already looks like the finished shape.
			theArc.Copy(drawArea.DefaultGraphicProperties);
			theArc.InEdit = true;
			drawArea.Redlines.Add(theArc);
			UpdatePrompt(drawArea);
		}

		// The Stop method lets you perform actions when the active tool is changed
		public override void Stop(RenderBox drawArea)
		{
			// An arc that was never completed is removed so that no partial shape remains when the
			// user switches to another tool.
			if (!_blnComplete)
			{
				drawArea.Redlines.Remove(theArc);
				theArc = null;
				drawArea.RefreshDrawing();
			}
		}

		// The OnMouseMove method is a virtual method that lets you perform actions based on the active
		// tool when the mouse moves over the drawing area.
		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
		{
			// Until the first click, start and end follow the cursor together with zero height, so
			// nothing visible is drawn yet.
			if (intPoint == 0)
			{
				theArc.Start = e.Snap;
				theArc.End = e.Snap;
				theArc.Height = 0;
			}
			if (intPoint == 1)
			{
				theArc.End = e.Snap;
				// Gives the preview a default bulge of a quarter of the chord, so a 40-unit chord
				// shows a height of 10 until the third click sets it.
				theArc.Height = esgMath.Distance(theArc.Start, theArc.End) / 4;
				drawArea.RefreshDrawing();
			}
			if (intPoint == 2)
			{
				// Handle 2 is the height handle that the third click commits.
				theArc.MoveHandleTo(e.Snap, 2);
				drawArea.RefreshDrawing();
			}
		}
		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
			{
				return;
			}
			// Only left clicks advance the steps, and the third click completes the arc.
			intPoint++;
			if (intPoint == 3)
			{
				EndDraw(drawArea);
				theArc.InEdit = false;
				theArc.Selected = true;
			}
			else
			{
				UpdatePrompt(drawArea);
				drawArea.RefreshDrawing();
			}
		}

		private void UpdatePrompt(RenderBox drawArea)
		{
			if (intPoint == 0)
			{
				drawArea.RaisePrompt("Select the start point of the arc.");
			}
			else if (intPoint == 1)
			{
				drawArea.RaisePrompt("Select the end point of the arc.");
			}
			else if (intPoint == 2)
			{
				drawArea.RaisePrompt("Select the height of the arc.");
			}
		}

		// The OnKeyUp method is a virtual method that lets you perform actions based on the active
		// tool when a key is pressed.
		public override void OnKeyUp(RenderBox drawArea, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case System.Windows.Forms.Keys.Escape:
					EndDraw(drawArea);
					break;
			}
		}

		public override void OnDoubleClick(RenderBox drawArea, System.EventArgs e)
		{
		}

		private void EndDraw(RenderBox drawArea)
		{
			Finialize(drawArea);
			// Escape pressed before the height step discards the arc, while an arc that already
			// has start and end points is kept and reported as added.
			if (intPoint < 2)
			{
				drawArea.Redlines.Remove(theArc);
				theArc = null;
				drawArea.RefreshDrawing();
			}
			else
			{
				theArc.Selected = true;
                drawArea.RaiseRedlineChanged("Add Arc");
			}
		}

		public override esgPoint LastPoint()
		{
			// Only between the first and second clicks does the tool expose the start point as the
			// last point, and in every other state it returns a null point.
			if (intPoint == 1)
			{
				return theArc.Start;
			}
			else
			{
				return esgPoint.NullPoint();
			}
		}
	}
}
