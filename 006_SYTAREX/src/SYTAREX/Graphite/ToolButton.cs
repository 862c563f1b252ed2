using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Graphite
{
	/// <summary>
	/// This class implements an aqua style toolbar button
	/// </summary>
	[System.ComponentModel.DefaultEvent("Click")]
	public partial class ToolButton : System.Windows.Forms.UserControl
	{
		/// <summary>Enumeration for dropdown arrow behaviour</summary>
		public enum ToolButtonDropStyle
		{
			/// <summary>Apply the dropdown on all clicks</summary>
			Always = 0,
			/// <summary>Apply the dropdown only on clicks onthe arrow</summary>
			OnArrow = 1
		}
		/// <summary>Enumerator for all possible button styles</summary>
		public enum ToolButtonStyle
		{
			/// <summary>The start of a row of buttons</summary>
			RowStart = 0,
			/// <summary>The middle of a row of buttons</summary>
			RowMiddle = 1,
			/// <summary>The end of a row of buttons</summary>
			RowEnd = 2,
			/// <summary>Specify "Single" button or "single" gorup of bitton</summary>
			RowFull = 3
		};
		/// <summary>Specifies the behaviour of a button</summary>
		public enum ToolButtonType
		{
			/// <summary>Button behaves like a normal pushbutton</summary>
			Normal = 0,
			/// <summary>Button behaves like a check box</summary>
			Toggle = 1
		}
		/// <summary>Specifies the type of background. Special"invisible" background allows "visually" transparnet buttons</summary>
    public enum ToolButtonBackground
    {
			/// <summary>Normal background behaviour</summary>
			Normal = 0,
			/// <summary>Invisible background</summary>
			Invisible = 1
		}
		private enum ImageStateEnum
		{
			Normal = 0, Hilight = 1, Pressed = 2, Checked=2, Disabled = 3
		}
		private const Int32 PAD_GLYPH_CAPTION = 3;
		private const Int32 BUTTON_HEIGHT = 21;
		private const Int32 SIDE_WIDTH = 2;
		private const Int32 START_MIDDLE = 6;
		private const Int32 START_END = 10;

		/// <summary>
		/// Represents the method that will handle the Click event on the button
		/// </summary>
		public new event EventHandler Click;
		/// <summary>
		/// Represents the method that will handle the RightClick event on the button
		/// </summary>
		public event EventHandler RightClick;

		private string _strCaption = "";
		private Bitmap _ButtonGlyph = null;
		private ToolButtonStyle _ButtonStyle = ToolButtonStyle.RowFull;
		private ToolButtonType _ButtonType = ToolButtonType.Normal;
		private ToolButtonBackground _BackgroundStyle = ToolButtonBackground.Normal;
		private Control _DropDownControl=null;
		private SYTAREX.Popups.Popup _Popup=null;
		private ContextMenuStrip _DropDownMenu=null;
		private bool _blnMouseOver = false;
		private bool _blnMouseDown = false;
		private bool _blnChecked = false;
		private bool _blnShowArrow=false;
		private bool _blnPopupVisible = false;
		private Int32 LastX = 0;
		private MouseButtons mMouseButton;
		private ToolButtonDropStyle _DropArrowBehaviour = ToolButtonDropStyle.Always;
		private Bitmap mbmpCustomDraw = null;

		/// <summary>
		/// Initializes a new instance of the ToolButton class
		/// </summary>
		public ToolButton()
		{
			InitializeComponent();
			// Set some styles
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Gets or sets the image that will appear on the tool button.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("The image that will appear on the tool button.")]
		public Bitmap Image
		{
			get
			{
				return _ButtonGlyph;
			}
			set
			{
				_ButtonGlyph = value;
				if (this.AutoSize) AutoSizeToolbutton();
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the caption that will appear on the tool button.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("The caption that will appear on the tool button.")]

		public override string Text
		{
			get
			{
				return _strCaption;
			}
			set
			{
				_strCaption = value;
				if (this.AutoSize) AutoSizeToolbutton();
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
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the checked state of the button.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Specifies is the button should appear checked.")]
		public bool Checked
		{
			get
			{
				return _blnChecked;
			}
			set
			{
				_blnChecked = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the style of the button.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Specifies the appearance of the button style.")]
		public ToolButtonStyle ButtonStyle
		{
			get
			{
				return _ButtonStyle;
			}
			set
			{
				_ButtonStyle=value;
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the behaviour type of the button.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("Specifies is the button should appear checked.")]
		public ToolButtonType ButtonType
		{
			get
			{
				return _ButtonType;
			}
			set
			{
				_ButtonType = value;
			}
		}
		/// <summary>
		/// Gets or sets the a value indicating if the dropdown arrow should appear. This may be set to true automatically when you set the items of the button
		/// </summary>
		public bool ShowArrow
		{
			get
			{
				return _blnShowArrow;
			}
			set
			{
				_blnShowArrow = value;
				if ((_DropDownControl != null) || (_DropDownMenu != null)) _blnShowArrow = true;
				if (AutoSize) AutoSizeToolbutton();
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the bitmap used for custom drawing for the button
		/// </summary>
		public Bitmap CustomDraw
		{
			get
			{
				return mbmpCustomDraw; 
			}
			set
			{
				mbmpCustomDraw = value;
				Invalidate(); 
			}
		}
		/// <summary>
		/// Gets or sets the type of background. An "invisible" background would be used to create "transparent" buttons
		/// </summary>
		public ToolButtonBackground BackgroundStyle
		{
			get
			{
				return _BackgroundStyle;
			}
			set
			{
				_BackgroundStyle = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the a value indicating a DropDownControl. 
		/// This may be set to a valid user control. Specify DropArrowBehaviour=OnArrow, to avoid conflicts with click handlers
		/// </summary>
		public Control DropDownControl
		{
			get
			{
				return _DropDownControl;
			}
			set
			{
				_DropDownControl = value;
				ShowArrow = (_DropDownControl != null);
				_blnPopupVisible = false;
				if (_DropDownControl != null)
				{
					// The popup's Closed event clears the pressed look.
					_Popup = new SYTAREX.Popups.Popup(_DropDownControl);
					_Popup.Closed += new ToolStripDropDownClosedEventHandler(DropDownClosed);
				}
				Invalidate();
			}
		}
		/// <summary>
		/// Gets or sets the a value for attatchment to a contextMenu.
		/// </summary>
		public ContextMenuStrip DropDownMenu
		{
			get
			{
				return _DropDownMenu;
			}
			set
			{
				_DropDownMenu = value;
				ShowArrow = (_DropDownMenu != null);
				_blnPopupVisible = false;
				if (_DropDownMenu != null)
				{
					_DropDownMenu.Closed += new ToolStripDropDownClosedEventHandler(DropDownClosed);
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the behaviour of the popup arrow. This may used to control whether clicking on the antrire
		/// button or only the arrow to be used to launch the popup
		/// </summary>
		public ToolButtonDropStyle DropArrowBehaviour
		{
			get
			{
				return _DropArrowBehaviour;
			}
			set
			{
				_DropArrowBehaviour = value;
			}
		}

		
		/// <summary>
		/// Repositions the current button in relation to another button
		/// usefulm for implementing the office2007 layout, for exmaple
		/// </summary>
		/// <param name="RelativeTo">The button to be positioned in relation to</param>
		public void Position(ToolButton RelativeTo)
		{
			int Pad = 0;
			if ((RelativeTo._ButtonStyle==ToolButtonStyle.RowFull) || (RelativeTo._ButtonStyle==ToolButtonStyle.RowEnd))
				Pad = START_MIDDLE;
			Left = RelativeTo.Right + Pad;
		}
		
		/// <summary>
		/// Allows us to draw the contents of the control
		/// </summary>
		/// <param name="sender">Sending Object</param>
		/// <param name="e">Parameters</param>
		private void sytarexAquaToolButton_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Bitmap bmp;
			if (mbmpCustomDraw == null)
				bmp = ralreTix.Properties.Resources.ToolButton;
			else
				bmp = mbmpCustomDraw;
			
			int ButtonTextStart=4;
			ImageStateEnum ImageState=ImageStateEnum.Normal;
			
			if (!Enabled)
				ImageState=ImageStateEnum.Disabled;
			else
			{
					if (_blnMouseOver)
					{
						if (_blnMouseDown)
							ImageState=ImageStateEnum.Pressed;
						else ImageState=ImageStateEnum.Hilight;
					}
					else
						if (_blnChecked)
							ImageState=ImageStateEnum.Pressed;
			}
			if (_blnPopupVisible) ImageState=ImageStateEnum.Pressed;
			if ((ImageState == ImageStateEnum.Normal) && (_BackgroundStyle == ToolButtonBackground.Invisible))
			{
			}
			else
			{
				g.DrawImage(bmp, new Rectangle(SIDE_WIDTH, 0, Width - SIDE_WIDTH - SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(SIDE_WIDTH, BUTTON_HEIGHT * ((int)ImageState), 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);
				// Draw the Left
				if ((_ButtonStyle == ToolButtonStyle.RowFull) || (_ButtonStyle == ToolButtonStyle.RowStart))
					g.DrawImage(bmp, new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(0, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
				else
					if (_ButtonStyle == ToolButtonStyle.RowMiddle)
						g.DrawImage(bmp, new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(START_MIDDLE, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
					else
						g.DrawImage(bmp, new Rectangle(0, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(START_END, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
				// Draw The Right
				if ((_ButtonStyle == ToolButtonStyle.RowFull) || (_ButtonStyle == ToolButtonStyle.RowEnd))
					g.DrawImage(bmp, new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(bmp.Width - SIDE_WIDTH, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
				else
					if (_ButtonStyle == ToolButtonStyle.RowMiddle)
						g.DrawImage(bmp, new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(8, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
					else
						g.DrawImage(bmp, new Rectangle(Width - SIDE_WIDTH, 0, SIDE_WIDTH, BUTTON_HEIGHT), new Rectangle(4, BUTTON_HEIGHT * ((int)ImageState), SIDE_WIDTH, BUTTON_HEIGHT), GraphicsUnit.Pixel);
			}
			if (_ButtonGlyph!=null)
			{
				if (Enabled)
					g.DrawImage(_ButtonGlyph,4, PAD_GLYPH_CAPTION);
				else
				{
					ControlPaint.DrawImageDisabled(g, _ButtonGlyph, 4, PAD_GLYPH_CAPTION, Color.Gray);
				}
				ButtonTextStart += _ButtonGlyph.Width + PAD_GLYPH_CAPTION;
			}
			
			SizeF CaptionSize = g.MeasureString(_strCaption, Font);
			int VAlign = (int)(START_END - (CaptionSize.Height / 2f)) + 1;
			if (ImageState == ImageStateEnum.Disabled)
				g.DrawString(_strCaption, Font, Brushes.Gray, ButtonTextStart, VAlign, StringFormat.GenericTypographic);
			else
				g.DrawString(_strCaption, Font, Brushes.Black, ButtonTextStart, VAlign, StringFormat.GenericTypographic);
			

			if (_blnShowArrow)
			{
				Bitmap bmpArrow = ralreTix.Properties.Resources.ToolButtonDropArrow;
				g.DrawImage(bmpArrow, ArrowX(), 9);
			}
		}
		private float ArrowX()
		{
			return Width - SIDE_WIDTH - 7;
		}
		private void DropDownClosed(object sender, EventArgs e)
		{
			_blnPopupVisible = false;
			Invalidate();
		}
		/// <summary>
		/// Overidden - Allows us to handle the Onclick event
		/// </summary>
		/// <param name="e">Event Parameters</param>
		protected override void OnClick(EventArgs e)
		{
			if (_ButtonType == ToolButtonType.Toggle)
			{
				_blnChecked = !_blnChecked;
				Invalidate();
			}
			if (mMouseButton == MouseButtons.Right)
			{
				if (RightClick!=null)
				{
					RightClick(this, null);
					return;
				}
			}
			if (Click != null) 
				Click(this, null);
			ValidateState();
		}
		/// <summary>
		/// Allows us to handle the OnMEnter event
		/// </summary>
		/// <param name="sender">The Sending Object</param>
		/// <param name="e">Event Parameters</param>
		private void sytarexAquaToolButton_MouseEnter(object sender, EventArgs e)
		{
			_blnMouseOver = true;
			Invalidate();
		}
		/// <summary>
		/// Allows us to handle the OnMLeave event
		/// </summary>
		/// <param name="sender">The Sending Object</param>
		/// <param name="e">Event Parameters</param>
		private void sytarexAquaToolButton_MouseLeave(object sender, EventArgs e)
		{
			_blnMouseOver = false;
			Invalidate();
		}
		/// <summary>
		/// Allows us to handle the OnMDown event
		/// </summary>
		/// <param name="sender">The Sending Object</param>
		/// <param name="e">Event Parameters</param>
		private void sytarexAquaToolButton_MouseDown(object sender, MouseEventArgs e)
		{
			mMouseButton = e.Button;
			_blnMouseDown = true;
			if (!ValidDropLocation(e)) return;
			if (_DropDownMenu!=null)
			{
				_blnPopupVisible = true;
				Point pt = Parent.PointToScreen(new Point(Left, Bottom));
				pt.Y -= 2;
				pt = PointToClient(pt);
				base.OnMouseLeave(null);
				_DropDownMenu.Show(this, pt, ToolStripDropDownDirection.BelowRight);
				_DropDownMenu.Focus();
			}
			else
			{
				if (_DropDownControl != null)
				{
					base.OnMouseLeave(null);
					_blnPopupVisible = true;
					base.OnMouseLeave(null);
					_Popup.Show(this);
				}
			}
			Invalidate();
		}
		public void Leave()
		{
			base.OnMouseLeave(null);
		}
		private bool ValidDropLocation(MouseEventArgs e)
		{
			if (_DropArrowBehaviour == ToolButtonDropStyle.Always)
				return true;
			else
				if (e.X >= ArrowX())
					return true;
			return false;
		}

		/// <summary>
		/// Allows us to handle the OnMUp event
		/// </summary>
		/// <param name="sender">The Sending Object</param>
		/// <param name="e">Event Parameters</param>
		private void sytarexAquaToolButton_MouseUp(object sender, MouseEventArgs e)
		{
			_blnMouseDown = false;
			base.OnMouseLeave(null);
			ValidateState();
		}
		private void sytarexAquaToolButton_AutoSizeChanged(object sender, EventArgs e)
		{
			AutoSizeToolbutton();
		}
		private void ValidateState()
		{
			bool cMouseOver = false;
			try
			{
				cMouseOver = (RectangleToScreen(ClientRectangle).Contains(MousePosition));
			}
			catch (Exception)
			{
			}
			_blnMouseOver = cMouseOver;
			Invalidate();
		}
		private void AutoSizeToolbutton()
		{
			int OrdWidth = 6;

			if (_ButtonGlyph != null) OrdWidth += _ButtonGlyph.Width + PAD_GLYPH_CAPTION;
			if (_strCaption.Length > 0)
			{
				Graphics g = CreateGraphics();
				OrdWidth += (int)g.MeasureString(_strCaption, Font).Width;
				g.Dispose();
			}
			if (_blnShowArrow) OrdWidth += 8;
			MinimumSize = new Size(OrdWidth, 22);
		}

		private void ToolButton_MouseMove(object sender, MouseEventArgs e)
		{
			LastX = e.X;
		}
	}
}
