/*
 * Draws an arc dimension in three left clicks: start, end, then height. intPoint counts completed
 * clicks and decides what mouse moves do. The arc stays in Redlines with InEdit set, so it is
 * shown while it is being placed. Escape or the third click goes through EndDraw, which keeps the
 * arc once two points exist and removes it otherwise; Stop also removes an arc that was not
 * completed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalmeRix.Tools
{
	internal class esgToolDrawArcDimension : esgTool
	{
        internal int intPoint;
        internal esgArc3ptDimension theArc;

        public override Cursor ToolCursor()
        {
            return(new Cursor(this.GetType(), "curDrawArc.cur"));
        }

        public override void Init(RenderBox drawArea)
		{
            base.Init(drawArea);

            this.intPoint = 0;

            theArc = new esgArc3ptDimension();
            theArc.Copy(drawArea.DefaultGraphicProperties);
            theArc.LineStyle = new Pen(Color.Green);
            theArc.InEdit = true;
            theArc.Selected = true;

            drawArea.Redlines.Add(theArc);

            UpdatePrompt(drawArea);
		}

        public override void Stop(RenderBox drawArea)
		{
            if (!this._blnComplete)
            {
                drawArea.Redlines.Remove(this.theArc);
                theArc = null;
                drawArea.RefreshDrawing();
            }
        }
        
        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {
            // Before the first click the whole arc collapses to the cursor with no height.
            if (this.intPoint == 0)
            {
                this.theArc.Start = e.Snap;
                this.theArc.End = e.Snap;
                this.theArc.Height = 0.0;
            }

            if (this.intPoint == 1)
            {
                this.theArc.End = e.Snap;
                // Height is preset to a quarter of the chord: a start of (0,0) and an end of (8,0)
                // give 2, so the arc already bulges before the height click.
                this.theArc.Height = esgMath.Distance(this.theArc.Start, this.theArc.End) / 4.0;
                drawArea.RefreshDrawing();
            }

            if (this.intPoint == 2)
            {
                // In the height stage, handle 2 follows the snapped cursor.
                this.theArc.MoveHandleTo(e.Snap, 2);
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            // Only left-button releases count as points, and other buttons do not advance
            // intPoint.
            if (e.Button != MouseButtons.Left) { return; }

            this.intPoint++;

            // At three clicks intPoint is above 2, so EndDraw keeps the arc and raises "Add Arc";
            // InEdit is cleared afterwards.
            if (this.intPoint == 3)
            {
                EndDraw(drawArea);

                // auto select the arc so it can be edited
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
            if (this.intPoint == 0)
            {
                drawArea.RaisePrompt("Select the start point of the arc.");
            }
            else if (this.intPoint == 1)
            {
                drawArea.RaisePrompt("Select the end point of the arc.");
            }
            else if (this.intPoint == 2)
            {
                drawArea.RaisePrompt("Select the height of the arc.");
            }
        }

        public override void OnKeyUp(RenderBox drawArea, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape before the end point is placed discards the arc; after that point,
                    // the arc is kept with whatever height the preview had.
                    EndDraw(drawArea);
                    break;
            }
        }

        /// <summary>
        /// Double-clicks are ignored; points come only from mouse-up.
        /// </summary>
        public override void OnDoubleClick(RenderBox drawArea, EventArgs e)
		{
		}

        private void EndDraw(RenderBox drawArea)
        {
            Finialize(drawArea);

            // With fewer than two clicks there is no chord, so the arc is removed instead of
            // added.
            if (this.intPoint < 2)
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
            if (this.intPoint == 1)
            {
                return(theArc.Start);
            }
            else
            {
                return(esgPoint.NullPoint());
            }
		}
        
	}
}
