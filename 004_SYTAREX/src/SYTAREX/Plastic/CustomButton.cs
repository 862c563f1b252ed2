/*
 * Draws a tool button from one bitmap strip that holds five equal-height frames stacked
 * vertically. The mouse handlers and the Checked and Enabled setters only update flags and call
 * Invalidate. The Paint handler then turns those flags into a frame index and copies that single
 * frame. The control is sized to exactly one frame, so the strip's width and a fifth of its height
 * set the button's size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
	[ToolboxBitmap(@"P:\_Net\sytarexControls\sytarexControls\AquaToolButton\sytarexAquaToolButton.bmp")]
	[DefaultEvent("Click")]
	public class CustomButton : UserControl
	{
		/// <summary>
		/// Default strip from resources; it is used until ButtonImage is set.
		/// </summary>
		Bitmap _bmpCustomDraw = galneLia.Properties.Resources.CustomButton;

		// ** Events **
		public event EventHandler RightClick;

		// ** Private Variables **
		private ToolButtonType _ButtonType = ToolButtonType.Normal;
		private bool _blnMouseOver = false;
		private bool _blnMouseDown = false;
		private bool _blnChecked = false;
		private MouseButtons mMouseButton;
		private System.ComponentModel.IContainer components;

		// ** Enum Types **
		private enum ImageStateEnum
		{
			/// <summary>
			/// Member order matches frame order in the strip: the value times the frame height
			/// gives the source Y. For example, Checked (3) with 22-pixel frames starts at y = 66.
			/// </summary>
			Normal,
			Hilight,
			Pressed,
			Checked,
			Disabled
		}

		public enum ToolButtonType
		{
			Normal,
			Toggle
		}

		public CustomButton()
		{
			InitializeComponent();

			// SETS THE STYLE FOR FLICKER FREE DRAWING
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			// This runs after InitializeComponent, so the one-frame size replaces the designer's
			// 24x22 size and its 200x22 limit.
			AutoSizeToolbutton();
		}

		// ** Properties **
		[Description("The image that will appear on the tool button.")]
		[Category("Appearance")]
		public Bitmap ButtonImage
		{
			get { return _bmpCustomDraw; }
			set 
			{
                _bmpCustomDraw = value;
				AutoSizeToolbutton();
				this.Invalidate();
			}
		}
		/// <summary>
		/// Because `new` hides rather than overrides, code holding a Control or UserControl
		/// reference reaches base.Enabled and skips this Invalidate.
		/// </summary>
		public new bool Enabled // Hides base
		{
			get { return base.Enabled; }
			set
			{
				base.Enabled = value;
				this.Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("Specifies is the button should appear checked.")]
		public bool Checked
		{
			get { return _blnChecked; }
			set 
			{
				_blnChecked = value;
				this.Invalidate();
			}

		}

		private void sytarexAquaToolButton_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// Draw The Button Image
			Bitmap bmpButton;
			if (_bmpCustomDraw == null)
				bmpButton = galneLia.Properties.Resources.CustomButton;
			else
				bmpButton = _bmpCustomDraw;

			// Frame height is a fifth of the strip, e.g. 110 pixels gives 22; any remainder rows
			// are never drawn.
			int intImageHeight = bmpButton.Height / 5;

			// Determine Current Image State
			ImageStateEnum ImageState = ImageStateEnum.Normal;
			// Disabled wins over everything, and hover wins over Checked, so a checked button
			// shows the Hilight or Pressed frame while under the pointer.
			if (!Enabled)
				ImageState = ImageStateEnum.Disabled;
			else if (_blnMouseOver)
			{
				if (_blnMouseDown)
					ImageState = ImageStateEnum.Pressed;
				else
					ImageState = ImageStateEnum.Hilight;
			}
			else if (_blnChecked)
				ImageState = ImageStateEnum.Checked;

			// Only the chosen frame is copied, to the top-left, at its natural pixel size.
			g.DrawImage(bmpButton, new Rectangle(0, 0, bmpButton.Width, intImageHeight), new Rectangle(0,
						(int)ImageState * intImageHeight, bmpButton.Width, intImageHeight), GraphicsUnit.Pixel);
		}			
		private void sytarexAquaToolButton_MouseEnter(object sender, EventArgs e)
		{
			_blnMouseOver = true;
			this.Invalidate();
		}
		private void sytarexAquaToolButton_MouseLeave(object sender, EventArgs e)
		{
			_blnMouseOver = false;
			this.Invalidate();
		}
        /// <summary>
        /// The pressed flag alone changes nothing; paint shows Pressed only while the pointer is
        /// also over the control.
        /// </summary>
        private void sytarexAquaToolButton_MouseDown(object sender, MouseEventArgs e)
		{
			// Saved for OnClick, which tells a right click apart by it.
			mMouseButton = e.Button;
			_blnMouseDown = true;
			this.Invalidate();
		}
        private void sytarexAquaToolButton_MouseUp(object sender, MouseEventArgs e)
		{
			_blnMouseDown = false;
			this.Invalidate();
		}

		/// <summary>
		/// A right click with a RightClick handler raises RightClick instead of Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (mMouseButton == MouseButtons.Right && RightClick != null)
			{
				RightClick(this, null);
				return;
			}
			base.OnClick(e);
		}

		private void AutoSizeToolbutton()
		{
            // Setting Minimum, Maximum and Size to the same value pins the control to one frame,
            // so layout and the designer cannot stretch it.
            // A null ButtonImage is sized as the default strip that paint then draws.
            Bitmap bmpButton = (_bmpCustomDraw == null) ? galneLia.Properties.Resources.CustomButton : _bmpCustomDraw;
            this.MaximumSize = new System.Drawing.Size(bmpButton.Width, bmpButton.Height / 5);
            this.MinimumSize = this.MaximumSize;
			this.Size = this.MaximumSize;
		}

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
			// galneLiaToolButton
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.MaximumSize = new System.Drawing.Size(200, 22);
            this.MinimumSize = new System.Drawing.Size(24, 22);
            this.Name = "galneLiaToolButton";
            this.Size = new System.Drawing.Size(24, 22);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sytarexAquaToolButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.sytarexAquaToolButton_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexAquaToolButton_Paint);
            this.MouseLeave += new System.EventHandler(this.sytarexAquaToolButton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sytarexAquaToolButton_MouseUp);
            this.ResumeLayout(false);

		}

	}
}
