/*
 * Draws a thick gray bracket line with a lock glyph on its left or right edge, and toggles Checked
 * when the lock is clicked. The lock images are four 14x15 frames stacked in one resource strip.
 * Mouse handlers track whether the pointer is over the lock rectangle and whether the press began
 * there. MouseUp completes the toggle, raises Changed and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
	[ToolboxBitmap(@"P:\_Net\sytarexControls\sytarexControls\AquaToolButton\sytarexAquaToolButton.bmp")]
	[DefaultEvent("Changed")]
	public class LockBar : UserControl
	{
		// Constants
		private const int BMP_WIDTH = 14;
		/// <summary>
		/// Size of one lock frame; frames are stacked vertically, so frame n starts at y = n * 15.
		/// </summary>
		private const int BMP_HEIGHT = 15;

		// Event Declarations
		public event EventHandler Changed;

		// Enums
		public enum LockSides
		{
			Right,
			Left
		}

		// Private Variables
		private LockSides _LockSide = LockSides.Right;
		private bool _blnChecked = false;
		private bool _blnMouseOver = false;
		/// <summary>
		/// Set on MouseDown; a toggle needs both the press and the release inside the lock.
		/// </summary>
		private bool _blnMouseDownOnLock = false;
		private System.ComponentModel.IContainer components;

		// Public Members
		public LockBar()
		{
			InitializeComponent();
		}

		// Properties
		private int _intOffset = 7;
		/// <summary>
		/// Vertical inset of the bracket's top and bottom arms from the control's edges.
		/// </summary>
		public int OffsetPad
		{
			get { return _intOffset; }
			set
			{
				_intOffset = value;
				this.Invalidate();
			}
		}
		public LockSides LockSide
		{
			get { return _LockSide; }
			set { _LockSide = value; this.Invalidate(); }
		}
		public bool Checked
		{
			get { return _blnChecked; }
			set
			{ 
				_blnChecked = value; 
				this.Invalidate();
			}
		}

		private void sytarexLockBar_Paint(object sender, PaintEventArgs e)
		{
			// Paint The Line
			Graphics g = e.Graphics;

			using (Pen p = new Pen(Color.DarkGray, 4))
			{
				GraphicsPath gp = new GraphicsPath();
				// Top arm, right side and bottom arm, all inset 7 pixels from the right. At 90x109
				// with offset 7 the points are (0,11), (83,11), (83,98), (0,98). The bracket opens
				// to the left whatever LockSide is.
				gp.AddLines(new Point[] { 
					new Point(0,4+_intOffset), 
					new Point(this.Width-7,4+_intOffset), 
					new Point(this.Width-7,this.Height-4-_intOffset),
					new Point(0,this.Height-4-_intOffset)});

				g.DrawPath(p, gp);

				//Paint The Lock
				int intImagePos = 0;
				// Frame 0 is unlocked, 1 is unlocked under the pointer, 2 is locked under the
				// pointer and 3 is locked.
				if (_blnChecked && _blnMouseOver)
					intImagePos = 2;
				else if (_blnChecked)
					intImagePos = 3;
				else if (_blnMouseOver)
					intImagePos = 1;

				g.DrawImage(galneLia.Properties.Resources.LockButton, LockPosition(), new Rectangle(0, intImagePos * BMP_HEIGHT, BMP_WIDTH, BMP_HEIGHT), GraphicsUnit.Pixel);
			}
		}
		private bool MouseOverLock(MouseEventArgs e)
		{
			bool blnReturn = false;

			// Check if the pointer is within the Image Bounds
			Rectangle rcLock = LockPosition();
			// Both ends are included, and Rectangle.Right is Left + 14, so the test covers one
			// pixel column and row past the image.
			if( //  Left Side       Right Side         Top Side           Bottom Side
				(e.X >= rcLock.Left && e.X <= rcLock.Right && e.Y >= rcLock.Top && e.Y <= rcLock.Bottom))
				blnReturn = true;

			return blnReturn;
		}
		private Rectangle LockPosition()
		{
			Rectangle rcReturn;
			// Vertically centred with integer division. At Height 109 the Y is 54 - 7 = 47; on the
			// right, X is Width - 14 (76 at width 90).
			if (_LockSide == LockSides.Right)
				rcReturn = new Rectangle(this.Width - BMP_WIDTH, (this.Height / 2 - BMP_HEIGHT / 2), BMP_WIDTH, BMP_HEIGHT);
			else
				rcReturn = new Rectangle(0, (this.Height / 2 - BMP_HEIGHT / 2), BMP_WIDTH, BMP_HEIGHT);
			return rcReturn;
		}

		//Mouse Actions
		private void sytarexLockBar_MouseEnter(object sender, EventArgs e) { }
		private void sytarexLockBar_MouseMove(object sender, MouseEventArgs e)
		{
			// Update MouseOverVariable
			bool blnLockOver = MouseOverLock(e);
			// Repaints only when the hover state flips, not on every move.
			if (_blnMouseOver != blnLockOver)
			{
				_blnMouseOver = blnLockOver;
				this.Invalidate();
			}
		}
		private void sytarexLockBar_MouseLeave(object sender, EventArgs e)
		{
			_blnMouseOver = false;
			this.Invalidate();
		}
		private void sytarexLockBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Update MouseOverVariable
			_blnMouseDownOnLock = MouseOverLock(e);
		}
		private void sytarexLockBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing off the lock after pressing on it cancels the toggle.
			if (_blnMouseDownOnLock && MouseOverLock(e))
			{
				_blnChecked = !_blnChecked;
				// Changed is raised with null EventArgs.
				if (Changed != null) Changed(this, null);
				this.Invalidate();
			}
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
			// sytarexLockBar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.DoubleBuffered = true;
			this.Name = "sytarexLockBar";
			this.Size = new System.Drawing.Size(90, 109);
			this.MouseLeave += new System.EventHandler(this.sytarexLockBar_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexLockBar_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sytarexLockBar_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sytarexLockBar_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sytarexLockBar_MouseUp);
			this.MouseEnter += new System.EventHandler(this.sytarexLockBar_MouseEnter);
			this.ResumeLayout(false);

		}

	}
}
