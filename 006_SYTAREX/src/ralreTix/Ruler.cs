/*
 * Paints a measuring ruler along the top of its area, or along the left when docked left, with
 * ticks placed by a pixels-per-unit scale and a pixel position for zero. OnPaint fills a gradient,
 * draws the inner edge line, then runs the tick routine twice: short unlabelled ticks every unit
 * and longer labelled ticks every ten units, each pass skipped when its spacing is under 4 pixels.
 * The left variant rotates the Graphics so the same horizontal logic draws upward from the bottom.
 * Setting any property repaints only when the value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ralreTix
{
    public class Ruler : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Pixels per unit; the default 3 means unit ticks (3 px apart) are skipped and only the
        /// labelled ten-unit ticks, 30 px apart, appear.
        /// </summary>
        private float _fltScale = 3;
        /// <summary>
        /// Pixel position of the zero mark, measured from the left edge, or from the top when
        /// docked left.
        /// </summary>
        private float _fltZeroLocation = 0;
        private ScaleUnits _ScaleMode = ScaleUnits.mm;


        private System.ComponentModel.IContainer components = null;
        public Ruler()
        {
            InitializeComponent();


            // All painting happens in OnPaint into a back buffer, with no separate background
            // erase, which keeps redraws from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        public float UnitScale
        {
            get
            {
                return _fltScale;
            }
            set
            {
                // Invalidating before the assignment still works because the repaint runs later
                // from the message loop, after the new value is stored.
                if (_fltScale != value) Invalidate();
                _fltScale = value;
            }
        }

        public float ZeroLocation
        {
            get
            {
                return _fltZeroLocation;
            }
            set
            {
                if (_fltZeroLocation != value) Invalidate();
                _fltZeroLocation = value;
            }
        }

        public ScaleUnits ScaleMode
        {
            get
            {
                return _ScaleMode;
            }
            set
            {
                if (_ScaleMode != value) Invalidate();
                _ScaleMode = value;
            }

        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            
            Graphics dc = e.Graphics;



            int LongSize;
            Point dest;
            // Only DockStyle.Left gives a vertical ruler; every other dock value, None included,
            // draws a horizontal one. LongSize is the last pixel across the ruler, where the edge
            // line and tick bases sit.
            if (this.Dock == DockStyle.Left)
            {
                LongSize = this.ClientSize.Width - 1;
                dest = new Point(LongSize, 0);
            }
            else
            {
                LongSize = this.ClientSize.Height - 1;
                dest = new Point(0, LongSize);
            }


            using (System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), dest, Color.White, Color.LightGray))
            {
                dc.FillRectangle(lgb, this.ClientRectangle);
            }
            //Draw the edge
            if (this.Dock == DockStyle.Left)
            {
                dc.DrawLine(Pens.Black, LongSize, this.ClientSize.Height, LongSize, 0);

                //Tic display
                DrawTicsLeft(dc, _fltScale, _fltZeroLocation, LongSize, 4, 1, false);
                DrawTicsLeft(dc, _fltScale, _fltZeroLocation, LongSize, 8, 10, true);
            }
            else
            {
                dc.DrawLine(Pens.Black, 0, LongSize, this.ClientSize.Width, LongSize);

                //Tic display
                DrawTicsTop(dc, _fltScale, _fltZeroLocation, LongSize, 4, 1, false);
                DrawTicsTop(dc, _fltScale, _fltZeroLocation, LongSize, 8, 10, true);
            }
        }


        private void DrawTicsTop(Graphics dc, float Scale, float ZeroLocation, int RulerSize, int TicSize, int TicIncrement, bool ShowLabel)
        {

            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Center;

                float increment;
                int tickLabel;
                float ys;
                float ypos = 0;


                // Example: Scale 3 with TicIncrement 1 gives 3 and returns; with TicIncrement 10
                // it gives 30.
                increment = Scale * TicIncrement;
                if (increment < 4) return;
                tickLabel = 0;
                // Finds a first tick on the grid ZeroLocation + k*increment with label
                // k*TicIncrement. Example: ZeroLocation 45, increment 30: k = -ceil(1.5) = -2,
                // first tick at 45 - 60 = -15 labelled -20, then 15 labelled -10 and 45 labelled
                // 0.
                if (ZeroLocation > 0)
                {
                    tickLabel = -(int)(Math.Ceiling(ZeroLocation / (increment)));
                    ys = ZeroLocation + tickLabel * (increment);
                    tickLabel *= TicIncrement;
                }
                else
                {
                    // ZeroLocation 0 gives k = 0, a first tick at 0 labelled 0; negative values
                    // start further left and the loop draws the off-screen ticks too.
                    tickLabel = (int)(Math.Floor(ZeroLocation / (increment)));
                    ys = ZeroLocation + tickLabel * (increment);
                    tickLabel *= TicIncrement;
                }

                int w;
                w = this.ClientRectangle.Width;
                ypos = ys;
                while (ypos < w)
                {
                    //Draw the tic
                    dc.DrawLine(Pens.DimGray, ypos, RulerSize, ypos, RulerSize - TicSize);
                    if (ShowLabel)
                    {
                        // Inch mode shows tens of units by integer division, so label 20 prints as
                        // 2; labelled ticks are multiples of ten, so nothing is lost.
                        if (_ScaleMode == ScaleUnits.IN)
                            dc.DrawString((tickLabel / 10).ToString(), this.Font, Brushes.DimGray, ypos, 1, sf);
                        else
                            dc.DrawString(tickLabel.ToString(), this.Font, Brushes.DimGray, ypos, 1, sf);
                        tickLabel += TicIncrement;
                    }
                    ypos += increment;
                }
            }

        }

        private void DrawTicsLeft(Graphics dc, float Scale, float ZeroLocation, int RulerSize, int TicSize, int TicIncrement, bool ShowLabel)
        {

            float increment = Scale * TicIncrement;

            if (increment < 4) return;
            // Translate then rotate maps drawing point (x, y) to screen (y, Height - x): x now
            // runs upward from the bottom and y becomes the horizontal position, so the top-ruler
            // tick logic is reused unchanged.
            dc.TranslateTransform(0, this.ClientRectangle.Height);
            dc.RotateTransform(-90);
            // Turns the zero's distance below the top into a distance above the bottom. Example:
            // Height 300 and ZeroLocation 50 give 250, which lands at screen y 50.
            ZeroLocation = this.ClientRectangle.Height - ZeroLocation;
            float ypos = 0;

            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Center;
                int tickLabel = 0;
                float ys;
                if (ZeroLocation > 0)
                {
                    tickLabel = -(int)(Math.Ceiling(ZeroLocation / (increment)));
                    ys = ZeroLocation + tickLabel * (increment);
                    tickLabel *= TicIncrement;
                }
                else
                {
                    tickLabel = (int)(Math.Floor(ZeroLocation / (increment)));
                    ys = ZeroLocation + tickLabel * (increment);
                    tickLabel *= TicIncrement;
                }

                int Height = this.ClientRectangle.Height;
                ypos = ys;
                while (ypos < Height)
                {
                    //Draw the tic
                    dc.DrawLine(Pens.DimGray, ypos, RulerSize, ypos, RulerSize - TicSize);
                    if (ShowLabel)
                    {
                        if (_ScaleMode == ScaleUnits.IN)
                            dc.DrawString((tickLabel / 10).ToString(), this.Font, Brushes.DimGray, ypos, 1, sf);
                        else
                            dc.DrawString((tickLabel).ToString(), this.Font, Brushes.DimGray, ypos, 1, sf);
                        tickLabel += TicIncrement;
                    }
                    ypos += increment;
                }
            }

            // Restores the identity transform; without it the second call from OnPaint would stack
            // another translate and rotate onto this one. The early return above exits before any
            // transform is applied.
            dc.ResetTransform();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Ruler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Ruler";
            this.Size = new System.Drawing.Size(761, 30);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// mm labels show raw unit counts; IN divides them by ten.
        /// </summary>
        public enum ScaleUnits
        {
            mm = 0,
            IN = 1
        }



    }



}
