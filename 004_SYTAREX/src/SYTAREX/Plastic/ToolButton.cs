/*
 * Draws a skinned toolbar button entirely by hand. The background comes from a skin bitmap whose
 * rows hold one 22-pixel band per visual state, and the left and right ends are picked per
 * ButtonStyle so neighbouring buttons join into a row. The mouse handlers keep the hover, pressed
 * and last-X fields that OnPaint reads. MouseDown opens the drop-down menu or the Popup around
 * DropDownControl, and the Closed handlers clear the popup flag. OnClick flips the toggle and
 * raises Click or RightClick. Setting the image, caption or arrow recomputes MinimumSize when
 * AutoSize is on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using SYTAREX.Popups;
namespace SYTAREX.Plastic
{
    [
        DefaultEvent("Click")
    ]
    public class ToolButton : System.Windows.Forms.UserControl, IButtonControl 
    {

        public ToolButton()
        {

            InitializeComponent();
            // UserPaint with ResizeRedraw makes every size change repaint through OnPaint, which
            // the stretched background depends on.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Lists the assembly's embedded resource names to the debug output only; nothing else
            // reads them.
            string[] resourceNames = GetType().Assembly.GetManifestResourceNames();
            foreach (string resourceName in resourceNames)
            {
                Debug.WriteLine(resourceName);
            }
        }
        #region Component Designer generated code

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ToolButton
            // 
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new Size(200, BUTTON_HEIGHT);
            this.MinimumSize = new System.Drawing.Size(24,BUTTON_HEIGHT);
            this.Name = "ToolButton";
            this.Size = new System.Drawing.Size(24, BUTTON_HEIGHT);
            AutoSizeChanged += new EventHandler(sytarexAquaToolButton_AutoSizeChanged);
            this.MouseLeave +=new EventHandler(sytarexAquaToolButton_MouseLeave);
            this.MouseMove += new MouseEventHandler(galneLiaToolButton_MouseMove);
            this.MouseDown += new MouseEventHandler(sytarexAquaToolButton_MouseDown);
            this.MouseUp += new MouseEventHandler(sytarexAquaToolButton_MouseUp);
            this.MouseEnter += new EventHandler(sytarexAquaToolButton_MouseEnter);
            this.ResumeLayout(false);
        }
        #endregion

        #region Definitions
        /// <summary>
        /// The numeric order is the row order in the skin bitmap: PaintBackground reads band
        /// (int)State * 22, so Normal is at y 0, Pressed at y 44 and Disabled at y 88. Reordering
        /// these members changes which band is drawn.
        /// </summary>
        private enum ImageStateEnum
        {
            Normal,
            Hilight,
            Pressed,
            Checked,
            Disabled
        }
        public enum ToolButtonBackground
        {
            Normal,
            Invisible,
            none = Normal, Transparent = Invisible
        }
        /// <summary>
        /// Chooses the left and right end slices: RowStart gives a rounded left end, RowEnd a
        /// rounded right end, RowMiddle square joins on both sides, and RowFull rounds both.
        /// </summary>
        public enum ToolButtonStyle
        {
            RowStart,
            RowMiddle,
            RowEnd,
            RowFull,
            none = RowStart, top = RowMiddle, last = RowEnd, solo = RowFull, Standard = RowStart, Class3 = RowEnd, ClassXp = RowFull
        }

        public enum ToolButtonDropStyle
        {
            Always,
            OnArrow,
            Standard = Always, Separate = OnArrow
        }
        public enum ToolButtonType
        {
            Normal,
            Toggle,
            Click = Normal, Check = Toggle, GenericButton = Normal
        }
        #endregion
        #region Events
        public event EventHandler RightClick;
        /// <summary>
        /// Hides Control.Click; OnClick raises it with null event args, and in OnArrow mode only
        /// for presses left of the divider.
        /// </summary>
        public new event EventHandler Click;
        public event EventHandler BeforeDropDownMenu;
        public event EventHandler BeforeDropDownControl;
        #endregion
        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        #endregion

        #region Private Members
        private string _strCaption = "";
        private System.Drawing.Bitmap _bmpButtonGlyph;
        private ToolButtonType _ButtonType = ToolButtonType.Normal;
        private ToolButtonStyle _ButtonStyle = ToolButtonStyle.RowFull;
        private ToolButtonBackground _BackgroundStyle = ToolButtonBackground.Normal;
        private Control _DropDownControl;
        private ContextMenuStrip _DropDownMenu;
        private Popup _Popup;
        private bool _blnMouseOver = false;
        private bool _blnMouseDown = false;
        private bool _blnChecked = false;
        private bool _blnShowArrow = false;
        /// <summary>
        /// True while the menu or popup is open; it forces the Checked look until a Closed event
        /// runs DropDownClosed.
        /// </summary>
        private bool _blnPopupVisible = false;
        /// <summary>
        /// Mouse X from the last MouseMove; it decides whether a press belongs to the main area or
        /// the arrow area.
        /// </summary>
        private int _LastX;
        private ToolButtonDropStyle _DropArrowBehaviour = ToolButtonDropStyle.Always;
        private DialogResult dialogResult;
        #endregion
        #region Public Members
        /// <summary>
        /// When set, replaces the built-in skin and must share its layout: five 22-pixel bands,
        /// with end slices at x 0, 4, 8, 11 and 16 and at the right edge.
        /// </summary>
        private Bitmap mbmpCustomDraw = null;
        private bool _blnShowDisabledBackground = true;


        private const int PAD_GLYPH_CAPTION = 3;
        private const int BUTTON_HEIGHT = 22;
        private const int SIDE_WIDTH = 3;
        /// <summary>
        /// X offsets in the skin of the square-edged slices used by RowMiddle (8) and RowEnd (16).
        /// </summary>
        private const int START_MIDDLE = 8;
        private const int START_END = START_MIDDLE + 8;
        #endregion

        [Description("The image that will appear on the tool button."),Category("Appearance")]
        public Bitmap Image
        {
            get { return _bmpButtonGlyph; }
            set
            {
                _bmpButtonGlyph = value;
                // Resizing happens before the repaint, so the new glyph width is already counted
                // in MinimumSize.
                if (AutoSize)
                    AutoSizeToolbutton();
                Invalidate();
            }
        }
        [Description("The caption that will appear on the tool button."),Category("Appearance"),Browsable(true),EditorBrowsable(EditorBrowsableState.Always),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // The caption lives only in _strCaption; base.Text is never set by this property.
            get { return _strCaption; }
            set
            {
                _strCaption = value;
                if (AutoSize)
                    AutoSizeToolbutton();
                Invalidate();
            }
        }

        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // Repaints because OnPaint switches to the Disabled band and draws a grayed glyph
                // and caption.
                this.Invalidate();
            }
        }

        [Description("Specifies is the button should appear checked."), Category("Appearance")]
        public bool Checked
        {
            get { return _blnChecked; }
            set
            {
                _blnChecked = value;
                this.Invalidate();
            }
        }

        [Description("Specifies the appearance of the button style."), Category("Appearance")]
        public ToolButtonStyle ButtonStyle
        {
            get { return _ButtonStyle; }
            set
            {
                _ButtonStyle = value;
                this.Invalidate();
            }
        }

        [Description("Specifies is the button should appear checked."), Category("Appearance")]
        public ToolButtonType ButtonType
        {
            get { return _ButtonType; }
            set
            {
                _ButtonType = value;
            }
        }

        public bool ShowArrow
        {
            get { return _blnShowArrow; }
            set
            {
                _blnShowArrow = value;
                // While a drop-down menu or control is assigned, a false value is overridden and
                // the arrow stays visible.
                if (_DropDownControl != null || _DropDownMenu != null)
                {
                    _blnShowArrow = true;
                }
                if (AutoSize)
                    AutoSizeToolbutton();
                this.Invalidate();
            }
        }
        public Bitmap CustomDraw
        {
            get { return mbmpCustomDraw; }
            set
            {
                mbmpCustomDraw = value;
                this.Invalidate();
            }
        }
        public ToolButtonBackground BackgroundStyle
        {
            get { return _BackgroundStyle; }
            set
            {
                _BackgroundStyle = value;
                this.Invalidate();
            }
        }
        public Control DropDownControl
        {
            get { return _DropDownControl; }
            set
            {
                _DropDownControl = value;
                // Goes through ShowArrow, so clearing the control while a menu is still set keeps
                // the arrow.
                ShowArrow = !(_DropDownControl == null);
                _blnPopupVisible = false;
                if (_DropDownControl != null)
                {
                    // A new Popup wraps the control on every assignment; its Closed event resets
                    // the pressed-open look.
                    _Popup = new Popup(_DropDownControl);
                    _Popup.Closed += new ToolStripDropDownClosedEventHandler(DropDownClosed);
                }
                else
                {
                    _Popup = null;
                }
                this.Invalidate();
            }
        }
        public ContextMenuStrip DropDownMenu
        {
            get { return _DropDownMenu; }
            set
            {
                _DropDownMenu = value;
                ShowArrow = !(_DropDownMenu == null);
                _blnPopupVisible = false;
                if (_DropDownMenu != null)
                {
                    // Each assignment adds a handler; DropDownClosed only clears a flag and
                    // repaints, so repeated calls have the same result.
                    _DropDownMenu.Closed += new ToolStripDropDownClosedEventHandler(DropDownClosed);
                }
                else if (_DropDownControl == null)
                {
                    _Popup = null;
                }
                this.Invalidate();
            }
        }
        public ToolButtonDropStyle DropArrowBehaviour
        {
            get { return _DropArrowBehaviour; }
            set { _DropArrowBehaviour = value; }
        }

        /// <summary>
        /// Places this button to the right of RelativeTo, leaving a 6 pixel gap only when
        /// RelativeTo closes a group, e.g. Right 100 with RowEnd gives Left 106, while RowMiddle
        /// gives 100 so the pieces touch.
        /// </summary>
        public void Position(ToolButton RelativeTo)
        {
            int xOffset = 0;
            if (RelativeTo._ButtonStyle == ToolButtonStyle.RowFull ||
              RelativeTo._ButtonStyle == ToolButtonStyle.RowEnd)
                xOffset = 6;
            this.Left = RelativeTo.Right + xOffset;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics dc = e.Graphics;

            int x = SIDE_WIDTH + 1;
            ImageStateEnum imgState = ImageStateEnum.Normal;

            // Priority: Disabled, then hover (Pressed if the button is down, else Hilight), then
            // Checked; an open drop-down then overrides all of these with Checked.
            if (!Enabled)
            {
                imgState = ImageStateEnum.Disabled;
            }
            else if (_blnMouseOver)
            {
                if (_blnMouseDown)
                    imgState = ImageStateEnum.Pressed;
                else
                    imgState = ImageStateEnum.Hilight;
            }else if (_blnChecked)
            {
                imgState = ImageStateEnum.Checked;
            }
            if (_blnPopupVisible)
                imgState = ImageStateEnum.Checked;

            // Split press in OnArrow mode: the whole face is painted Hilight, then only the part
            // left of the divider is repainted Pressed. For example, at Width 100 the divider is
            // at 86, so a press at X 40 darkens x 0..85 only.
            if (imgState == ImageStateEnum.Pressed & _LastX < ArrowX-4 & _DropArrowBehaviour  ==  ToolButtonDropStyle.OnArrow)
            {
                PaintBackground(dc,ImageStateEnum.Hilight);
                System.Drawing.Rectangle rc = new Rectangle(0, 0, ArrowX-4, this.Height);
                dc.SetClip( rc);
                PaintBackground(dc, ImageStateEnum.Pressed);
                dc.ResetClip();
            }
            else
                PaintBackground(dc, imgState);

            if (_bmpButtonGlyph != null)
            {
                if (Enabled)
                {
                    dc.DrawImage(_bmpButtonGlyph, x, 3);
                }
                else
                {
                    // Draws the glyph grayed at the same spot, so the layout does not shift when
                    // the button is disabled.
                    ControlPaint.DrawImageDisabled(dc, _bmpButtonGlyph, x, 3, Color.Gray);
                }
                // The caption starts after the glyph and a 3 pixel gap, e.g. 4 + 16 + 3 = 23 for a
                // 16 pixel glyph.
                x += _bmpButtonGlyph.Width + PAD_GLYPH_CAPTION;
            }
            SizeF sizString = dc.MeasureString(_strCaption, Font);
            // Centres the text in the fixed 22 pixel height: with a text height of 13.5, (int)(11
            // - 6.75) + 1 gives 5.
            int yTop = (int)(BUTTON_HEIGHT/2 - sizString.Height/2)+1;
            if (imgState == ImageStateEnum.Disabled)
                dc.DrawString(_strCaption, Font, Brushes.Gray, x, yTop, StringFormat.GenericTypographic);
            else
                dc.DrawString(_strCaption, Font, Brushes.Black, x, yTop, StringFormat.GenericTypographic);

            
        


            // The arrow sits 9 pixels from the top at ArrowX; in OnArrow mode a light separator at
            // ArrowX - 4 marks the hit boundary that ValidDropLocation and OnClick use.
            if (_blnShowArrow)
            {
                dc.DrawImage(galneLia.Properties.Resources.PlasticToolButtonDropArrow,ArrowX, 9);
                if (_DropArrowBehaviour == ToolButtonDropStyle.OnArrow)
                {
                    dc.DrawLine(Pens.LightGray, ArrowX - 4, 2, ArrowX - 4, this.Height - 3);
                }
            }

            

        }

        void PaintBackground(Graphics dc, ImageStateEnum State)
        {
            Bitmap imgButtonBG;
            if (mbmpCustomDraw == null)
                imgButtonBG = galneLia.Properties.Resources.PlasticToolButtonBG;
            else
                imgButtonBG = mbmpCustomDraw;

            // Invisible buttons show no face at rest and only get a background when hovered,
            // pressed, checked or disabled.
            if (State == ImageStateEnum.Normal && _BackgroundStyle == ToolButtonBackground.Invisible)
                return;

            if (State == ImageStateEnum.Disabled && !_blnShowDisabledBackground)
                return;

            // Stretches the 1 pixel wide column at x 3 of the state's band across the middle,
            // between the two 3 pixel ends.
            dc.DrawImage(imgButtonBG,
             new Rectangle(SIDE_WIDTH, 0, Width - SIDE_WIDTH - SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
             new Rectangle(SIDE_WIDTH, (int)State * BUTTON_HEIGHT, 1, BUTTON_HEIGHT),    //Source
             GraphicsUnit.Pixel
            );

            // Left end: rounded slice at x 0 for RowFull and RowStart, square slice at x 8 for
            // RowMiddle, and x 16 for RowEnd.
            if (_ButtonStyle == ToolButtonStyle.RowFull |
              _ButtonStyle == ToolButtonStyle.RowStart)
                dc.DrawImage(imgButtonBG,
                 new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                 new Rectangle(0, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                 GraphicsUnit.Pixel
                );
            else if (_ButtonStyle == ToolButtonStyle.RowMiddle)
                dc.DrawImage(imgButtonBG,
                  new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                  new Rectangle(START_MIDDLE, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                  GraphicsUnit.Pixel
                 );
            else
                dc.DrawImage(imgButtonBG,
                  new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                  new Rectangle(START_END, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                  GraphicsUnit.Pixel
                 );

            // Right end: the bitmap's last 3 columns for RowFull and RowEnd, x 11 for RowMiddle,
            // and x 4 for RowStart, so a start piece meets its neighbour without a rounded edge.
            if (_ButtonStyle == ToolButtonStyle.RowFull |
              _ButtonStyle == ToolButtonStyle.RowEnd)
                dc.DrawImage(imgButtonBG,
                 new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                 new Rectangle(imgButtonBG.Width - SIDE_WIDTH, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                 GraphicsUnit.Pixel
                );
            else if (_ButtonStyle == ToolButtonStyle.RowMiddle)
                dc.DrawImage(imgButtonBG,
                    new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                    new Rectangle(START_MIDDLE + SIDE_WIDTH, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                    GraphicsUnit.Pixel
                   );
            else
                dc.DrawImage(imgButtonBG,
                      new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT),    //Destination
                      new Rectangle(4, (int)State * BUTTON_HEIGHT, SIDE_WIDTH, BUTTON_HEIGHT),    //Source
                      GraphicsUnit.Pixel
                     );

        }

        private int ArrowX
        {
            // Width - 10, e.g. 90 at Width 100; painting, OnClick and ValidDropLocation all derive
            // the divider at ArrowX - 4 from this, so changing it moves drawing and hit testing
            // together.
            get { return Width - SIDE_WIDTH - 7; }
        }

        private void DropDownClosed(object sender, EventArgs e)
        {
            _blnPopupVisible = false;
            this.Invalidate();
        }

        /// <summary>
        /// Also reached by PerformClick, which reuses the mouse button and X recorded by the last
        /// real mouse events.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (_ButtonType == ToolButtonType.Toggle)
            {
                // The toggle flips before any event is raised, so Click and RightClick handlers
                // already see the new Checked value.
                _blnChecked = !_blnChecked;
                this.Invalidate();
            }

            // A right click with a RightClick handler returns early, so the ValidateState below is
            // skipped for it.
            if (mMouseButton == System.Windows.Forms.MouseButtons.Right && RightClick != null)
            {
                RightClick(this,null);
                return;
            }
            else if (_blnShowArrow && _DropArrowBehaviour == ToolButtonDropStyle.OnArrow)
            {
                // In OnArrow mode, a click on the arrow side raises nothing here; the drop-down
                // was already opened by MouseDown.
                if (_LastX < ArrowX - 4 && Click != null)
                {
                    Click(this, null);
                }
            }
            else if (Click != null)
            {
                Click(this, null);
            }
            ValidateState();
        }

        void sytarexAquaToolButton_MouseEnter(object sender, EventArgs e)
        {
            _blnMouseOver = true;
            Invalidate();
        }

        void sytarexAquaToolButton_MouseLeave(object sender, EventArgs e)
        {
            _blnMouseOver = false;
            Invalidate();
        }

        private System.Windows.Forms.MouseButtons mMouseButton;
        void sytarexAquaToolButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Saved for OnClick, which fires after MouseDown and uses it to tell a right click
            // apart.
            mMouseButton = e.Button;
            _blnMouseDown = true;
            this.Invalidate();

            // In Always mode any press opens the drop-down; in OnArrow mode only a press right of
            // the divider does.
            if (!ValidDropLocation(e))
                return;

            // A drop-down menu takes precedence when both a menu and a drop-down control are set.
            if (_DropDownMenu != null)
            {
                // display the drop down
                if (BeforeDropDownMenu != null)
                {
                    BeforeDropDownMenu(this, e);
                }
                _blnPopupVisible = true;
                // Converts the button's bottom-left corner to screen coordinates and back to
                // client coordinates, then raises it 2 pixels so the menu overlaps the button's
                // lower edge.
                Point pt = this.Parent.PointToScreen(new Point(this.Left, this.Bottom));
                pt.Y -= 2;
                pt = this.PointToClient(pt);
                // Raising MouseLeave runs the hover handler, which clears _blnMouseOver before the
                // menu captures the mouse.
                base.OnMouseLeave(null);
                _DropDownMenu.Show(this, pt, ToolStripDropDownDirection.BelowRight);
                _DropDownMenu.Focus();
            }
            else if (_DropDownControl != null)
            {
                if (BeforeDropDownControl != null)
                {
                    BeforeDropDownControl(this, e);
                }
                base.OnMouseLeave(null);
                _blnPopupVisible = true;

                base.OnMouseLeave(null);
                // Needs the Popup that the DropDownControl setter created from a non-null control.
                _Popup.Show(this);
                _Popup.Focus();

            }
        }

        /// <summary>
        /// Lets outside code clear the hover look by raising MouseLeave, which the hover handler
        /// hooks.
        /// </summary>
        public void Leave()
        {
            base.OnMouseLeave(null);
        }

        private bool ValidDropLocation(MouseEventArgs e)
        {
            if (_DropArrowBehaviour == ToolButtonDropStyle.Always)
                return true;
            // The arrow zone starts at the divider, e.g. X at least 86 when Width is 100.
            if (e.X >= ArrowX - 4)
            {
                return true;
            }
            return false;

        }
        void sytarexAquaToolButton_MouseUp(object sender, MouseEventArgs e)
        {
            _blnMouseDown = false;
            // Clears the hover flag first; ValidateState then sets it again from the real cursor
            // position.
            base.OnMouseLeave(null);
            ValidateState();
            //The click event will cause the mouse enter event...
            //Need to explicitely validate the state
            ValidateState();
        }

        void sytarexAquaToolButton_AutoSizeChanged(object sender, EventArgs e)
        {
            AutoSizeToolbutton();
        }

        void ValidateState()
        {
            // Starts from false so hover stays cleared if the screen lookup throws, which the
            // empty catch swallows.
            _blnMouseOver = false;
            try
            {
                _blnMouseOver = RectangleToScreen(this.ClientRectangle).Contains(MousePosition);
            }
            catch
            {
            }
            this.Invalidate();
        }

        void AutoSizeToolbutton()
        {
            // Width is built up from the pieces: 6 pixels of edge and padding, the glyph plus 3,
            // the measured caption, and 8 for the arrow. For example, a 16 pixel glyph and a 40
            // pixel caption give 6 + 19 + 40 = 65, or 73 with an arrow.
            int newWidth = PAD_GLYPH_CAPTION + SIDE_WIDTH;
            if (_bmpButtonGlyph != null)
            {
                newWidth += _bmpButtonGlyph.Width + PAD_GLYPH_CAPTION;
            }
            // Measuring is skipped for an empty caption; the temporary Graphics is disposed right
            // after use.
            if (_strCaption.Length > 0)
            {
                Graphics dc = CreateGraphics();
                newWidth += (int)dc.MeasureString(_strCaption, Font).Width;
                dc.Dispose();
            }
            if (_blnShowArrow)
            {
                newWidth += 8;
            }
            // Only MinimumSize is set, which makes the control at least this wide; the height
            // stays at BUTTON_HEIGHT.
            MinimumSize = new Size(newWidth, BUTTON_HEIGHT);
        }

        void galneLiaToolButton_MouseMove(object sender, MouseEventArgs e)
        {
            // Updated only when the mouse moves, so a press reads the position from the last move
            // event.
            _LastX = e.X;
        }
        /// <summary>
        /// False if the toolbutton has been placed on a button strip. With FormStyle.Buttons = True,
        /// the toolbutton that has the Dialog Result non-0 (not 'None') will automatically laucnh
        /// its parent form with that Result when pressed. This may not be desired. (see cmdCancel 
        /// and cmdOK in the form..
        /// </summary>
        public virtual void NotifyDefault(bool value)
        {
            //Deliberately empty
        }

        /// <summary>
        /// Part of IButtonControl; goes through OnClick, so a Toggle button flips and Click is
        /// raised just as for a user click.
        /// </summary>
        public void PerformClick()
        {
           OnClick(EventArgs.Empty);
 
        }

        /// <summary>
        /// Part of IButtonControl; it only stores the value, and nothing in this class reads it.
        /// </summary>
        public virtual DialogResult DialogResult 
        {
            get
            {
                return dialogResult;
            }
            set
            {
                dialogResult = value;
            }

        }

        /// <summary>
        /// Read by PaintBackground for the Disabled state; the setter does not repaint, so the
        /// change shows at the next paint.
        /// </summary>
        public bool ShowDisabledBackground
        {
            get { return _blnShowDisabledBackground; }
            set { _blnShowDisabledBackground = value; }
        }

        
    }
}
