using System;
using System.Windows.Forms;
using GalmeRix;

namespace GalmeRix.Tools
{
    /// <summary>
    /// Draws a polyline one click at a time. While drawing, the last point in Points is always a
    /// live point that follows the cursor and is never a placed vertex.
    /// </summary>
    internal class esgToolDrawPolyline : esgTool
    {
        internal esgPolyline theLine;

        public override Cursor ToolCursor()
        {
            return new Cursor(GetType(), "curDrawLine.cur");
        }

        public override void Init(RenderBox drawArea)
        {
            base.Init(drawArea);

            // A new polyline is built on every Init, takes the default graphic properties and is
            // added to Redlines at once, so it is visible while still being drawn.
            theLine = new esgPolyline();
            theLine.Copy(drawArea.DefaultGraphicProperties);
            theLine.InEdit = true;
            drawArea.Redlines.Add(theLine);
            drawArea.RaisePrompt("Select the first point of the polyline.");
        }

        public override void Stop(RenderBox drawArea)
        {
            // _blnComplete is set only by EndDraw. A stop that comes before EndDraw removes the
            // half-drawn line, so no stray redline is left behind.
            if (!_blnComplete)
            {
                // Delete the line if we never placed it.
                drawArea.Redlines.Remove(theLine);
                theLine = null;
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {
            // With fewer than two points there is no live point yet. Before the first click the
            // mouse moves are ignored.
            if (theLine.Points.Count > 1)
            {
                // Move the last point to cursor position.
                theLine.Points[theLine.Points.Count - 1] = e.Snap;

                // Show the segment count, length and angle in the tooltip.
                drawArea.ToolTipText($"{theLine.NumSegments}:   {Math.Round(theLine.LastSegment().Length, 1)}mm   {Math.Round(theLine.LastSegment().Angle, 1):0.0}°");
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // The first click must add two points: the fixed start point and the live point. Later
            // clicks add one point, which turns the old live point into a fixed vertex.
            if (theLine.Points.Count == 0)
            {
                // Add the current point.
                theLine.Points.Add(e.Snap);
            }

            drawArea.RaisePrompt("Select the next point of the polyline. Double click to end.");

            // Add an additional point that will be moved around by OnMouseMove().
            theLine.Points.Add(e.Snap);

            // Refresh the screen.
            drawArea.RefreshDrawing();
        }

        public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    // With fewer than 3 points, only the start point and the live point remain.
                    // Removing one more would leave no segment, so Backspace ends the drawing
                    // instead.
                    if (theLine.Points.Count < 3)
                    {
                        EndDraw(drawArea);
                    }
                    else
                    {
                        // Just delete the point noted by the cursor.
                        theLine.Points.RemoveAt(theLine.Points.Count - 1);
                        drawArea.RefreshDrawing();
                    }

                    break;

                case Keys.Escape:
                    EndDraw(drawArea);
                    break;
            }
        }

        public override void OnDoubleClick(RenderBox drawArea, EventArgs e)
        {
            EndDraw(drawArea);
        }

        /// <summary>
        /// Ends drawing from double-click, Escape or Backspace. Marking complete first stops Stop()
        /// from removing a line that was kept.
        /// </summary>
        private void EndDraw(RenderBox drawArea)
        {
            _blnComplete = true;
            drawArea.ToolTipText();
            drawArea.RaisePrompt();
            // Switching to the Arrow tool can run this tool's Stop(). _blnComplete is already true
            // at that point, so the line stays in Redlines.
            drawArea.ActiveTool = esgTools.Arrow;

            // Remove the last point, it is where the draw ended.
            if (theLine.Points.Count > 0)
            {
                // A double-click also raises mouse-up events, so the trailing point may be the
                // live point or a copy at the double-click spot. Either way it is not a wanted
                // vertex.
                theLine.Points.RemoveAt(theLine.Points.Count - 1);
            }

            // Now we need to check if there are any lines in the list.
            if (theLine.Points.Count < 2)
            {
                // We didn't actually draw a line so remove the line.
                drawArea.Redlines.Remove(theLine);
                theLine = null;
            }
            else
            {
                // Change the settings on theLine.
                theLine.Selected = true;
                theLine.InEdit = false;
                drawArea.RaiseRedlineChanged("Add Polyline");
            }

            // Release our reference to theLine since OnSelect event will change the object.
            theLine = null;
            drawArea.RefreshDrawing();
        }

        public override esgPoint LastPoint()
        {
            // The point before the live one is the last fixed vertex. With one point or none there
            // is no fixed vertex, so a null point is returned.
            if (theLine.Points.Count > 1)
            {
                return theLine.Points[theLine.Points.Count - 2];
            }
            else
            {
                return esgPoint.NullPoint();
            }
        }
    }
}
