/*
 * Draws a fixed 51-pixel round dial whose knob and centre label show an integer angle, and lets
 * the user set that angle by clicking or left-dragging. Load computes the dial rectangle and its
 * centre point, which Paint, ProjectFromOrigin and the mouse handlers all share; until Load runs,
 * the centre is (0,0). The mouse handlers turn the pointer position into degrees with XYToDegrees
 * and assign Angle, whose setter repaints at once. Angles run counterclockwise from the positive x
 * axis, so 0 points right and 90 points up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ralreTix.AngleSelector
{
    public class AngleSelector : System.Windows.Forms.UserControl
    {
        private System.Drawing.Rectangle drawRegion;
        /// <summary>
        /// Dial centre in client coordinates, shared by knob, tick and label drawing and by the
        /// mouse-to-angle conversion.
        /// </summary>
        private System.Drawing.Point origin;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AngleSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(51, 51);
            this.MinimumSize = new System.Drawing.Size(51, 51);
            this.Name = "AngleSelector";
            this.Size = new System.Drawing.Size(51, 51);
            this.Load += new System.EventHandler(this.AngleSelector_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AngleSelector_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AngleSelector_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AngleSelector_MouseDown);
            this.Resize += new System.EventHandler(this.AngleSelector_Resize);
            this.ResumeLayout(false);
        }


        private System.ComponentModel.IContainer components = null;
        private int _intAngle = 0;
        /// <summary>
        /// Degrees between tick marks; zero or less draws no ticks.
        /// </summary>
        private float _fltTickFrequency = 0;

        public AngleSelector()
        {
            InitializeComponent();
        }

        public int Angle
        {
            get { return _intAngle; }
            // Only values above 360 wrap to 0; 360 itself and negative values are kept. Refresh
            // repaints synchronously, so the knob follows the mouse during a drag.
            set
            {
                _intAngle = value;
                if (_intAngle > 360) _intAngle = 0;
                this.Refresh();
            }
        }


        public float TickFrequency
        {
            get { return _fltTickFrequency; }
            set
            {
                _fltTickFrequency = value;
                this.Invalidate();
            }
        }
        private void AngleSelector_Resize(object sender, EventArgs e)
        {
            this.Width = this.Height;

        }

        /// <summary>
        /// For the 51x51 control the region becomes (2,2,47,47) and, by integer division, origin =
        /// (47/2 + 2, 47/2 + 2) = (25,25).
        /// </summary>
        private void setDrawRegion()
        {

            drawRegion = new Rectangle(0, 0, this.Width, this.Height);

            //Shift the top and left by two pixels for the light reflection and a 1 width border
            drawRegion.X += 2;
            drawRegion.Y += 2;

            //Subtract the top and left out of the width and height to teh
            //bottem and right side get a complete ellipse
            drawRegion.Width -= 4;
            drawRegion.Height -= 4;
            int rad = 2;

            origin = new Point((drawRegion.Width / 2) + rad, (drawRegion.Height / 2) + rad);
            this.Refresh();
        }

        private void AngleSelector_Load(object sender, EventArgs e)
        {
            setDrawRegion();
        }

        /// <summary>
        /// Converts degrees to radians and steps Distance pixels out from origin; y is subtracted
        /// because screen y grows downward. Example: Angle 90, Distance 17 from (25,25) gives
        /// (25,8), straight up.
        /// </summary>
        private PointF ProjectFromOrigin(float Angle, float Distance)
        {
            return new PointF((float)(Distance * Math.Cos(Angle * Math.PI / 180)) + origin.X, (float)(origin.Y - Distance * Math.Sin(Angle * Math.PI / 180.0)));
        }

        private void AngleSelector_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen p = new Pen(Color.FromArgb(86, 103, 141), 3))
            using (LinearGradientBrush lgb = new LinearGradientBrush(drawRegion, Color.FromArgb(229, 229, 229), Color.FromArgb(156, 160, 168), 125.0F))
            {
                // The outline goes first, so the fill covers the inner half of the 3-pixel pen and
                // only the outer rim shows.
                g.DrawEllipse(p, drawRegion);
                g.FillEllipse(lgb, drawRegion);
            }

            if (_fltTickFrequency > 0)
            {
                // Ticks span radius 19 to 22 at 0, f, 2f and so on below 360; TickFrequency 45
                // gives eight ticks.
                for (float a = 0; a < 360; a += _fltTickFrequency)
                {
                    g.DrawLine(Pens.DimGray, ProjectFromOrigin(a, 19), ProjectFromOrigin(a, 22));
                }
            }
            //the sphere
            PointF knob = this.ProjectFromOrigin(Angle, 17);
            RectangleF knobRect = new RectangleF(knob.X - 4, knob.Y - 4, 9, 9);

            using (LinearGradientBrush kgb = new LinearGradientBrush(knobRect, Color.FromArgb(229, 229, 229), Color.FromArgb(156, 160, 168), 90.0F))
            using (Pen kp = new Pen(Color.FromArgb(129, 135, 147), 3))
            {
                g.DrawEllipse(kp, knobRect);
                g.FillEllipse(kgb, knobRect);
            }

   

            using (System.Drawing.Font f = new System.Drawing.Font("Arial Unicode MS", 7, FontStyle.Bold))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                // Two light copies offset 0.8 pixel diagonally sit under the black text to give it
                // a pale halo.
                g.DrawString(_intAngle.ToString(), f, Brushes.Gainsboro, origin.X + .80f, origin.Y + .80f, sf);
                g.DrawString(_intAngle.ToString(), f, Brushes.Gainsboro, origin.X - .80f, origin.Y - .80f, sf);
                g.DrawString(_intAngle.ToString(), f, Brushes.Black, origin.X, origin.Y, sf);
            }

        }

        /// <summary>
        /// Splits by quadrant around origin: the arctangent of horizontal over vertical offset is
        /// the angle from the vertical axis, then turned into a counterclockwise angle from the
        /// right. Example: 10 right and 10 above gives 90 - 45 = 45; 10 left and 10 below gives 270
        /// - 45 = 225.
        /// </summary>
        private float XYToDegrees(Point xy, Point origin)
        {
            double Degrees = 0.0d;
            // The centre gives no direction, so the angle stays.
            if (xy == origin)
                return _intAngle;
            if (xy.Y < origin.Y)
            {
                if (xy.X > origin.X)
                {
                    Degrees = (double)(xy.X - origin.X) / (double)(origin.Y - xy.Y);
                    Degrees = Math.Atan(Degrees);
                    Degrees = 90.0d - (Degrees * 180 / Math.PI);
                }
                else
                {
                    Degrees = (double)(origin.X - xy.X) / (double)(origin.Y - xy.Y);
                    Degrees = Math.Atan(-Degrees);
                    Degrees = 90.0d - (Degrees * 180 / Math.PI);
                }
            }
            else
            {
                // A point level with the centre has zero vertical offset; double division gives
                // infinity, so a point to the right yields 270 + 90 = 360 and one to the left
                // yields 270 - 90 = 180.
                if (xy.X > origin.X)
                {
                    Degrees = (double)(xy.X - origin.X) / (double)(xy.Y - origin.Y);
                    Degrees = Math.Atan(-Degrees);
                    Degrees = 270.0d - (Degrees * 180 / Math.PI);
                }
                else
                {
                    Degrees = (double)(origin.X - xy.X) / (double)(xy.Y - origin.Y);
                    Degrees = Math.Atan(Degrees);
                    Degrees = 270.0d - (Degrees * 180 / Math.PI);
                }
            }
            return (float)Degrees;
        }

        private void AngleSelector_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast truncates, so 44.9 degrees becomes 44.
            Angle = (int)XYToDegrees(e.Location, origin);
        }

        private void AngleSelector_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Angle = (int)XYToDegrees(e.Location, origin);
            }
        }
    }
}
