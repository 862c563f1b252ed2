/*
 * Shows the current dash style as a black sample line on a button drawn from a bitmap resource,
 * and on click drops a context menu of the dash styles Solid to DashDotDot. The menu is filled
 * once on Load, each item holding a sample image and its style in Tag; choosing one stores the
 * style, repaints and raises Changed with null arguments. Setting LineStyle in code repaints
 * without raising Changed.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace SYTAREX.Style
{
    public partial class StyleLineStyle : UserControl
    {
        public event EventHandler Changed;

        private bool mblnMouseOver;
        private DashStyle _LineStyle = DashStyle.Solid;           // style to display

        public StyleLineStyle()
        {
            InitializeComponent();
        }

        //------------------------
        public DashStyle LineStyle
        {
            get { return _LineStyle; }
            set { _LineStyle = value; this.Invalidate(); }
        }

        //------------------------
        private void sytarexMetalLineStyle_Paint(object sender, PaintEventArgs e)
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

                //Draw line style
                if (this.Enabled)
                {
                    g.DrawImage(galdeVo.Properties.Resources.SMStyleDashes, 2, 2);
                    Pen p = new Pen(Color.Black, 1);
                    p.DashStyle = _LineStyle;
                    g.DrawLine(p, 16, 7, this.Width - 12, 7);
                    p.Dispose();
                }
                else
                    ControlPaint.DrawImageDisabled(g, galdeVo.Properties.Resources.SMStyleDashes, 2, 2, Color.Gray);
            }
            catch { }
        }

        private void sytarexMetalLineStyle_Load(object sender, EventArgs e)
        {
            //Populate popup menu items
            AddStyleToMenu(DashStyle.Solid);
            AddStyleToMenu(DashStyle.Dash);
            AddStyleToMenu(DashStyle.Dot);
            AddStyleToMenu(DashStyle.DashDot);
            AddStyleToMenu(DashStyle.DashDotDot);
        }

        private void AddStyleToMenu(DashStyle LineStyle)
        {
            //Create sample icon
            //... 32-bit ARGB bitmap
            Image img = new Bitmap(menuPopup.ImageScalingSize.Width, 16, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(img);

            // draw example
            Pen p = new Pen(Color.Black, 2);
            p.DashStyle = LineStyle;
            g.DrawLine(p, 1, 8, 100, 8);
            p.Dispose();
            g.Dispose();

            //Create new menu item
            System.Windows.Forms.ToolStripItem mi = menuPopup.Items.Add(LineStyle.ToString(), img, LineStyle_Click);

            //Store the sample STYLE in tag
            mi.Tag = LineStyle;
        }

        private void LineStyle_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripItem item = sender as System.Windows.Forms.ToolStripItem;

            //Update control's style
            _LineStyle = (DashStyle)item.Tag;
            this.Invalidate();

            //Fire event
            if (Changed != null) Changed(this, null);
        }

        private void sytarexMetalLineStyle_Click(object sender, EventArgs e)
        {
            Point p = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
            p.Y = p.Y - 2;
            p = this.PointToClient(p);

            menuPopup.Show(this, p, ToolStripDropDownDirection.BelowRight);
        }

        private void sytarexMetalLineStyle_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            this.Invalidate();
        }

        private void sytarexMetalLineStyle_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            this.Invalidate();
        }
    }
}
