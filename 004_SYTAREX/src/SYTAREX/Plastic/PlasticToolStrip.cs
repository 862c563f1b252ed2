/*
 * Builds a fixed-height tool strip with no grip that filters its window messages the same way as
 * PlasticMenuStrip. It also holds the Win32 message and WM_MOUSEACTIVATE result codes that both
 * strips compare against. ShowButtonAlways passes through to the renderer only while that renderer
 * is a PlasticToolStripRenderer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SYTAREX.Plastic
{
    public class PlasticToolStrip : ToolStrip
    {
        public class WinConst
        {

            public const uint WM_MOUSEMOVE = 0x0200;

            public const uint WM_MOUSEACTIVATE = 0x0021;
            public const uint MA_ACTIVATE = 1;
            public const uint MA_ACTIVATEANDEAT = 2;
            public const uint MA_NOACTIVATE = 3;
            public const uint MA_NOACTIVATEANDEAT = 4;
        }

        public PlasticToolStrip()
        {
            Renderer = new PlasticToolStripRenderer();
            // AutoSize is turned off so the 30-pixel height set next stays fixed. The current
            // width is kept.
            AutoSize = false;
            Size = new Size(Size.Width, 30);
            Font = PlasticStripHelper.CreateUnicodeFont();
            GripStyle = ToolStripGripStyle.Hidden;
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
        public bool ShowButtonAlways
        {
            get
            {
                // Reads false once Renderer has been replaced by another type.
                return Renderer is PlasticToolStripRenderer && (Renderer as PlasticToolStripRenderer).ShowButtonAlways;
            }
            set
            {

                // With any other renderer the value is dropped. Otherwise Invalidate repaints the
                // strip with the new setting.
                if (Renderer is PlasticToolStripRenderer)
                {
                    (Renderer as PlasticToolStripRenderer).ShowButtonAlways = value;
                    this.Invalidate();

                }
            }
        }
        

        protected override void WndProc(ref Message m)
        {
            // Returning before base processing keeps hover highlights from appearing while the
            // window is inactive. All other messages pass through.
            if (m.Msg == WinConst.WM_MOUSEMOVE && suppressHighlighting
                && !TopLevelControl.ContainsFocus)
            { 
                //Do not pass the mouse message to the control if it is from an inactive parent
                return ;
            }
            base.WndProc(ref m);
            if ((uint)m.Msg == WinConst.WM_MOUSEACTIVATE)
            {
                // Rewrites the result only after base processing, so a click that activates the
                // window is also delivered to the strip.
                if (clickThrough && (uint)m.Result == WinConst.MA_ACTIVATEANDEAT)
                {
                    m.Result = (IntPtr)WinConst.MA_ACTIVATE;
                }
            }

        }
        
    }
}
