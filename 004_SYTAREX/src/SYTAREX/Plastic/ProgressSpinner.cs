/*
 * Draws an animated busy indicator: twelve short spokes on a ring, each stroked in a shade from a
 * dark-to-light palette. A Windows Forms timer is created and started in InitializeComponent with
 * a 50 ms interval. Each tick steps the shared index current and invalidates the control. OnPaint
 * uses that index to give each spoke its shade, so the gradient appears to revolve. The Enabled
 * property here starts and stops that timer, and disposing the control disposes the timer through
 * the components container.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;


namespace SYTAREX.Plastic
{
    public class ProgressSpinner : UserControl
    {
        public enum CircleSizes
        {
            Normal = 32
        }




        /// <summary>
        /// Number of spokes and palette entries; OnPaint spaces the spokes 360/12 = 30 degrees
        /// apart.
        /// </summary>
        const int lines = 12;

        /// <summary>
        /// Ordered darkest first, so index 0 is the spoke drawn most strongly and index 11 the
        /// faintest.
        /// </summary>
        private Color[] colorLines = new Color[lines] {
            Color.FromArgb(41, 52, 70),
            Color.FromArgb(59, 68, 84),
            Color.FromArgb(78, 86, 100),
            Color.FromArgb(98, 100, 117),
            Color.FromArgb(120, 126, 135),
            Color.FromArgb(136, 142, 149),
            Color.FromArgb(155, 159, 166),
            Color.FromArgb(168, 173, 177),
            Color.FromArgb(184, 188, 191),
            Color.FromArgb(193, 195, 199),
            Color.FromArgb(201, 203, 206),
            Color.FromArgb(206, 208, 211) };

        /// <summary>
        /// Rotation offset in the range 0..11; timer_Tick writes it and OnPaint reads it.
        /// </summary>
        int current = 0;


        public ProgressSpinner()
        {
            // Double buffering with all painting in WM_PAINT keeps the 50 ms repaints from
            // flickering.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint, true);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            
            // Width / 2 is integer division before the float conversion, so the centre snaps to
            // whole pixels, e.g. a width of 33 gives 16.
            float centerX = this.Width / 2;
            float centerY = this.Height / 2;

            // The 2 pixel inset keeps the round 3.2 pixel caps inside the smaller of the two
            // dimensions, e.g. 32x32 gives radius 14.
            double radius = Math.Min(centerX, centerY) - 2;


            // The angle i * PI / 6 places spoke i at i * 30 degrees.
            int segments = lines / 2;

            using (Pen pen = new Pen(Color.Red))
            {
                pen.Width = 3.2f;
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;

                for (int i = 0; i < lines; i++)
                {
                    // Spoke i takes palette entry 11 - (i + current) % 12; with current 0, spoke 0
                    // gets the lightest entry 11 and spoke 11 the darkest entry 0.
                    pen.Color = colorLines[11 - (i + current) % (lines)];
                    // Each spoke runs from radius - 5 out to radius, so spokes are 5 pixels long
                    // whatever the control size.
                    PointF p1 = new PointF(
                        (float)(centerX + (radius - 5) * Math.Cos(i * Math.PI / (segments))),
                        (float)(centerY + (radius - 5) * Math.Sin(i * Math.PI / (segments))));
                    PointF p2 = new PointF(
                        (float)(centerX + radius * Math.Cos((i) * Math.PI / (segments))),
                        (float)(centerY + radius * Math.Sin((i) * Math.PI / (segments))));
                    e.Graphics.DrawLine(pen, p1, p2);
                }
            }
        }


        /// <summary>
        /// Hides the inherited Enabled; it reports and sets only the timer, so a stopped spinner
        /// still paints its last frame and keeps receiving input.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return timer.Enabled;
            }
            set
            {
                if (value)
                {
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                }

                timer.Enabled = value;
            }
        }

       

        protected  void sOnPaint(PaintEventArgs e)
        {
            double centerX = this.Width/2;
            double centerY = this.Height/2;

            double radius = Math.Min(this.Width / 2, this.Height / 2) - 5;
            

            int segments = lines / 2;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
           
            for (int i = 0; i < lines; i++)
            {

                double shortRadius = 0.7 * radius;

                double v = ((i + lines - current) % lines) / 12.0;

                int alpha = (int)(v * 355);
                if (alpha > 255)
                {
                    alpha = 255;
                }

                Color color = Color.FromArgb(alpha, 0, 0, 0);




                Pen pen = new Pen(color);
                pen.Width = 4;
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
 
                PointF p1 = new PointF(
                    (float)(centerX + (radius - shortRadius) * Math.Cos(i * Math.PI / segments)),
                    (float)(centerY + (radius - shortRadius) * Math.Sin(i * Math.PI / segments)));
                PointF p2 = new PointF(
                    (float)(centerX + radius * Math.Cos((i) * Math.PI / segments)),
                    (float)(centerY + radius * Math.Sin((i) * Math.PI / segments)));
                e.Graphics.DrawLine(pen, p1, p2);
                pen.Dispose();
            }
            base.OnPaint(e);
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            // Counting down 0, 11, 10, ... moves the lightest shade from spoke 0 to spoke 1 and
            // on, which is clockwise on screen; a full turn takes 12 ticks, 600 ms.
            current -= 1;
            if (current < 0)
            {
                current = 11;
            }
            this.Invalidate();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so this disposes and stops it as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with Enabled true, so the spinner animates from construction until Enabled is
        /// set false.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ProgressSpinner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ProgressSpinner";
            this.ResumeLayout(false);

        }


        #endregion
    }
}
