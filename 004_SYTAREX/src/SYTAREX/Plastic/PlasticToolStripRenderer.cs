/*
 * Renderer for PlasticToolStrip and PlasticMenuStrip. Button faces are cut from the same skin as
 * ToolButton: one 22-pixel band per state (Normal, Hilight, Pressed, Checked), a 3-pixel end at
 * each side and the column at x 3 stretched between them. A button at rest shows no face unless
 * ShowButtonAlways is on; everything else is drawn as the professional renderer draws it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
    public class PlasticToolStripRenderer : ToolStripProfessionalRenderer
    {
        private const int BUTTON_HEIGHT = 22;
        private const int SIDE_WIDTH = 3;
        private bool _blnShowButtonAlways = false;

        public bool ShowButtonAlways
        {
            get { return _blnShowButtonAlways; }
            set { _blnShowButtonAlways = value; }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Band order as in ToolButton's skin: 0 normal, 1 hilight, 2 pressed, 3 checked.
            int intBand = -1;
            ToolStripButton btn = e.Item as ToolStripButton;
            if (e.Item.Pressed)
                intBand = 2;
            else if (e.Item.Selected)
                intBand = 1;
            else if (btn != null && btn.Checked)
                intBand = 3;
            else if (_blnShowButtonAlways)
                intBand = 0;
            if (intBand < 0)
                return;

            Bitmap bmp = galneLia.Properties.Resources.PlasticToolButtonBG;
            Graphics g = e.Graphics;
            int w = e.Item.Width;
            int h = e.Item.Height;
            int y = intBand * BUTTON_HEIGHT;
            g.DrawImage(bmp, new Rectangle(SIDE_WIDTH, 0, w - SIDE_WIDTH - SIDE_WIDTH, h), new Rectangle(SIDE_WIDTH, y, 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);
            g.DrawImage(bmp, new Rectangle(0, 0, SIDE_WIDTH, h), new Rectangle(0, y, SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
            g.DrawImage(bmp, new Rectangle(w - SIDE_WIDTH, 0, SIDE_WIDTH, h), new Rectangle(bmp.Width - SIDE_WIDTH, y, SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
        }
    }
}
