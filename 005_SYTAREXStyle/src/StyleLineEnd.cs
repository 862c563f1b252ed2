/*
 * Shows the current line cap as a black sample line, capped at its start or its end as
 * PreviewStyle says, on a button drawn from a bitmap resource, and on click drops a context menu
 * of the caps Flat to ArrowAnchor. The menu is filled once on Load, each item holding a sample
 * image and its cap in Tag; choosing one stores the cap, repaints and raises Changed with null
 * arguments. Setting LineCapStyle in code repaints without raising Changed.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace SYTAREX.Style
{
    public partial class StyleLineEnd : UserControl
    {
        public enum LineCapModes
        {
            Start,
            End
        }

        public event EventHandler Changed;

        private bool mblnMouseOver;
        private LineCap _LineCapStyle = LineCap.Flat;           // cap to display
        private LineCapModes _PreviewStyle = LineCapModes.Start;

        public StyleLineEnd()
        {
            InitializeComponent();
        }

        //------------------------
        public LineCap LineCapStyle
        {
            get { return _LineCapStyle; }
            set { _LineCapStyle = value; this.Invalidate(); }
        }

        /// <summary>
        /// Which end of the sample lines carries the cap, and which icon is shown.
        /// </summary>
        public LineCapModes PreviewStyle
        {
            get { return _PreviewStyle; }
            set { _PreviewStyle = value; this.Invalidate(); }
        }

        //------------------------
        private void sytarexMetalLineEnd_Paint(object sender, PaintEventArgs e)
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
                Bitmap bmpIcon = (_PreviewStyle == LineCapModes.Start) ? galdeVo.Properties.Resources.SMStyleCapStart : galdeVo.Properties.Resources.SMStyleCapEnd;

                g.DrawImage(bmp, new Rectangle(BUTTON_LEFT, 0, this.Width - BUTTON_LEFT - BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(2, intImageIndex * BUTTON_HEIGHT, 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, 0, BUTTON_LEFT, BUTTON_HEIGHT),
                    new Rectangle(0, intImageIndex * BUTTON_HEIGHT, BUTTON_LEFT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - BUTTON_RIGHT, 0, BUTTON_RIGHT, BUTTON_HEIGHT),
                    new Rectangle(5, intImageIndex * BUTTON_HEIGHT, BUTTON_RIGHT, BUTTON_HEIGHT), GraphicsUnit.Pixel);

                //Draw line cap
                if (this.Enabled)
                {
                    g.DrawImage(bmpIcon, 2, 2);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    Pen p = SamplePen(_LineCapStyle);
                    g.DrawLine(p, 18, 7, this.Width - 14, 7);
                    p.Dispose();
                }
                else
                    ControlPaint.DrawImageDisabled(g, bmpIcon, 2, 2, Color.Gray);
            }
            catch { }
        }

        private Pen SamplePen(LineCap Cap)
        {
            Pen p = new Pen(Color.Black, 2);
            if (_PreviewStyle == LineCapModes.Start)
                p.StartCap = Cap;
            else
                p.EndCap = Cap;
            return p;
        }

        private void sytarexMetalLineEnd_Load(object sender, EventArgs e)
        {
            //Populate popup menu items
            AddStyleToMenu(LineCap.Flat);
            AddStyleToMenu(LineCap.Square);
            AddStyleToMenu(LineCap.Round);
            AddStyleToMenu(LineCap.Triangle);
            AddStyleToMenu(LineCap.NoAnchor);
            AddStyleToMenu(LineCap.SquareAnchor);
            AddStyleToMenu(LineCap.RoundAnchor);
            AddStyleToMenu(LineCap.DiamondAnchor);
            AddStyleToMenu(LineCap.ArrowAnchor);
        }

        private void AddStyleToMenu(LineCap Cap)
        {
            //Create sample icon
            //... 32-bit ARGB bitmap
            Image img = new Bitmap(menuPopup.ImageScalingSize.Width, 16, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(img);

            // draw example, capped 8 pixels in from either edge
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen p = SamplePen(Cap);
            g.DrawLine(p, 8, 8, img.Width - 8, 8);
            p.Dispose();
            g.Dispose();

            //Create new menu item
            System.Windows.Forms.ToolStripItem mi = menuPopup.Items.Add(Cap.ToString(), img, LineCap_Click);

            //Store the sample CAP in tag
            mi.Tag = Cap;
        }

        private void LineCap_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripItem item = sender as System.Windows.Forms.ToolStripItem;

            //Update control's cap
            _LineCapStyle = (LineCap)item.Tag;
            this.Invalidate();

            //Fire event
            if (Changed != null) Changed(this, null);
        }

        private void sytarexMetalLineEnd_Click(object sender, EventArgs e)
        {
            Point p = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
            p.Y = p.Y - 2;
            p = this.PointToClient(p);

            menuPopup.Show(this, p, ToolStripDropDownDirection.BelowRight);
        }

        private void sytarexMetalLineEnd_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            this.Invalidate();
        }

        private void sytarexMetalLineEnd_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            this.Invalidate();
        }
    }
}
