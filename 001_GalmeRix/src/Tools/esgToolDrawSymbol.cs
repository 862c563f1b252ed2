/*
 * Places a symbol in two clicks. Init adds an in-edit symbol to Redlines. The first left-button
 * release fixes its start, and mouse moves then drag its end to set scale and rotation. The second
 * release finalises the symbol, selects it and raises a redline change. Stop discards the symbol
 * unless _blnComplete is set.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalmeRix.Tools
{
	internal class esgToolDrawSymbol : esgTool
	{
        /// <summary>
        /// Only a left-button press sets this flag, and OnMouseUp ignores any release without it,
        /// so other buttons never add a point.
        /// </summary>
        private bool _blnMouseDown = false;
        private int intPoints;
        esgSymbol theSymbol;

        public override Cursor ToolCursor()
        {
            return(new Cursor(this.GetType(), "curDrawLine.cur"));
        }

        public override void Init(RenderBox drawArea)
		{
			base.Init (drawArea);

            this.intPoints = 0;
            this._blnMouseDown = false;
            
            theSymbol = new esgSymbol();
            // The symbol takes the render box's default graphic properties before its points are
            // set.
            theSymbol.Copy(drawArea.DefaultGraphicProperties);
            theSymbol.InEdit = true;

            drawArea.Redlines.Add(theSymbol);

            drawArea.RaisePrompt("Select the start point of the symbol.");
		}


        public override void Stop(RenderBox drawArea)
		{
            if (!this._blnComplete)
            {
                drawArea.Redlines.Remove(theSymbol);
                theSymbol = null;
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
            if (e.Button != MouseButtons.Left) { return; }

            this._blnMouseDown = true;
        }

        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {
            // The end follows the snapped cursor only between the two clicks.
            if (this.intPoints == 1)
            {
                this.theSymbol.End = e.Snap;
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            if (!this._blnMouseDown) { return; }

            this._blnMouseDown = false;   
            this.intPoints++;

            if (this.intPoints == 1)
            {
                // Start and end begin at the same point, so the symbol has zero size until the
                // mouse moves.
                this.theSymbol.Start = e.Snap;
                this.theSymbol.End = e.Snap;

                drawArea.RaisePrompt("Select the end point of the symbol to set scale and rotation.");
                drawArea.RefreshDrawing();
            }
            else if (this.intPoints == 2)
            {
                Finialize(drawArea);

                theSymbol.Selected = true;
                theSymbol.InEdit = false;

                drawArea.RaiseRedlineChanged("Add Symbol");
            }
        }

        public override esgPoint LastPoint()
		{
            if (this.intPoints == 1)
            {
                return(this.theSymbol.Start);
            }
            else
            {
                return(esgPoint.NullPoint());
            }
		}
	}
}
