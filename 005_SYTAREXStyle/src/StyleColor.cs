/*
 * Draws a compact colour button and shows a palette popup when clicked. The palette reports three
 * kinds of events. Hover events set mColor directly for a live preview. Alpha changes recombine
 * transparency with the committed colour. A click or "None" updates mOldColor. When the popup
 * closes, mColor is restored from mOldColor and Changed is raised. mOldColor is therefore the
 * committed value, and mColor may hold a temporary preview while the popup is open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SYTAREX.Style
{
    [ToolboxBitmap("P:\\_Net\\sytarexControls\\sytarexControls\\AquaToolButton\\sytarexAquaToolButton.bmp"),
    DefaultEvent("Changed")]
    public partial class StyleColor : UserControl
    {
        /// <summary>
        /// Pixel widths of the left and right caps cut from the background strip; the centre column
        /// between them is stretched to fill the rest of the control.
        /// </summary>
        private const int BUTTON_LEFT = 3;
        private const int BUTTON_RIGHT = 9;
        private const int BUTTON_HEIGHT = 15;
        private const int BUTTON_WIDTH = 14;

        public enum ColorPreviewStyles
        {
            Solid,
            Line,
            ShowValue = Solid
        }


        /// <summary>
        /// The palette is wrapped in a Popup once and reused for every click. Its four events keep
        /// mColor and mOldColor in step while the popup is open.
        /// </summary>
        public StyleColor()
        {
            InitializeComponent();
            mobjPalette = new sytarexColorPickerPalette();
            mobjPopup = new SYTAREX.Popups.Popup(mobjPalette);
            mobjPopup.Closed += new ToolStripDropDownClosedEventHandler(popup_Closed);

            mobjPalette.Changed += new EventHandler(ColorChanged);
            mobjPalette.AlphaChanged += new EventHandler(AlphaChanged);
            mobjPalette.MoveOverColor += new EventHandler(ColorPreview);
            mobjPalette.MoveOutColor += new EventHandler(ColorReset);
        }

        public event EventHandler Changed;
        private Color mColor = Color.Red;
        /// <summary>
        /// Last committed colour. Set on opening, on a palette click and on alpha changes, and read
        /// back whenever a preview has to be undone.
        /// </summary>
        private Color mOldColor;
        private sytarexColorPickerPalette mobjPalette;
        private SYTAREX.Popups.Popup mobjPopup;
        bool mblnMouseOver;
        /// <summary>
        /// Setting the colour also syncs the palette slider, which holds the inverse of alpha: A =
        /// 255 gives slider 0, A = 55 gives slider 200.
        /// </summary>
        public Color Color
        {
            get { return mColor; }
            set
            {
                mColor = value;
                // Color.Empty has A = 0, so without this branch the slider would go to 255; "no
                // colour" puts it at 0 instead.
                if ((mColor == Color.Empty))
                {
                    mobjPalette.Alpha.Value = 0;
                }
                else
                {
                    mobjPalette.Alpha.Value = 255 - mColor.A;
                }
                Invalidate();

            }
        }

        private bool _blnShowAlpha;

        public bool ShowAlpha
        {
            get { return _blnShowAlpha; }
            set
            {
                _blnShowAlpha = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Preview style of the color
        /// </summary>
        private ColorPreviewStyles _PreviewStyle;

        public ColorPreviewStyles PreviewStyle
        {
            get { return _PreviewStyle; }
            set
            {
                _PreviewStyle = value;
                Invalidate();
            }
        }

        private bool _blnShowNone;
        public bool ShowNone
        {
            get { return _blnShowNone; }
            set { _blnShowNone = value; }
        }

        /// <summary>
        /// Runs however the popup closes. If nothing was picked, mOldColor still holds the colour
        /// from opening, so any hover preview is undone. Changed is raised in either case.
        /// </summary>
        private void popup_Closed(object sender, EventArgs e)
        {
            mColor = mOldColor;
            Invalidate();

            if ((Changed != null))
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// Pointer left the palette image, so the preview reverts to the committed colour.
        /// </summary>
        private void ColorReset(object sender, EventArgs e)
        {
            mColor = mOldColor;
            Invalidate();
        }

        /// <summary>
        /// Commits the palette's preview colour, which already carries the slider's alpha. The
        /// visible mColor catches up when the popup closes.
        /// </summary>
        private void ColorChanged(object sender, EventArgs e)
        {
            mOldColor = mobjPalette.PreviewColor;
        }

        private void AlphaChanged(object sender, EventArgs e)
        {

            // Keeps the committed RGB and takes only the new alpha. For example, slider 55 gives A
            // = 200 on the same hue.
            mOldColor = Color.FromArgb(mobjPalette.PreviewColor.A, mOldColor);
            mColor = mOldColor;
            Invalidate();
        }

        /// <summary>
        /// Live hover preview; only mColor changes, so ColorReset or popup_Closed can undo it.
        /// </summary>
        private void ColorPreview(object sender, EventArgs e)
        {
            mColor = mobjPalette.PreviewColor;
            Invalidate();
        }

        private void sytarexMetalColorPicker_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            try
            {
                Bitmap bmp = galdeVo.Properties.Resources.MetalColorPickerBG;

                // Selects a 15-pixel-high row of the background strip: 0 normal, 1 hovered, 2
                // disabled. Disabled is checked last so it wins over hover.
                int intImageIndex = 0;
                if (mblnMouseOver)
                {
                    intImageIndex = 1;
                }

                if (!this.Enabled)
                {
                    intImageIndex = 2;
                }
                //Fill center
                g.DrawImage(bmp, new Rectangle(BUTTON_LEFT, 0, this.Width - BUTTON_LEFT - BUTTON_RIGHT, BUTTON_HEIGHT), new Rectangle(2, intImageIndex * BUTTON_HEIGHT, 1, BUTTON_HEIGHT), GraphicsUnit.Pixel);
                // Caps are drawn after the stretched centre so they sit on top at both ends.
                g.DrawImage(bmp, new Rectangle(0, 0, BUTTON_LEFT, BUTTON_HEIGHT), new Rectangle(0, intImageIndex * BUTTON_HEIGHT, BUTTON_LEFT, BUTTON_HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(bmp, new Rectangle(this.Width - BUTTON_RIGHT, 0, BUTTON_RIGHT, BUTTON_HEIGHT), new Rectangle(5, intImageIndex * BUTTON_HEIGHT, BUTTON_RIGHT, BUTTON_HEIGHT), GraphicsUnit.Pixel);


                // Line style shrinks the swatch by 2 pixels at top and bottom so it shows as a
                // thinner bar.
                int tbPad = 0;
                if (_PreviewStyle == ColorPreviewStyles.Line)
                {
                    tbPad = 2;
                }

                // Swatch area. With Width 40 and Height 15 it is (15, 3, 12, 8) in Solid style and
                // (15, 5, 12, 4) in Line style.
                Rectangle irect = new Rectangle(BUTTON_HEIGHT, (BUTTON_LEFT) + tbPad, this.Width - BUTTON_RIGHT - BUTTON_LEFT - 4 - 12, this.Height - BUTTON_LEFT * 2 - 1 - tbPad * 2);

                if (this.Enabled)
                {
                    g.DrawImage(galdeVo.Properties.Resources.SMStyleColor, 2, 2);
                    // "No colour" is shown as an X across the swatch.
                    if (mColor == Color.Empty)
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawLine(Pens.Black, irect.Left, irect.Top, irect.Right, irect.Bottom);
                        g.DrawLine(Pens.Black, irect.Left, irect.Bottom, irect.Right, irect.Top);
                    }
                    else
                    {
                        // Opaque copy of the colour, used either for the whole swatch or, with
                        // alpha shown, for its left half.
                        using (SolidBrush sBrush = new SolidBrush(System.Drawing.Color.FromArgb(255, mColor)))
                        {
                            if ((_blnShowAlpha))
                            {
                                using (TextureBrush imgBrush = new TextureBrush(galdeVo.Properties.Resources.TransPat))
                                {
                                    g.FillRectangle(imgBrush, irect);
                                    // Over the checker pattern the real colour is drawn with its
                                    // alpha, then the left half is overdrawn opaque so both
                                    // versions appear side by side.
                                    g.FillRectangle(new SolidBrush(mColor), BUTTON_HEIGHT, (BUTTON_LEFT) + tbPad, this.Width - BUTTON_RIGHT - BUTTON_LEFT - BUTTON_HEIGHT, this.Height - BUTTON_LEFT * 2 - 1 - tbPad * 2);
                                    g.FillRectangle(sBrush, BUTTON_HEIGHT, (BUTTON_LEFT) + tbPad, (this.Width - BUTTON_RIGHT - BUTTON_LEFT - BUTTON_HEIGHT) / 2, this.Height - (BUTTON_LEFT * 2) - 1 - (tbPad * 2));
                                }
                            }
                            else
                            {
                                g.FillRectangle(sBrush, irect);
                            }
                        }
                    }

                    g.DrawRectangle(Pens.SlateGray, irect);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, galdeVo.Properties.Resources.SMStyleColor, 2, 2, Color.Gray);
                }

            }
            catch { }
        }

        /// <summary>
        /// Saves the current colour as the committed one and pushes settings into the palette
        /// before showing it. Height is 103, plus 15 for the slider and 13 for "None", so 131 when
        /// both are on.
        /// </summary>
        private void sytarexMetalColorPicker_Click(object sender, EventArgs e)
        {
            mOldColor = mColor;
            mobjPalette.PreviewColor = mColor;
            mobjPalette.ShowAlpha = _blnShowAlpha;
            mobjPalette.ShowNone = _blnShowNone;
            int intH = 103;
            if (_blnShowAlpha)
            {
                intH += BUTTON_HEIGHT;
            }
            if (_blnShowNone)
            {
                intH += 13;
            }

            mobjPopup.Height = intH;
            mobjPopup.Show(this);
        }

        /// <summary>
        /// Hover only changes which background row Paint picks.
        /// </summary>
        private void sytarexMetalColorPicker_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            Invalidate();
        }

        private void sytarexMetalColorPicker_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            Invalidate();
        }
    }
}
