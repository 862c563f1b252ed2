/*
 * Base class for the interactive tools that drive a RenderBox. It defines no-op mouse, keyboard
 * and double-click handlers for subclasses to override, plus an abstract LastPoint. It also keeps
 * a completion flag that Init clears and Finialize sets; Finialize then switches the RenderBox
 * back to the Arrow tool and calls its ToolTipText and RaisePrompt with no arguments.
 */
using System.Windows.Forms;

namespace GalmeRix.Tools
{
    abstract class esgTool
    {

        protected bool _blnComplete;

        public abstract esgPoint LastPoint();

        public virtual Cursor ToolCursor()
        {
            return Cursors.Default;
        }

        public virtual void Init(RenderBox drawArea)
        {
            _blnComplete = false;
        }

        public virtual void Stop(RenderBox drawArea)
        {
        }

        public virtual void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
        }

        public virtual void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {
        }

        public virtual void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
        }

        public virtual void OnKeyPress(RenderBox drawArea, KeyPressEventArgs e)
        {
        }

        public virtual void OnKeyUp(RenderBox drawArea, KeyEventArgs e)
        {
        }

        public virtual void OnKeyDown(RenderBox drawArea, KeyEventArgs e)
        {
        }

        public virtual void OnDoubleClick(RenderBox drawArea, System.EventArgs e)
        {
        }

        /// <summary>
        /// Called by a subclass once its operation is done; the order matters because the active
        /// tool is swapped to Arrow before the tooltip and prompt are refreshed.
        /// </summary>
        protected void Finialize(RenderBox drawArea)
        {
            _blnComplete = true;
            drawArea.ActiveTool = esgTools.Arrow;
            drawArea.ToolTipText();
            drawArea.RaisePrompt();
        }

    }

}
