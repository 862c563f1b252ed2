/*
 * Shows the current font scale as a number on a button drawn from a bitmap resource, and on click
 * drops a context menu of the scales 4 to 48. FontScale is the text scale times 10, so 10 is the
 * normal size. The menu is filled once on Load, each item holding its scale in Tag; choosing one
 * stores the scale, repaints and raises Changed with null arguments. Setting FontScale in code
 * repaints without raising Changed.
 */
using System;
using System.Drawing;

using System.Windows.Forms;


namespace SYTAREX.Style
{
    public partial class StyleFontScale : UserControl
    {
        public event EventHandler Changed;

        private bool mblnMouseOver;
        private int _FontScale = 10;           // scale to display

        public StyleFontScale()
        {
            InitializeComponent();
        }

        //------------------------
        public int FontScale
        {
            get { return _FontScale; }
            set { _FontScale = value; this.Invalidate(); }
        }

        //------------------------
        private void sytarexMetalFontScale_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int intImageIndex = 0;

            //Alter button if mouse is over it
            if (mblnMouseOver) intImageIndex = 1;
            if (!this.Enabled) intImageIndex = 2;

            try
            {
                //Main button
                Bitmap bmp = galdeVo.Properties.Resources.MetalColorPickerBG;

                g.DrawImage(bmp, new Rectangle(BUTTON_LEFT, 0, this.Width - BUTTON_LEFT - BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(2, intImageIndex * BUTTON_HEIGHT, 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, 0, BUTTON_LEFT, BUTTON_HEIGHT),
                    new Rectangle(0, intImageIndex * BUTTON_HEIGHT, BUTTON_LEFT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - BUTTON_RIGHT, 0, BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(5, intImageIndex * BUTTON_HEIGHT, BUTTON_RIGHT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                //Draw scale
                if (this.Enabled)
                {
                    g.DrawImage(galdeVo.Properties.Resources.SMStyleFontSize, 2, 2);
                    TextRenderer.DrawText(g, _FontScale.ToString(), this.Font, new Rectangle(16, 0, this.Width - 25, BUTTON_HEIGHT),
                        Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                }
                else
                    ControlPaint.DrawImageDisabled(g, galdeVo.Properties.Resources.SMStyleFontSize, 2, 2, Color.Gray);
            }
            catch { }
        }

        private void sytarexMetalFontScale_Load(object sender, EventArgs e)
        {
            //Populate popup menu items
            int[] aintScales = { 4, 6, 8, 10, 12, 14, 16, 18, 20, 24, 28, 32, 48 };
            foreach (int i in aintScales)
            {
                //Store the SCALE in tag
                menuPopup.Items.Add(i.ToString(), null, FontScale_Click).Tag = i;
            }
        }

        private void FontScale_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripItem item = sender as System.Windows.Forms.ToolStripItem;

            //Update control's scale
            _FontScale = (int)item.Tag;
            this.Invalidate();

            //Fire event
            if (Changed != null) Changed(this, null);
        }

        private void sytarexMetalFontScale_Click(object sender, EventArgs e)
        {
            Point p = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
            p.Y = p.Y - 2;
            p = this.PointToClient(p);

            menuPopup.Show(this, p, ToolStripDropDownDirection.BelowRight);
        }

        private void sytarexMetalFontScale_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            this.Invalidate();
        }

        private void sytarexMetalFontScale_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            this.Invalidate();
        }
    }
}
