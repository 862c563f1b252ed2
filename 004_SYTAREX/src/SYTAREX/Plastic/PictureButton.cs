/*
 * Draws a toolbar-style button that paints its own skin, picture and caption, and lets the pointer
 * state choose how it looks. The mouse handlers set two flags and call Invalidate. The Paint
 * handler turns those flags and Enabled into one state, then draws the matching band of a
 * background sprite, then the picture, then the caption. The Picture and Caption setters and the
 * AutoSize change handler call AutoSizeToolbutton, which works out a MinimumSize from the picture
 * width and the measured caption. InitializeComponent must run first, because it hooks up every
 * handler.
 */
using System.Windows.Forms;
using global::System.ComponentModel;
using global::System.Drawing;

namespace SYTAREX.Plastic
{
    [Designer(typeof(galneLiaDescriptionButtonDesigner)), DefaultEvent("Click"), ToolboxBitmap(@"P:\_Net\sytarexControls\sytarexControls\AquaToolButton\sytarexAquaToolButton.bmp")]
    public class PictureButton : UserControl
    {
        #region Constants

        /// <summary>
        /// Used three ways: as the inset of the stretched middle strip of the skin, as the gap
        /// between the picture and the caption, and as the padding in the auto-size width.
        /// </summary>
        private const int PAD_GLYPH_CAPTION = 3;

        /// <summary>
        /// Hilight and Pressed also select a 66-pixel band of the background sprite, at y 0 and y
        /// 66. Only states above Normal draw a skin, so both non-skinned states are negative.
        /// </summary>
        private enum ImageStateEnum : int
        {
            Disabled = -2,
            Normal = -1,
            Hilight = 0,
            Pressed = 1,
        }

        #endregion

        #region DataMembers

        private string mstrCaption = "";
        private Bitmap mButtonGlyph;

        /// <summary>
        /// Pressed needs both flags, so pressing and then dragging off the button shows no skin
        /// until the pointer comes back.
        /// </summary>
        private bool mblnMouseOver;
        private bool mblnMouseDown;

        #endregion

        #region Constuctor

        public PictureButton()
        {
            // Runs before the SetStyle calls and wires every event handler the control relies on.
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Makes the stretched skin redraw to fit whenever the size changes.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion

        #region Properties

        [Category("Appearance"), Description("The image that will appear on the tool button.")]
        public Bitmap Picture
        {
            get { return mButtonGlyph; }
            set
            {
                mButtonGlyph = value;
                if (AutoSize)
                    AutoSizeToolbutton();
                Invalidate();
            }
        }

        [Category("Appearance"), Description("The caption that will appear on the tool button.")]
        public string Caption
        {
            get { return mstrCaption; }
            set
            {
                mstrCaption = value;
                // When AutoSize is on, the minimum width is recomputed before the repaint, so it
                // follows the new caption.
                if (AutoSize)
                    AutoSizeToolbutton();
                Invalidate();
            }
        }

        new public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // Invalidate is called so the gray disabled look, or the normal look, shows at
                // once.
                base.Enabled = value;
                Invalidate();
            }
        }

        #endregion

        #region Control Events

        private void sytarexAquaToolButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Bitmap stateImage = galneLia.Properties.Resources.PlasticPictureButtonBG;
            int textPos = 4;

            // Disabled wins over any mouse state, and a press counts only while the pointer is
            // over the button.
            ImageStateEnum imageState = ImageStateEnum.Normal;
            if (!Enabled)
            {
                imageState = ImageStateEnum.Disabled;
            }
            else
            {
                if (mblnMouseOver)
                {
                    if (mblnMouseDown)
                        imageState = ImageStateEnum.Pressed;
                    else
                        imageState = ImageStateEnum.Hilight;
                }
            }

            // Nine-slice drawing: the middle is a single source column stretched across Width-6
            // pixels, the edges are 3-pixel columns stretched to Height-6, and the corners are
            // copied 3x3 unscaled. For a 24x22 pressed button, the middle goes to (3,0,18,22) from
            // the source (2,66,1,66).
            if (imageState > ImageStateEnum.Normal)
            {
                // the points are + 2 to move past source image shadow
                g.DrawImage(stateImage,
                                new Rectangle(PAD_GLYPH_CAPTION, 0, Width - PAD_GLYPH_CAPTION - PAD_GLYPH_CAPTION, Height),//dest
                                new Rectangle(2, 66 * (int)imageState, 1, 66),//source
                                GraphicsUnit.Pixel);

                // left edge
                g.DrawImage(stateImage,
                                new Rectangle(0, 3, 3, Height - 3 - 3),
                                new Rectangle(0, 66 * (int)imageState + 3, 3, 66 - 3 - 3),
                                GraphicsUnit.Pixel);

                // right edge
                g.DrawImage(stateImage,
                               new Rectangle(Width - 3, 3, 3, Height - 3 - 3),
                               new Rectangle(3 + 1, 66 * (int)imageState + 3, 3, 66 - 3 - 3),
                               GraphicsUnit.Pixel);

                // top left corner
                g.DrawImage(stateImage,
                               new Rectangle(0, 0, 3, 3),
                               new Rectangle(0, 66 * (int)imageState, 3, 3),
                               GraphicsUnit.Pixel);

                // top right corner
                g.DrawImage(stateImage,
                               new Rectangle(Width - 3, 0, 3, 3),
                               new Rectangle(4, 66 * (int)imageState, 3, 3),
                               GraphicsUnit.Pixel);

                //bottom left corner
                g.DrawImage(stateImage,
                               new Rectangle(0, Height - 3, 3, 3),
                               new Rectangle(0, 66 * (int)imageState + 66 - 3, 3, 3),
                               GraphicsUnit.Pixel);

                // bottom right corner
                g.DrawImage(stateImage,
                               new Rectangle(Width - 3, Height - 3, 3, 3),
                               new Rectangle(3 + 1, 66 * (int)imageState + 66 - 3, 3, 3),
                               GraphicsUnit.Pixel);
            }

            // draw the icon
            if (mButtonGlyph != null)
            {
                // Centres a picture without a caption with integer division: Width 24 and a
                // 16-pixel picture give imageLeft 12-8=4. With a caption it starts at textPos.
                int imageLeft = mstrCaption.Length > 0 ? textPos : Width / 2 - mButtonGlyph.Width / 2;
                int imageTop = Height / 2 - mButtonGlyph.Height / 2;

                if (Enabled)
                    g.DrawImage(mButtonGlyph, imageLeft, imageTop);
                else
                    ControlPaint.DrawImageDisabled(g, mButtonGlyph, imageLeft, imageTop, Color.Gray);

                // text after image
                textPos += mButtonGlyph.Width + PAD_GLYPH_CAPTION;
            }

            // The caption is always drawn at y 4 with typographic spacing, in gray only in the
            // Disabled state.
            if (imageState == ImageStateEnum.Disabled)
                g.DrawString(mstrCaption, Font, Brushes.Gray, textPos, 4, StringFormat.GenericTypographic);
            else
                g.DrawString(mstrCaption, Font, Brushes.Black, textPos, 4, StringFormat.GenericTypographic);
        }

        private void sytarexAquaToolButton_MouseEnter(object sender, System.EventArgs e)
        {
            mblnMouseOver = true;
            Invalidate();
        }

        private void sytarexAquaToolButton_MouseLeave(object sender, System.EventArgs e)
        {
            mblnMouseOver = false;
            Invalidate();
        }

        private void sytarexAquaToolButton_MouseDown(object sender, MouseEventArgs e)
        {
            mblnMouseDown = true;
            Invalidate();
        }

        private void sytarexAquaToolButton_MouseUp(object sender, MouseEventArgs e)
        {
            mblnMouseDown = false;
            Invalidate();
        }

        /// <summary>
        /// Runs whether AutoSize was switched on or off, so MinimumSize is reset either way.
        /// </summary>
        private void sytarexAquaToolButton_AutoSizeChanged(object sender, System.EventArgs e)
        {
            AutoSizeToolbutton();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Width is 6 padding, plus the picture width and 3 if there is a picture, plus the
        /// measured caption width, truncated. For example, 6+(16+3)+40=65 for a 16-pixel picture
        /// and a 40-pixel caption. Only MinimumSize is set, so the control can grow to fit but
        /// never shrinks below its current size.
        /// </summary>
        private void AutoSizeToolbutton()
        {
            // 3 pixel pad on caption on left and caption right
            int width = PAD_GLYPH_CAPTION + PAD_GLYPH_CAPTION;

            if (mButtonGlyph != null)
            {
                // expand width by images width
                width += mButtonGlyph.Width + PAD_GLYPH_CAPTION;
            }

            if (mstrCaption.Length > 0)
            {
                // measure text
                Graphics g = CreateGraphics();
                width += (int)g.MeasureString(mstrCaption, Font).Width;
                g.Dispose();
            }

            // The height of 23 replaces the 22 set in InitializeComponent.
            MinimumSize = new System.Drawing.Size(width, 23);
        }

        #endregion

        #region Generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        /// <remarks></remarks>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// <remarks></remarks>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed. The Picture bitmap is not disposed here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting size 24x22 and double buffering, and subscribes all six handlers that
        /// drive hover, press, auto-size and painting.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //galneLiaPictureButton
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            DoubleBuffered = true;
            MinimumSize = new Size(24, 22);
            Name = "galneLiaPictureButton";
            Size = new Size(24, 22);
            MouseDown += new MouseEventHandler(sytarexAquaToolButton_MouseDown);
            AutoSizeChanged += new System.EventHandler(sytarexAquaToolButton_AutoSizeChanged);
            MouseEnter += new System.EventHandler(sytarexAquaToolButton_MouseEnter);
            Paint += new System.Windows.Forms.PaintEventHandler(sytarexAquaToolButton_Paint);
            MouseLeave += new System.EventHandler(sytarexAquaToolButton_MouseLeave);
            MouseUp += new System.Windows.Forms.MouseEventHandler(sytarexAquaToolButton_MouseUp);
            ResumeLayout(false);
        }

        #endregion
    }
}
