/*
 * Shows a palette image and reports hover, leave, click and alpha-slider changes to its host
 * through events. PreviewColor is the shared value the host reads after each event; handlers set
 * it before raising. Clicking a colour or "None" raises Changed and closes the parent popup. The
 * slider's gradient image is redrawn from the hovered colour so it shows that hue fading from
 * opaque to transparent.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SYTAREX.Style
{
    public partial class sytarexColorPickerPalette : UserControl
    {
        public event EventHandler Changed;
        #region "WindowsAPI"

        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        public static extern IntPtr LoadCursorFromFile(System.String fileName);

        #endregion

        public event EventHandler AlphaChanged;

        public event EventHandler MoveOverColor;

        public event EventHandler MoveOutColor;

        public sytarexColorPickerPalette()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Colour under the pointer, combined with the slider's alpha; the host reads it in its
        /// event handlers.
        /// </summary>
        public Color PreviewColor;
        public Color SelectedColor;

        private bool _blnShowAlpha;
        /// <summary>
        /// When the slider is shown, the palette image moves down by the slider's height so the two
        /// do not overlap.
        /// </summary>
        public bool ShowAlpha
        {
            get { return _blnShowAlpha; }
            set
            {
                _blnShowAlpha = value;
                Alpha.Visible = _blnShowAlpha;
                if ((_blnShowAlpha))
                {
                    picPalette.Top = Alpha.Height;
                }
                else
                {
                    picPalette.Top = 0;
                }
                UpdateAlphaSlider(PreviewColor);
            }
        }

        private bool _blnShowNone;
        public bool ShowNone
        {
            get { return _blnShowNone; }
            set
            {
                _blnShowNone = value;
                lblNone.Visible = value;
            }
        }
        /// <summary>
        /// Copies an embedded resource to a randomly named temporary file, because
        /// LoadCursorFromFile only reads from disk. The file is deleted once the cursor handle has
        /// been created.
        /// </summary>
        public static Cursor CreateCursorFromFile(string cursorResourceName)
        {
            //fetch the resource from embedded resource file.
            System.IO.Stream oMStream = GetEmbeddedResourceStream(cursorResourceName);
            //read out raw bytes
            byte[] aBytes = new byte[oMStream.Length];
            oMStream.Read(aBytes, 0, aBytes.Length);
            oMStream.Close();

            string strCursor = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            //save to a random named temp file
            System.IO.FileInfo oInfo = new System.IO.FileInfo(strCursor);
            System.IO.FileStream oStream = oInfo.Create();
            oStream.Write(aBytes, 0, aBytes.Length);
            oStream.Close();
            //call windows API to laod cursor
            IntPtr ptr = LoadCursorFromFile(strCursor);
            Cursor oCur = new Cursor(ptr);
            //delet the file.
            oInfo.Delete();
            return oCur;
        }

        private static System.IO.Stream GetEmbeddedResourceStream(string resourceName)
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        }

        private void Alpha_Change(object sender, EventArgs e)
        {
            // The slider stores transparency, so alpha is 255 minus its value: 0 means opaque.
            PreviewColor = Color.FromArgb(255 - (int)Alpha.Value, PreviewColor);
            if ((AlphaChanged != null))
            {
                AlphaChanged(this, e);
            }
        }

        private void picPalette_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // GetPixel throws for coordinates outside the bitmap, for example when the image
                // is smaller than the box; the catch skips such moves.
                Color pcColor = ((Bitmap)(picPalette.Image)).GetPixel(e.X, e.Y);
                PreviewColor = Color.FromArgb(255 - ((int)(Alpha.Value)), pcColor);
                if ((MoveOverColor != null))
                {
                    MoveOverColor(this, e);
                }

                // Uses the opaque pixel colour so the slider gradient always spans from fully
                // opaque to fully transparent for this hue.
                UpdateAlphaSlider(pcColor);
            }
            catch { }
        }

        /// <summary>
        /// Paints into the slider's own GradientImage: the checker pattern first, then a horizontal
        /// gradient over 152 by 8 pixels from opaque on the left to transparent on the right.
        /// </summary>
        private void UpdateAlphaSlider(Color color)
        {
            try
            {
                Graphics gSlider = Graphics.FromImage(Alpha.GradientImage);
                Rectangle rSlider = new Rectangle(0, 0, 152, 8);
                Color c1 = Color.FromArgb(255, color);
                Color c2 = Color.FromArgb(0, color);

                using (TextureBrush imgBrush = new TextureBrush(galdeVo.Properties.Resources.TransPat))
                {
                    gSlider.FillRectangle(imgBrush, rSlider);

                    Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rSlider, c1, c2, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                    gSlider.FillRectangle(b, rSlider);
                }
                Alpha.Invalidate();
                gSlider.Dispose();
            }

            catch { }
        }

        private void picPalette_MouseLeave(object sender, EventArgs e)
        {
            if ((MoveOutColor != null))
            {
                MoveOutColor(this, e);
            }
        }

        /// <summary>
        /// The cast requires the palette's Parent to be a Popup; the host reads PreviewColor in its
        /// Changed handler before the close fires.
        /// </summary>
        private void picPalette_Click(object sender, EventArgs e)
        {
            if ((Changed != null))
            {
                Changed(this, e);
            }
            ((SYTAREX.Popups.Popup)(this.Parent)).Close();
        }

        private void lblNone_MouseEnter(object sender, EventArgs e)
        {
            lblNone.BackColor = Color.Lavender;
        }

        private void lblNone_MouseLeave(object sender, EventArgs e)
        {
            lblNone.BackColor = Color.White;
        }

        private void lblNone_Click(object sender, EventArgs e)
        {
            SelectedColor = Color.Empty;
            // Resets the slider to "no transparency" so the next colour chosen starts opaque.
            Alpha.Value = 0;
            if ((Changed != null))
            {
                Changed(this, e);
            }
            ((SYTAREX.Popups.Popup)(this.Parent)).Close();
        }

        /// <summary>
        /// Hovering "None" previews an empty colour; if "None" is then clicked, Empty is what the
        /// host commits.
        /// </summary>
        private void lblNone_MouseMove(object sender, MouseEventArgs e)
        {
            PreviewColor = Color.Empty;
            if ((MoveOverColor != null))
            {
                MoveOverColor(this, e);
            }
        }
    }
}
