/*
 * Level slider, as used for alpha: a skinned 15-pixel track with GradientImage stretched inside it
 * and a handle at the value's position. Pressing or dragging with the left button moves the
 * handle and raises Change; setting Value from code only repaints. The owner may draw into
 * GradientImage (the colour palette paints the current hue's alpha fade there) and invalidate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Style
{
    /// <summary>
    /// Change is raised only by mouse dragging, with the mouse event arguments; setting Value from
    /// code never raises it.
    /// </summary>
    [DefaultEvent("Change")]
    public class StyleLevelSlider : UserControl
    {
        public event EventHandler Change;

        private const int SIDE_WIDTH = 3;
        private const int SLIDER_HEIGHT = 15;
        private float _fltMin = 0;
        private float _fltMax = 100;
        private float _fltValue = 0;
        private Bitmap _bmpGradient;
        private readonly Image _imgHandle = galdeVo.Properties.Resources.LevelSliderHandle;
        /// <summary>
        /// Read from the handle image in the constructor; the handle's left edge travels from 0 to
        /// Width minus this width.
        /// </summary>
        private int _intHandleWidth;

        public StyleLevelSlider()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _intHandleWidth = _imgHandle.Width;
        }

        [Category("Data"), Description("Specifies the minimum allowable value.")]
        public float Min
        {
            get { return _fltMin; }
            set { _fltMin = value; ValidateProperties(); Invalidate(); }
        }
        [Category("Data"), Description("Specifies the maximum allowable value.")]
        public float Max
        {
            get { return _fltMax; }
            set { _fltMax = value; ValidateProperties(); Invalidate(); }
        }
        [Category("Data"), Description("Specifies the value.")]
        public float Value
        {
            get { return _fltValue; }
            set { _fltValue = value; ValidateProperties(); Invalidate(); }
        }
        [Category("Appearance"), Description("The image shown inside the track.")]
        public Bitmap GradientImage
        {
            get { return _bmpGradient; }
            set { _bmpGradient = value; Invalidate(); }
        }

        /// <summary>
        /// Raises the value to Min first and then lowers it to Max, so if Min is set above Max the
        /// value ends at Max.
        /// </summary>
        private void ValidateProperties()
        {
            if (_fltValue < _fltMin)
                _fltValue = _fltMin;
            if (_fltValue > _fltMax)
                _fltValue = _fltMax;
        }

        private int ValueToScreen(float Value)
        {
            // Worked example: Width 150, a 10-pixel handle, range 0 to 100 and Value 50 give 140 /
            // 100 * 50 = 70.
            return (int)Math.Floor((Width - _intHandleWidth) / (_fltMax - _fltMin) * (Value - _fltMin));
        }

        private float ScreenToValue(int X)
        {
            // Inverse of ValueToScreen, clamped to the range: with the same numbers, X = 70 gives
            // 70 / 140 * 100 = 50.
            float Val = (float)X / (Width - _intHandleWidth) * (_fltMax - _fltMin) + _fltMin;
            return Math.Min(Math.Max(Val, _fltMin), _fltMax);
        }

        private void StyleLevelSlider_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                // Track: 3-pixel caps from each end of the skin, its column 4 stretched between.
                Bitmap bmp = galdeVo.Properties.Resources.LevelSliderBG;
                g.DrawImage(bmp, new Rectangle(SIDE_WIDTH, 0, Width - SIDE_WIDTH - SIDE_WIDTH, SLIDER_HEIGHT), new Rectangle(4, 0, 1, SLIDER_HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(0, 0, SIDE_WIDTH, SLIDER_HEIGHT), new Rectangle(0, 0, SIDE_WIDTH, SLIDER_HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, SLIDER_HEIGHT), new Rectangle(bmp.Width - SIDE_WIDTH, 0, SIDE_WIDTH, SLIDER_HEIGHT), GraphicsUnit.Pixel);
                // The gradient is squeezed into the 7-pixel band starting 4 pixels down, between
                // the two caps.
                if (_bmpGradient != null)
                    g.DrawImage(_bmpGradient, new Rectangle(SIDE_WIDTH, 4, Width - SIDE_WIDTH - SIDE_WIDTH, 7));
                // When disabled, the handle is left out and only the track and gradient show.
                if (Enabled)
                    g.DrawImage(_imgHandle, ValueToScreen(_fltValue), 0);
            }
            catch { }
        }

        private void StyleLevelSlider_HandleMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !Enabled)
                return;
            // Half the handle width is subtracted so the cursor sits on the handle's centre; a
            // press at x = 75 with a 10-pixel handle maps from x = 70.
            _fltValue = ScreenToValue(e.X - _intHandleWidth / 2);
            if (Change != null)
                Change(this, e);
            // Refresh repaints at once, so the handle keeps up during a drag instead of waiting
            // for a queued paint.
            Refresh();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StyleLevelSlider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(500, SLIDER_HEIGHT);
            this.MinimumSize = new System.Drawing.Size(25, SLIDER_HEIGHT);
            this.Name = "StyleLevelSlider";
            this.Size = new System.Drawing.Size(150, SLIDER_HEIGHT);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.StyleLevelSlider_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StyleLevelSlider_HandleMove);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StyleLevelSlider_HandleMove);
            this.ResumeLayout(false);
        }
    }
}
