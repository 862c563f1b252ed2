/*
 * A one-line numeric field drawn from bitmap slices. With buttons shown, a press on the left or
 * right end zone steps the value by Increment, and a press in the middle can open a slider popup
 * that follows the mouse until release. Releasing in the middle opens an inline text box instead.
 * Every path clamps the value to Min..Max, while steps, typed text and the Value setter also round
 * it through Format. Before a change is committed, _fltOldValue is recorded so that a Validate
 * handler can cancel the change and restore it, and Change is raised after the commit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Graphite
{
    /// <summary>
    /// The height is held at SPIN_HEIGHT, while the width is free down to a minimum of 50.
    /// </summary>
    public class SpinLabel : UserControl
    {
        /// <summary>
        /// Readout replaces whichever background the paint handler would otherwise choose, even
        /// when a context menu or buttons are present.
        /// </summary>
        public enum Styles
        {
            Normal,
            Readout
        }
        #region " Windows Form Designer generated code "

        /// <summary>
        /// The slider and its popup are built once here and reused for every drag by SliderShow and
        /// SliderHide.
        /// </summary>
        public SpinLabel()
        {
            // Required by the Windows Form Designer
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // A resize repaints the whole control, because the middle strip of the background
            // stretches with Width.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            _Slider = new Slider();
            _Slider.Width = _intSliderWidth;
            _Slider.BackColor = Color.White;
            _Popup = new SYTAREX.Popups.Popup(_Slider);
            _Popup.FocusOnOpen = false;
            _Popup.AutoClose = false;
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hidden text box laid over the middle strip by MouseUp; its Leave handler parses and
        /// commits whatever was typed.
        /// </summary>
        private TextBox txtEditBox;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {


            this.txtEditBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtEditBox
            // 
            this.txtEditBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.txtEditBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEditBox.Location = new System.Drawing.Point(0, 1);
            this.txtEditBox.Name = "txtEditBox";
            this.txtEditBox.Size = new System.Drawing.Size(SPIN_WIDTH, 13);
            this.txtEditBox.TabIndex = 0;
            this.txtEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEditBox.Visible = false;
            this.txtEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditBox_KeyDown);
            this.txtEditBox.Leave += new System.EventHandler(this.txtEditBox_Leave);
            this.txtEditBox.Enter += new System.EventHandler(this.txtEditBox_Enter);
            // 
            // SpinLabel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtEditBox);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(0, SPIN_HEIGHT);
            this.MinimumSize = new System.Drawing.Size(50, SPIN_HEIGHT);
            this.Name = "SpinLabel";
            this.Size = new System.Drawing.Size(50, SPIN_HEIGHT);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexMetalSpinLabel_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpinLabel_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpinLabel_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpinLabel_MouseDown);
            this.Resize += new System.EventHandler(this.sytarexMetalSpinLabel_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpinLabel_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Left edge of the edit box, which sits between the two end caps.
        /// </summary>
        private const int EDIT_PAD = 11;
        private const int SPIN_HEIGHT = 15;
        /// <summary>
        /// Width of each end zone, used both to slice the bitmaps and to hit-test the spin buttons.
        /// </summary>
        private const int SPIN_WIDTH = 10;
        //UpDown members
        private float _fltOldValue;
        /// <summary>
        /// True between SliderShow and SliderHide; MouseMove and MouseUp branch on it.
        /// </summary>
        private bool _blnSliderOpen = false;
        private Styles _Style = Styles.Normal;
        private bool _blnShowSlider = false;
        private int _intSliderWidth = 150;
        private bool _blnEditBox = true;
        /// <summary>
        /// When set, a typed value outside Min..Max widens the range instead of being clamped.
        /// </summary>
        private bool _blnOverrideMax = false;
        private bool _blnShowButtons = true;

        private float _fltMax = 100;
        private float _fltMin = 0;
        private float _fltValue = 0;
        private float _fltIncrement = 1;
        private string _strFormat = "0.0";
        private SYTAREX.Popups.Popup _Popup;
        private Point _ptMouse;

        //Actual Value Members
        private Slider _Slider;
        /// <summary>
        /// Set in SliderShow and subtracted from the mouse X in MouseMove to map control
        /// coordinates onto the slider.
        /// </summary>
        private int _intSlideOffset;

        [Category("Data"), Description("Specifies the minimum allowable value.")]
        public float Min
        {
            get { return _fltMin; }
            // Only Value is clamped and Min is never checked against Max; with Min 10, Max 5 and
            // Value 7, the clamp gives 10 and then 5.
            set
            {
                _fltMin = value;
                ValidateProperties();
                this.Invalidate();
            }
        }

        [Category("Data"), Description("Specifies the maximum allowable value.")]
        public float Max
        {
            get { return _fltMax; }
            set
            {
                _fltMax = value;
                ValidateProperties();
                this.Invalidate();
            }
        }
        [Category("Data"), Description("Specifies the value.")]
        public float Value
        {
            get { return _fltValue; }
            // Rounds and then clamps, but raises neither Validate nor Change; with Format "0.0"
            // and Max 100, setting 250.04 gives 100.
            set
            {
                _fltValue = value;
                CleanValue(ref _fltValue);
                ValidateProperties();
                this.Invalidate();
            }
        }
        [Category("Data"), Description("Specifies the amount to increment to decrement the value by when a spin button is pressed.")]
        public float Increment
        {
            get { return _fltIncrement; }
            // No check on sign or zero; the same amount is subtracted by the left zone and added
            // by the right one.
            set
            {
                _fltIncrement = value;
                this.Invalidate();
            }
        }
        [Category("Data"), Description("Specifies the display format for the value.")]
        public string Format
        {
            get { return _strFormat; }
            set
            {
                _strFormat = value;
                this.Invalidate();
            }
        }
        [Category("Data"), Description("Specifies if the spin buttons are displayed or not.")]
        public bool ShowButtons
        {
            get { return _blnShowButtons; }
            set
            {
                _blnShowButtons = value;
                this.Invalidate();
            }
        }

        [Category("Data"), Description("Specifies if the the value can be edited in an edit box by double clicking.")]
        public bool EditBox
        {
            get { return _blnEditBox; }
            // Read only in MouseUp, which opens the box on a single release in the middle.
            set { _blnEditBox = value; }
        }

        public bool OverrideMax
        {
            get { return _blnOverrideMax; }
            set { _blnOverrideMax = value; }
        }

        public bool ShowSlider
        {
            get { return _blnShowSlider; }
            // Gates the slider together with ContextMenuStrip, which must be null for the slider
            // to open.
            set { _blnShowSlider = value; }
        }

        public int SliderWidth
        {
            get { return _intSliderWidth; }
            // Takes effect when the slider is next shown, since SliderShow copies it across.
            set
            {
                _intSliderWidth = value;
                this.Invalidate();
            }
        }

        public Styles Style
        {
            get { return _Style; }
            set
            {
                _Style = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Lower bound first, then upper, so the upper bound wins when Min exceeds Max.
        /// </summary>
        private void ValidateProperties()
        {
            if (_fltValue < _fltMin)
                _fltValue = _fltMin;
            if (_fltValue > _fltMax)
                _fltValue = _fltMax;
        }
        private void sytarexMetalSpinLabel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            try
            {
                Bitmap bmp;
                // A context menu on an enabled control takes precedence over the button
                // background; a disabled control always gets the plain one.
                if (this.ContextMenuStrip != null && this.Enabled)
                {
                    bmp = ralreTix.Properties.Resources.SpinLabelDropDown;
                }
                else if (_blnShowButtons && this.Enabled)
                {
                    bmp = ralreTix.Properties.Resources.SpinLabelBG3;
                }
                else
                {
                    bmp = ralreTix.Properties.Resources.SpinLabeNoButtonlBG;
                }

                if (Style == Styles.Readout)
                    bmp = ralreTix.Properties.Resources.SpinLabelReadout;

                // Three-slice drawing: column 10 of the bitmap is stretched across the middle, and
                // the end caps come from x 0 and x 12. At Width 50, the middle spans x 10 to 40
                // and the right cap starts at 40.
                g.DrawImage(bmp, new Rectangle(SPIN_WIDTH, 0, this.Width - 20, SPIN_HEIGHT), new Rectangle(SPIN_WIDTH, 0, 1, SPIN_HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(0, 0, SPIN_WIDTH, SPIN_HEIGHT), new Rectangle(0, 0, SPIN_WIDTH, SPIN_HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(this.Width - SPIN_WIDTH, 0, SPIN_WIDTH, SPIN_HEIGHT), new Rectangle(12, 0, SPIN_WIDTH, SPIN_HEIGHT), GraphicsUnit.Pixel);

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                // The text area starts at x 9 and is as wide as the stretched middle, so the value
                // is centred between the caps.
                Rectangle r = new Rectangle(9, 1, this.Width - 20, SPIN_HEIGHT);
                if (this.Enabled)
                    g.DrawString(_fltValue.ToString(_strFormat), this.Font, Brushes.Black, r, sf);
                else
                    g.DrawString(_fltValue.ToString(_strFormat), this.Font, Brushes.DimGray, r, sf);

            }
            catch { }
        }

        /// <summary>
        /// A handler sets Cancel to true to reject NewValue, and the control then returns to
        /// OldValue.
        /// </summary>
        public delegate void ChangeVaidationHandler(float OldValue, float NewValue, out bool Cancel);

        public event EventHandler Change;

        /// <summary>
        /// Raised when OverrideMax lets a typed value move Min or Max.
        /// </summary>
        public event EventHandler MaxChanged;

        public event ChangeVaidationHandler Validate;


        private void CleanValue(ref float Value)
        {
            // Rounds to the shown digits; a format with a unit or percent sign shows text that does
            // not parse, and the value is then kept as it is.
            float fltClean;
            // With Format "0.0", 2.46 becomes "2.5" and is read back as 2.5.
            if (float.TryParse(Value.ToString(_strFormat), out fltClean))
                Value = fltClean;
        }

        private void sytarexMetalSpinLabel_Resize(object sender, EventArgs e)
        {
            if (this.Height > SPIN_HEIGHT)
                this.Height = SPIN_HEIGHT;
        }

        private void txtEditBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // If parsing fails, the exception skips the range logic and _fltValue keeps its
                // previous value; the box is still hidden, and Validate and Change still run.
                _fltValue = float.Parse(txtEditBox.Text);
                CleanValue(ref _fltValue);
                if (_blnOverrideMax)
                {
                    if (_fltValue > _fltMax)
                    {
                        // A symmetric range stays symmetric: with -50..50, typing 80 gives -80..80
                        // and typing -120 gives -120..120. Otherwise only the exceeded bound
                        // moves.
                        if (_fltMin == -_fltMax)
                            _fltMin = -_fltValue;
                        _fltMax = _fltValue;
                        // The event arguments are null on the Enter-key path, because KeyDown
                        // passes null.
                        if (MaxChanged != null)
                            MaxChanged(this, e);
                    }
                    if (_fltValue < _fltMin)
                    {
                        if (_fltMin == -_fltMax)
                            _fltMax = -_fltValue;
                        _fltMin = _fltValue;
                        if (MaxChanged != null)
                            MaxChanged(this, e);
                    }
                }
                // Clamps only when OverrideMax is off, since the branch above has already widened
                // the range to fit the value.
                ValidateProperties();
            }
            catch { }

            txtEditBox.Visible = false;
            try
            {
                // A throwing handler is swallowed and the new value stays.
                if (Validate != null)
                {
                    bool cancle = false;
                    Validate(_fltOldValue, _fltValue, out cancle);
                    if (cancle)
                        _fltValue = _fltOldValue;
                }
            }
            catch { }
            this.Invalidate();
            // Raised whether or not Validate cancelled, unlike in ValidateEdit.
            if (Change != null)
                Change(this, null);
        }

        private void txtEditBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits immediately through the same path as losing focus.
                txtEditBox_Leave(sender, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Hiding the box raises Leave, which commits its text; the shown value goes back first.
                txtEditBox.Text = _fltValue.ToString(_strFormat);
                txtEditBox.Visible = false;
            }
        }

        private void txtEditBox_Enter(object sender, EventArgs e)
        {
            // Snapshot taken when the box gains focus, so Validate sees the value from before the
            // typing.
            _fltOldValue = _fltValue;
        }

        private void SpinLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _ptMouse.X = e.X;
            _ptMouse.Y = e.Y;

            // The control received the press, so moves below it still arrive here; each one takes
            // the value straight from the slider, and Validate and Change wait for MouseUp.
            if (_blnSliderOpen && e.Y > this.Height)
            {
                _fltValue = _Slider.ScreenToValue(e.X - _intSlideOffset);
                _Slider.Value = _fltValue;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Commit path for mouse edits: clamp, ask Validate, then raise Change and repaint. A
        /// cancel restores the old value and returns without Change or repaint.
        /// </summary>
        private void ValidateEdit()
        {
            ValidateProperties();
            try
            {
                if (Validate != null)
                {
                    bool cancle = false;
                    Validate(_fltOldValue, _fltValue, out cancle);
                    if (cancle)
                    {
                        _fltValue = _fltOldValue;
                        return;
                    }
                }
            }
            catch { }
            if (Change != null)
                Change(this, null);

            this.Invalidate();
        }

        private void SpinLabel_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void SpinLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!this.Enabled)
                return;
            // The value before this press, for Validate at the press and at the slider's release.
            _fltOldValue = _fltValue;
            bool blnShowSlider = false;
            // At Width 50 with buttons, X 0..10 steps down, X 40..50 steps up, and anything
            // between is a slider candidate. Without buttons, the whole width is a candidate.
            if (e.Button == MouseButtons.Left)
            {
                if (_blnShowButtons)
                {
                    if (e.X <= SPIN_WIDTH)
                    {
                        _fltValue -= _fltIncrement;
                        CleanValue(ref _fltValue);
                    }
                    else if (e.X >= this.Width - SPIN_WIDTH)
                    {
                        _fltValue += _fltIncrement;
                        CleanValue(ref _fltValue);
                    }
                    else
                    {
                        blnShowSlider = true;

                    }
                }
                else
                    blnShowSlider = true;
            }
            if (this.ContextMenuStrip == null && _blnShowSlider && blnShowSlider)
            {
                SliderShow();
            }
            txtEditBox.Visible = false;

            // Runs on every enabled press, including right-clicks and the press that opens the
            // slider, so Change fires even when the value is unchanged.
            ValidateEdit();
        }

        private void SliderShow()
        {
            _Slider.Min = _fltMin;
            _Slider.Max = _fltMax;
            _Slider.Value = _fltValue;
            _Slider.Width = _intSliderWidth;
            _Popup.Show(this);
            // The offset is read after Show, because the popup's screen position is known only
            // once it is shown.
            _intSlideOffset = _Popup.Location.X - _Popup.PointToScreen(_Slider.Location).X + 3;
            // Moves the pointer onto the slider's current value at the popup's vertical middle, so
            // the drag starts from the present value.
            Cursor.Position = new Point(_Slider.ValueToScreen(_fltValue) + _intSlideOffset + _Popup.Location.X, _Popup.Top + _Popup.Height / 2);
            _blnSliderOpen = true;
        }

        private void SliderHide()
        {
            _Popup.Hide();
            _Popup.Close();
            _blnSliderOpen = false;
        }
        private void SpinLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!this.Enabled)
                return;
            // Releasing ends a drag: the popup closes, and the dragged value goes through Validate
            // and Change.
            if (_blnSliderOpen)
            {
                SliderHide();
                ValidateEdit();
            }
            else
            {
                _fltOldValue = _fltValue;
                if (this.ContextMenuStrip != null)
                {
                    Point pt;
                    // The menu opens at the control's bottom-left corner, converted to screen
                    // coordinates through the parent.
                    pt = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
                    this.ContextMenuStrip.Show(pt);
                }
                else
                {
                    // With buttons, only a release strictly between the end zones opens the box.
                    // Without buttons, the right zone still falls to the else branch, and the
                    // inner check below also excludes the left zone.
                    if ((!_blnShowButtons || e.X > SPIN_WIDTH) && e.X < this.Width - SPIN_WIDTH)
                    {
                        if (_blnEditBox)
                        {
                            if (e.X >= SPIN_WIDTH && e.X <= this.Width - SPIN_WIDTH)
                            {
                                // Width minus 22 at x 11 keeps the box inside the caps; at Width
                                // 50, it spans x 11 to 39.
                                txtEditBox.Width = this.Width - 22;
                                txtEditBox.Left = EDIT_PAD;
                                txtEditBox.Text = _fltValue.ToString(_strFormat);
                                txtEditBox.Visible = true;
                                txtEditBox.SelectAll();
                                txtEditBox.Focus();
                            }
                        }
                    }
                    else
                    {
                        txtEditBox.Visible = false;
                        // A release on an end zone commits again, so a step raises Change at both
                        // press and release.
                        ValidateEdit();
                    }
                }
            }
        }
    }


}
