/*
 * Container panel skinned from a bitmap that is cut into slices: a 2-pixel top edge, a stretched
 * body, and a 16-pixel bottom band that holds the caption. The optional options button sits at the
 * band's right end. Its hover and pressed looks are drawn straight onto the control by the mouse
 * handlers, while Paint always draws its normal frame. Double-clicking the caption area, or
 * calling StartRename, shows a borderless TextBox over the band. Enter commits the new caption,
 * while Escape or losing focus discards it. The designer attribute and bottom padding of 16 let
 * child controls be placed while staying out of the caption band.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYTAREX.Plastic
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	public class ToolGroup : UserControl
	{
		// Variables
		private const int PAD_EDIT = 20;

		// Private Variables
		private System.ComponentModel.IContainer components;
        private TextBox txtEditBox;

		// Events
		public event EventHandler OptionsClicked;
		public event EventHandler CaptionChanged;

		// Properties
		protected string mstrCaption = "Caption";
		private bool mblnShowOptionsButton = false;
		private System.Drawing.Bitmap mbmpCustomDraw = galneLia.Properties.Resources.PlasticBarBG;
		private bool mblnAllowRename = false;
		private bool _blnTextShadow = true;
		private ContentAlignment _TextAlignment = ContentAlignment.MiddleCenter;
		/// <summary>
		/// Press position, read by the DoubleClick handler to decide whether renaming starts.
		/// </summary>
		private int mintMouseDownX = 0;
		private int mintMouseDownY = 0;

		public ToolGroup()
		{
			InitializeComponent();

			// SETS THE STYLE FOR FLICKER FREE DRAWING
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			// Clicking the panel does not give it focus.
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.ContainerControl, true);
		}

        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [Description("The caption that will appear on the tool button.")]
        [Category("Appearance")]
        public override string Text
        {
            get { return mstrCaption; }
            set
            {
                if (value == null)
                    mstrCaption = "";
                else
                    mstrCaption = value;
                this.Invalidate();
            }
        }
		public ContentAlignment TextAlign
		{
			get { return _TextAlignment; }
			set { _TextAlignment = value; this.Invalidate();}
		}
		[Category("Appearance")]
		[Description("Specifies is the option button should be displayed.")]
		public bool ShowOptionButton
		{
			get { return mblnShowOptionsButton; }
			set
			{
				mblnShowOptionsButton = value;
				this.Invalidate();
			}
		}
		public bool AllowRename
		{
			get { return mblnAllowRename; }
			set { mblnAllowRename = value; }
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
		public bool TextShadow
		{
			get { return _blnTextShadow; }
			set { _blnTextShadow = value; this.Invalidate();}
		}

		private void galneLiaBar_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			// Any exception while drawing, such as from a null CustomDraw, is swallowed and leaves
			// the panel partly painted.
			try
			{				
				Bitmap bmpPlastic = mbmpCustomDraw;
				// Top edge: column 2 of the skin's first two rows is stretched across Width - 4,
				// with fixed corner slices on each side; skin columns 4-5 always supply the right
				// edge.
				g.DrawImage(bmpPlastic, new Rectangle(2, 0, this.Width - 4, 2), new Rectangle(2, 0, 1, 2), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(0, 0, 3, 2), new Rectangle(0, 0, 3, 2), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(this.Width - 2, 0, 2, 2), new Rectangle(4, 0, 2, 2), GraphicsUnit.Pixel);

				// The body source is fixed at rows 2 to 68 of the skin (85 - 16 - 2 = 67 rows). At
				// Height 73 they are scaled into 55 rows.
				g.DrawImage(bmpPlastic, new Rectangle(0, 2, 3, this.Height - 18), new Rectangle(0, 2, 3, (85 - 16) - 2), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(this.Width - 2, 2, 2, this.Height - 18), new Rectangle(4, 2, 2, (85 - 16) - 2), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(2, 2, this.Width - 4, this.Height - 18), new Rectangle(2, 2, 1, (85 - 16) - 2), GraphicsUnit.Pixel);

				// The caption band is taken from the skin's last 16 rows, measured from its real
				// height.
				g.DrawImage(bmpPlastic, new Rectangle(0, this.Height - 16, 2, 16), new Rectangle(0, bmpPlastic.Height - 16, 2, 16), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(this.Width - 2, this.Height - 16, 2, 16), new Rectangle(4, bmpPlastic.Height - 16, 2, 16), GraphicsUnit.Pixel);
				g.DrawImage(bmpPlastic, new Rectangle(2, this.Height - 16, this.Width - 4, 16), new Rectangle(2, bmpPlastic.Height - 16, 2, 16), GraphicsUnit.Pixel);

				// Draw The Text
				if (mstrCaption.Length > 0)
				{
					using (StringFormat sf = new StringFormat())
					{
						UpdateStringFormat(sf, _TextAlignment);						

						// White text is drawn first, then ForeColor text one pixel higher, leaving
						// a 1-pixel light edge under the caption.
						if (_blnTextShadow)
						{
							Rectangle rectCaption = new Rectangle(2, this.Height - 16, this.Width - 4, 16);
							g.DrawString(mstrCaption, this.Font, Brushes.White, rectCaption, sf);

							rectCaption = new Rectangle(2, this.Height - 16 - 1, this.Width - 4, 16);
							g.DrawString(mstrCaption, this.Font, new SolidBrush(this.ForeColor), rectCaption, sf);
						}
						else
						{
							Rectangle rectCaption = new Rectangle(2, this.Height - 16, this.Width - 4, 16);
							g.DrawString(mstrCaption, this.Font, new SolidBrush(this.ForeColor), rectCaption, sf);
						}
					}

				}

				// Draw The Button 
				if (mblnShowOptionsButton)
				{
					// Frame 0 (normal) of the 15x14 button strip.
					bmpPlastic = galneLia.Properties.Resources.PlasticBarButtons;
					g.DrawImage(bmpPlastic, new Rectangle(this.Width - 17, this.Height - 16, 15, 14), new Rectangle(0, 0, 15, 14), GraphicsUnit.Pixel);			
				}
			}
			catch { }            
		}

		/// <summary>
		/// The alignment's row sets LineAlignment and its column sets Alignment. For example,
		/// BottomRight gives Far/Far, and MiddleCenter falls to both defaults, Center/Center.
		/// </summary>
		private void UpdateStringFormat(System.Drawing.StringFormat format, System.Drawing.ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					format.LineAlignment = StringAlignment.Near;
					break;

				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					format.LineAlignment = StringAlignment.Far;
					break;

				default:
					format.LineAlignment = StringAlignment.Center;
					break;
			}
			switch (alignment)
			{
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					format.Alignment = StringAlignment.Far;
					break;

				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					format.Alignment = StringAlignment.Near;
					break;

				default:
					format.Alignment = StringAlignment.Center;
					break;
			}
		}
		/// <summary>
		/// Draws the given Frame (0 normal, 1 hover, 2 pressed, each 14 rows high) directly on screen.
		/// The next full repaint restores frame 0.
		/// </summary>
		private void PaintButton(int Frame)
		{
			using (Graphics g = this.CreateGraphics())
			{
				g.DrawImage(galneLia.Properties.Resources.PlasticBarButtons, new Rectangle(this.Width - 17, this.Height - 16, 15, 14), new Rectangle(0, Frame * 14, 15, 14), GraphicsUnit.Pixel);	
			}
		}
		private void galneLiaBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (mblnShowOptionsButton)
			{
				// MouseOverState
				if ((e.X > this.Width - 17 && e.X < this.Width - 2) && e.Y > (this.Height - 16))
				{
					// MouseDown also routes here, so the pressed frame appears as soon as the
					// button goes down.
					if (e.Button == MouseButtons.Left)
						PaintButton(2);
					else
						PaintButton(1);
				}
				else
					PaintButton(0);
			}
		}
		private void galneLiaBar_MouseLeave(object sender, EventArgs e)
		{
			if (mblnShowOptionsButton)
				PaintButton(0);
		}
		private void galneLiaBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (mblnShowOptionsButton)
				if ((e.X > this.Width - 17 && e.X < this.Width - 2) && e.Y > (this.Height - 16))
				{
					try
					{
						// Exceptions from handlers, or from there being no subscriber, are
						// swallowed.
						OptionsClicked(this, new EventArgs());
					}
					catch { }
				}
		}

        private void galneLiaBar_DoubleClick(object sender, EventArgs e)
        {
            // Uses the last press X. At width 175, renaming starts only for X from 20 to 155,
            // which excludes the options button.
            if (mblnAllowRename && (mintMouseDownX >= PAD_EDIT && mintMouseDownX <= this.Width - PAD_EDIT))
            {
                StartRename();
            }
        }

		/// <summary>
		/// Renaming can also be started from outside, without the AllowRename check. The box is
		/// Width - 40 wide, 2 pixels above the bottom, and preloaded with the caption fully
		/// selected so typing replaces it.
		/// </summary>
		public void StartRename()
		{
			txtEditBox.Width = this.Width - 40;
			txtEditBox.Left = PAD_EDIT;
			txtEditBox.Top = this.Height - txtEditBox.Height - 2;
			txtEditBox.Text = mstrCaption;
			txtEditBox.Visible = true;
			txtEditBox.SelectAll();
			txtEditBox.Focus();
		}
		/// <summary>
		/// Losing focus hides the box without keeping the edit.
		/// </summary>
		private void txtEditBox_Leave(object sender, EventArgs e)
		{
			txtEditBox.Visible = false;
		}
		private void txtEditBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Assigns the field directly, bypassing the Text setter's null mapping and its
				// Invalidate. CaptionChanged is raised with null EventArgs.
				mstrCaption = txtEditBox.Text;
				if (CaptionChanged != null) CaptionChanged(this, null);
				txtEditBox.Visible = false;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				txtEditBox.Visible = false;
			}
		}

		private void galneLiaBar_MouseDown(object sender, MouseEventArgs e)
		{
			mintMouseDownX = e.X;
			mintMouseDownY = e.Y;
			// Reuses the hover logic so the button's pressed frame shows on press.
			galneLiaBar_MouseMove(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region " Component Designer generated code "

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.txtEditBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtEditBox
            // 
            this.txtEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtEditBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.txtEditBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEditBox.Location = new System.Drawing.Point(85, 41);
            this.txtEditBox.Name = "txtEditBox";
            this.txtEditBox.Size = new System.Drawing.Size(10, 13);
            this.txtEditBox.TabIndex = 1;
            this.txtEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEditBox.Visible = false;
            this.txtEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditBox_KeyDown);
            this.txtEditBox.Leave += new System.EventHandler(this.txtEditBox_Leave);
            // 
            // ToolGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtEditBox);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.MaximumSize = new System.Drawing.Size(2333, 73);
            this.MinimumSize = new System.Drawing.Size(30, 73);
            this.Name = "ToolGroup";
            this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.Size = new System.Drawing.Size(175, 73);
            this.DoubleClick += new System.EventHandler(this.galneLiaBar_DoubleClick);
            this.MouseLeave += new System.EventHandler(this.galneLiaBar_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.galneLiaBar_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.galneLiaBar_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.galneLiaBar_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.galneLiaBar_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
