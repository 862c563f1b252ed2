/*
 * Shows the current line weight as a black sample line on a button drawn from a bitmap resource,
 * and on click drops a context menu of weights 1 to 9. The menu is filled once on Load, each item
 * holding a sample image and its weight in Tag; choosing one stores the weight, repaints and
 * raises Changed with null arguments. Setting LineWeight in code repaints without raising Changed.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Drawing.Imaging;


namespace SYTAREX.Style
{
    public partial class StyleLineWeight : UserControl
    {
        public event EventHandler Changed;

        private bool mblnMouseOver;
        private float _LineWeight = 1f;           // weight to display

        public StyleLineWeight()
        {
            InitializeComponent();
        }

        //------------------------
        public float LineWeight
        {
            get { return _LineWeight; }
            set { _LineWeight = value; this.Invalidate(); }
        }

        //------------------------
        private void sytarexMetalLineWeight_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int intImageIndex = 0;

            //Alter button if mouse is over it
            if (mblnMouseOver) intImageIndex = 1;
            // A disabled control uses the third image row even while hovered.
            if (!this.Enabled) intImageIndex = 2;

            try
            {
                //Main button
                Bitmap bmp = galdeVo.Properties.Resources.MetalColorPickerBG;

                // Three pieces: a 3-pixel left cap, a 9-pixel right cap from source columns 5 to
                // 13, and source column 2 stretched between them. At the default 40-pixel width
                // the middle spans 28 pixels from x 3 and the right cap starts at x 31.
                g.DrawImage(bmp, new Rectangle(BUTTON_LEFT, 0, this.Width - BUTTON_LEFT - BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(2, intImageIndex * BUTTON_HEIGHT, 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, 0, BUTTON_LEFT, BUTTON_HEIGHT),
                    new Rectangle(0, intImageIndex * BUTTON_HEIGHT, BUTTON_LEFT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - BUTTON_RIGHT, 0, BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(5, intImageIndex * BUTTON_HEIGHT, BUTTON_RIGHT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                //Draw line style
                if (this.Enabled)
                {
                    g.DrawImage(galdeVo.Properties.Resources.SMStyleWeight, 2, 2);
                    Pen p = new Pen(Color.Black, _LineWeight);
                    // The line runs at y 7 from x 16 to 12 pixels short of the right edge, 16 to
                    // 28 at the default width.
                    g.DrawLine(p, 16, 7, this.Width - 12, 7);
                    p.Dispose();
                }
                else
                    ControlPaint.DrawImageDisabled(g, galdeVo.Properties.Resources.SMStyleWeight, 2, 2, Color.Gray);
            }
            catch { }
        }

        private void sytarexMetalLineWeight_Load(object sender, EventArgs e)
        {
            //Populate popup menu items
            for (int i = 1; i < 10; i++)
            {
                // Each int is passed as a float, so items read "1" to "9" and each Tag holds a
                // boxed float.
                AddWeightToMenu(i);
            }
        }

        private void AddWeightToMenu(float LineWeight)
        {
            //Create sample icon
            //... 32-bit ARGB bitmap
            Image img = new Bitmap(menuPopup.ImageScalingSize.Width, 16, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(img);

            // draw example
            // 1, 8 to 100, 8
            Pen p = new Pen(Color.Black, LineWeight);
            // The image is 60 by 16 pixels with the designer's ImageScalingSize, so the line is
            // clipped at x 60; a 9-pixel pen centered on y 8 still fits.
            g.DrawLine(p, 1, 8, 100, 8);
            p.Dispose();

            //Create new menu item
            System.Windows.Forms.ToolStripItem mi = menuPopup.Items.Add(LineWeight.ToString(), img, LineWeight_Click);

            //Store the sample WEIGHT in tag
            mi.Tag = LineWeight;
        }

        private void LineWeight_Click(object sender, EventArgs e)
        {
            // The later (float) cast unboxes Tag, which only succeeds because AddWeightToMenu
            // stored a float.
            System.Windows.Forms.ToolStripItem item = sender as System.Windows.Forms.ToolStripItem;

            //Update control's style
            _LineWeight = (float)item.Tag;
            this.Invalidate();

            //Fire event
            if (Changed != null) Changed(this, null);
        }

        private void sytarexMetalLineWeight_Click(object sender, EventArgs e)
        {
            // Maps the lower-left corner from parent to screen to client coordinates and lifts it
            // 2 pixels, giving (0, 13) for a 15-pixel height, so the menu overlaps the bottom
            // edge; this needs a Parent.
            Point p = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
            p.Y = p.Y - 2;
            p = this.PointToClient(p);

            menuPopup.Show(this, p, ToolStripDropDownDirection.BelowRight);
        }

        private void sytarexMetalLineWeight_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            this.Invalidate();
        }

        private void sytarexMetalLineWeight_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            this.Invalidate();
        }
    }
}
