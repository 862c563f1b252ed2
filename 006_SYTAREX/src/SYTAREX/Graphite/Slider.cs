/*
 * Lets the user pick a float between Min and Max on a horizontal slider drawn from bitmap
 * resources, with a 7-pixel track and a handle image placed at the value's position. Pressing or
 * dragging with the left button turns the mouse x into a clamped value and raises Change on each
 * move, and releasing any mouse button raises Changed. Setting Min, Max or Value from code clamps
 * Value and repaints without raising either event. ValueToScreen and ScreenToValue are public, so
 * callers can use the same pixel mapping that painting and dragging use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ralreTix.Properties;
using System.Drawing.Drawing2D;
using ralreTix;
namespace SYTAREX.Graphite
{
    public class Slider : System.Windows.Forms.UserControl
    {
        public event EventHandler Change;
        public event EventHandler Changed;
        private float _fltMin = 0;
        private float _fltMax = 100;
        private float _fltValue = 0;
        private bool _blnFillVisible = false;
        private readonly Image _imgHandle = Resources.MetalSliderHandle4;
        /// <summary>
        /// Overwritten in the constructor with the handle image's width, which then sets both the
        /// handle's travel range and the height cap in the Resize handler.
        /// </summary>
        private int HANDLE_WIDTH = 4;
        private System.ComponentModel.IContainer components = null;

        public Slider()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            HANDLE_WIDTH = _imgHandle.Width;
        }



        [Description("Specifies the minimum allowable value.")]
        [Category("Data")]
        public float Min
        {
            get { return _fltMin; }
            set
            {
                _fltMin = value;
                ValidateProperties();
                Invalidate();
            }
        }
        [Category("Data"),
         Description("Specifies the maximum allowable value.")]
        public float Max
        {
            get { return _fltMax; }
            set
            {
                _fltMax = value;
                ValidateProperties();
                Invalidate();
            }
        }
        [Category("Data"),
         Description("Specifies the value.")]
        public float Value
        {
            get { return _fltValue; }
            set
            {
                _fltValue = value;
                ValidateProperties();
                Invalidate();
            }
        }
        public bool FillVisible
        {
            get { return _blnFillVisible; }
            set { _blnFillVisible = value; Invalidate(); }
        }

        private void ValidateProperties()
        {
            // Raises the value to Min first and then lowers it to Max, so if Min is set above Max
            // the value ends at Max.
            if (_fltValue < _fltMin)
                _fltValue = _fltMin;
            if (_fltValue > _fltMax)
                _fltValue = _fltMax;
        }

        private void sytarexSlider_Paint(object sender, PaintEventArgs e)
        {
            Image bmpSlideBG;
            // FillVisible only picks which track skin is used; both skins are sliced at the same
            // columns below.
            if (_blnFillVisible)
                bmpSlideBG = Resources.SlideBGFill;
            else
                bmpSlideBG = Resources.SlideBG;
            int X = ValueToScreen(_fltValue);

            try
            {
                Graphics Graph = e.Graphics;
                // Left of the handle the track stretches skin column 3; from X to the right cap it
                // stretches column 5, which is drawn afterwards and so covers the fill's overlap
                // past X.
                Graph.DrawImage(bmpSlideBG, new Rectangle(3, 3, X, 7), new Rectangle(3, 0, 1, 7), GraphicsUnit.Pixel); //Fill
                Graph.DrawImage(bmpSlideBG, new Rectangle(X, 3, Width - X - 3, 7), new Rectangle(5, 0, 1, 7), GraphicsUnit.Pixel);
                Graph.DrawImage(bmpSlideBG, new Rectangle(0, 3, 3, 7), new Rectangle(0, 0, 3, 7), GraphicsUnit.Pixel);//Left cap
                Graph.DrawImage(bmpSlideBG, new Rectangle(this.Size.Width - 3, 3, 3, 7), new Rectangle(7, 0, 3, 7), GraphicsUnit.Pixel);//Right cap
                if (Enabled)
                    Graph.DrawImage(_imgHandle, X, 0);

            }
            catch { }
        }

        public int ValueToScreen(float Value)
        {
            // Worked example: Width 100, a 4-pixel handle, range 0 to 100 and Value 50 give 96 /
            // 100 * 50 = 48, the handle's left edge.
            return (int)Math.Floor((Width - HANDLE_WIDTH) / (_fltMax - _fltMin) * (Value - _fltMin));
        }

        public float ScreenToValue(int X)
        {
            // Inverse of ValueToScreen, clamped to the range: with the same numbers, X = 48 gives
            // 48 / 96 * 100 = 50.
            float Val = (float)X / (float)(Width - HANDLE_WIDTH) * (float)(_fltMax - _fltMin) + _fltMin;
            if (Val < _fltMin)
                Val = _fltMin;
            if (Val > _fltMax)
                Val = _fltMax;
            return Val;
        }

        private void sytarexSlider_HandleMove(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || Enabled == false)
                return;
            // Subtracting half the handle width makes the cursor land on the handle's centre
            // rather than its left edge.
            _fltValue = ScreenToValue(e.X - (HANDLE_WIDTH / 2));
            if (Change != null)
                Change(this, e);
            this.Refresh();
        }

        private void sytarexMetalSlider_Resize(object sender, EventArgs e)
        {
            // Runs on every resize, so the control can never be taller than the handle image is
            // wide.
            if (this.Height > HANDLE_WIDTH)
                this.Height = HANDLE_WIDTH;
        }

        /// <summary>
        /// Raised on every mouse release, whatever the button and whether or not the control is
        /// enabled.
        /// </summary>
        private void Slider_MouseUp(object sender, MouseEventArgs e)
        {
            if (Changed != null)
                Changed(this, e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Slider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(10000, 12);
            this.MinimumSize = new System.Drawing.Size(20, 12);
            this.Name = "Slider";
            this.Size = new System.Drawing.Size(23, 12);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexSlider_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sytarexSlider_HandleMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sytarexSlider_HandleMove);
            this.Resize += new System.EventHandler(this.sytarexMetalSlider_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Slider_MouseUp);
            this.ResumeLayout(false);

        }

    }
}
