using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using ralreTix;
using System.Drawing.Drawing2D;
using System.Diagnostics.CodeAnalysis;
using ralreTix.Properties;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace SYTAREX.Graphite
{
    /// <summary>
    /// The ParentControlDesigner attribute lets child controls be dropped into this box in the
    /// Windows Forms designer.
    /// </summary>
    [DesignerAttribute(typeof(ParentControlDesigner))]
	public class GroupBox : UserControl
    {
        /// <summary>
        /// It is disposed along with the control when Dispose runs with disposing true, and stays
        /// null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the components throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// The top padding of 20 keeps docked children below the caption band. Double buffering and
        /// a transparent back colour let the Paint handler draw the whole look without flicker.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GroupBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "GroupBox";
            this.Padding = new System.Windows.Forms.Padding(2, 20, 2, 2);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexMetalGroupBox_Paint);
            this.ResumeLayout(false);

        }

		public GroupBox()
		{
            InitializeComponent();
			// Every style stretches its drawing to Width or Height, so a resize must repaint the
			// whole control or stale strips would remain.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.ContainerControl, true);
        }

        /// <summary>
        /// Text keeps the caption in its own field instead of the base property, and setting it
        /// repaints the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("The caption that will appear on the tool button.")]
        [Browsable(true)]
        [Category("Appearance")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override String Text
	    {
            get { return mstrCaption; }
            set { mstrCaption = value; Invalidate(); }
	    }

        /// <summary>
        /// Only the GradientCaption and Plastic styles fill the body with this colour.
        /// </summary>
        public Color ClientColor
        {
            get { return mclrBackground; }
            set { mclrBackground = value; Invalidate(); }
        }

        /// <summary>
        /// Style picks the branch in the Paint handler. A value that matches no branch draws
        /// nothing.
        /// </summary>
        public GroupBoxStyles Style
        {
            get { return _Style; }
            set { _Style = value; Invalidate(); }
        }
        String mstrCaption = "Caption";
        Color mclrBackground = SystemColors.Control;
        GroupBoxStyles _Style = GroupBoxStyles.GradientCaption;

        /// <summary>
        /// Each style has its own branch. The empty catch swallows any exception during painting.
        /// </summary>
        private void sytarexMetalGroupBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics Graph = e.Graphics;
            try
            {

                if (_Style == GroupBoxStyles.GradientCaption)
                {
                    
                    Bitmap bmp = Resources.MetalGroupBoxBG;
                    // The bitmap is drawn as three slices: a 6-pixel left cap, a 1-pixel column
                    // stretched across the middle, and a 6-pixel right cap. For Width 100 these
                    // cover x 0–5, 6–93 and 94–99.
                    Graph.DrawImage(bmp, new Rectangle(0, 0, 6, 20), new Rectangle(0, 0, 6, 20), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(6, 0, Width - 12, 20), new Rectangle(6, 0, 1, 20), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(Width - 6, 0, 6, 20), new Rectangle(7, 0, 6, 20), GraphicsUnit.Pixel);
                    Brush brshBG = new SolidBrush(mclrBackground);
                    // The body fill starts at y=20, below the caption band.
                    Graph.FillRectangle(brshBG, 0, 20, Width, Height);
                    // Width-1 and Height-21 keep the right and bottom border lines inside the
                    // client area.
                    Graph.DrawRectangle(new Pen(Color.FromArgb(148, 148, 148)), 0, 20, Width - 1, Height - 21);
                    Graph.DrawString(mstrCaption, Font, new SolidBrush(ForeColor), 5, 4, StringFormat.GenericTypographic);
                }
                else if (_Style == GroupBoxStyles.UnderlineCaption)
                {
                    Graph.DrawString(mstrCaption, Font, new SolidBrush(ForeColor), 0, 0, StringFormat.GenericTypographic);
                    // The underline starts 4 pixels left of and above the measured caption's far
                    // corner. It is Width long and gets clipped at the control edge.
                    SizeF sz = Graph.MeasureString(mstrCaption, Font);
                    Graph.FillRectangle(Brushes.SlateGray, sz.Width - 4, sz.Height - 4, Width, 1);
                }
                else if (_Style == GroupBoxStyles.Office2007)
                {
                    // The header is an 18-pixel band with a dark line at its lower edge.
                    Graph.FillRectangle(new SolidBrush(Color.FromArgb(235, 235, 235)), 0, 0, Width, 18);
                    Graph.DrawLine(Pens.DarkGray, 0, 18, Width, 18);
                    Graph.DrawString(mstrCaption, Font, new SolidBrush(Color.FromArgb(76, 83, 92)), 5, 2, StringFormat.GenericTypographic);
                }
                else if (_Style == GroupBoxStyles.Plastic)
                {
                    Bitmap bmp = Resources.PlasticBoxBG;
                    // cx and cy are the inner span between the 2-pixel borders. For example, Width
                    // 50 gives cx 46.
                    int cx = Width - 2 - 2;
                    int cy = Height - 2 - 2;
                    Graph.FillRectangle(new SolidBrush(mclrBackground), new Rectangle(2, 2, Width - 3, Height - 3));
                    // The edges are stretched from small source tiles. The four corners are drawn
                    // afterwards so they cover the ends of the edges.
                    Graph.DrawImage(bmp, new Rectangle(0, 2, 2, Height - 4), new Rectangle(0, 2, 2, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(Width - 2, 2, 2, cy), new Rectangle(5, 4, 2, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(2, 0, cx, 2), new Rectangle(3, 0, 1, 1), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(2, Height - 2, cx, 2), new Rectangle(3, 8, 1, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(0, 0, 2, 2), new Rectangle(0, 0, 2, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(Width - 2, 0, 2, 2), new Rectangle(5, 0, 2, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(0, Height - 2, 2, 2), new Rectangle(0, 8, 2, 2), GraphicsUnit.Pixel);
                    Graph.DrawImage(bmp, new Rectangle(Width - 2, Height - 2, 2, 2), new Rectangle(5, 8, 2, 2), GraphicsUnit.Pixel);

                    // The caption bar and its text are drawn only when there is a caption.
                    if (mstrCaption.Length > 0)
                    {
                        Bitmap bmpCapBKD = Resources.GroupCaptionBar;
                        // The caption bar uses the same three-slice scheme: one end column, a
                        // stretched middle and the other end column, each 20 pixels tall.
                        Graph.DrawImage(bmpCapBKD, new Rectangle(1, 1, 1, 20), new Rectangle(0, 0, 1, 20), GraphicsUnit.Pixel);
                        Graph.DrawImage(bmpCapBKD, new Rectangle(2, 1, Width - 3, 20), new Rectangle(1, 0, 1, 20), GraphicsUnit.Pixel);
                        Graph.DrawImage(bmpCapBKD, new Rectangle(Width-2, 1, 1, 20), new Rectangle(3, 0, 1, 20), GraphicsUnit.Pixel);
                        Graph.DrawString(mstrCaption, Font, new SolidBrush(ForeColor), 5, 3, StringFormat.GenericTypographic);
                    }
                }
                else if (_Style == GroupBoxStyles.Aperature)
                {
                    // The rectangle starts at x=-1 and is Width+1 wide so its left border falls
                    // outside the control. The gradient angle of 90 runs from light at the top to
                    // darker at the bottom.
                    Rectangle r = new Rectangle(-1, 0, Width + 1, 18);
                    using (LinearGradientBrush brush = new LinearGradientBrush(r, Color.FromArgb(240, 240, 240), Color.FromArgb(193, 193, 193), 90))
                        Graph.FillRectangle(brush, r);
                    Graph.DrawRectangle(Pens.DimGray, r);
                    Graph.DrawString(mstrCaption, Font, new SolidBrush(Color.FromArgb(76, 83, 92)), 5, 3, StringFormat.GenericTypographic);
                }
            }
            catch { }
        }

	}


}
