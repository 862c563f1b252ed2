/*
 * Gives a menu strip the Plastic renderer and font, and filters its window messages. Mouse moves
 * are dropped while SuppressHighlighting is set and the top-level window lacks focus. A click that
 * activates the window also reaches the items when ClickThrough is on.
 */
using System;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
    public class PlasticMenuStrip : MenuStrip
    {
        public PlasticMenuStrip()
        {
            Renderer = new PlasticToolStripRenderer();
            Font = PlasticStripHelper.CreateUnicodeFont();
        }

        private bool suppressHighlighting = false;

        private bool clickThrough = true;


        public bool ClickThrough
        {
            get { return clickThrough; }
            set { clickThrough = value; }
        }

        public bool SuppressHighlighting
        {
            get { return suppressHighlighting; }
            set { suppressHighlighting = value; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == PlasticToolStrip.WinConst.WM_MOUSEMOVE && suppressHighlighting
                && !TopLevelControl.ContainsFocus)
            {
                //Do not pass the mouse message to the control if it is from an inactive parent
                return;
            }
            base.WndProc(ref m);
            if ((uint)m.Msg == PlasticToolStrip.WinConst.WM_MOUSEACTIVATE)
            {
                // Base processing has set Result. MA_ACTIVATEANDEAT would activate the window and
                // discard the click, so MA_ACTIVATE lets that same click reach the item.
                if (clickThrough && (uint)m.Result == PlasticToolStrip.WinConst.MA_ACTIVATEANDEAT)
                {
                    m.Result = (IntPtr)PlasticToolStrip.WinConst.MA_ACTIVATE;
                }
            }
        }
    }
}
