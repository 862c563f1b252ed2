/*
 * Shows the chosen symbol on a button drawn from a bitmap resource and opens a
 * sytarexSymbolPicker in a Popup when clicked. The picker owns the selection; the font, character
 * and font-list properties here pass through to it and invalidate this control so the preview
 * follows. When the picker raises Changed, this control re-raises it with itself as sender, closes
 * the popup and repaints; any other closing of the popup also repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SYTAREX.Popups;

namespace SYTAREX.Style
{
    public partial class StyleSymbolCombo : UserControl
    {
        private const int BUTTON_LEFT = 3;
        private const int BUTTON_RIGHT = 9;
        private const int BUTTON_HEIGHT = 15;
        private const int BUTTON_WIDTH = 14;

        public event EventHandler Changed;

        /// <summary>
        /// True while the pointer is inside the control; selects the hover image row of the button
        /// bitmap.
        /// </summary>
        private bool mblnMouseOver;
        private Popup mobjPopup;
        private sytarexSymbolPicker ctlSymbolPicker;


        public StyleSymbolCombo()
        {
            InitializeComponent();

            // One picker is created and reused for every opening, so its scroll position and
            // selection persist between popups.
            ctlSymbolPicker = new sytarexSymbolPicker();
            mobjPopup = new Popup(ctlSymbolPicker);
            mobjPopup.Closed += new ToolStripDropDownClosedEventHandler(popup_Closed);
            ctlSymbolPicker.Changed += new EventHandler(SymbolChanged);
        }

        /// <summary>
        /// Runs for both a clicked symbol and a font change in the picker, so choosing a new font
        /// also closes the popup.
        /// </summary>
        private void SymbolChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, e);

            mobjPopup.Close();
            this.Invalidate();
        }

        private void popup_Closed(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        public string[] FontNames
        {
            get { return ctlSymbolPicker.FontNames; }
            set
            {
                ctlSymbolPicker.FontNames = value;
                this.Invalidate();
            }
        }

        public char SelectedChar
        {
            get { return ctlSymbolPicker.SelectedChar; }
            set
            {
                ctlSymbolPicker.SelectedChar = value;
                this.Invalidate();
            }
        }

        public string SelectedFont
        {
            get { return ctlSymbolPicker.SelectedFont; }
            set { ctlSymbolPicker.SelectedFont = value; }
        }

        //---------------------------
        private void sytarexSymbolCombo_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int intImageIndex = 0;

            //Alter button if mouse is over it
            if (mblnMouseOver) intImageIndex = 1;


            // Any exception while drawing is caught and ignored, leaving whatever was painted so
            // far.
            try
            {
                //Main button
                Bitmap bmp = galdeVo.Properties.Resources.MetalColorSquarePicker;
                // Each inner dimension loses a 4-pixel border on both sides; a 30 by 24 control
                // gives w 22 and h 16.
                int w = this.Width - 4 - 4;
                int h = this.Height - 4 - 4;

                // The background is drawn as nine pieces: 4-pixel corners and edges copied from
                // the bitmap, with left pieces from source columns 0 to 3 and right pieces from
                // columns 11 to 14, and a 1 by 7 center stretched over the rest. The bitmap stacks
                // one 15-pixel-tall image per state, so every source Y is offset by BUTTON_HEIGHT
                // times the state index (0 normal, 1 hover).
                g.DrawImage(bmp, new Rectangle(4, 4, w, h), new Rectangle(2, BUTTON_HEIGHT * intImageIndex + 4,
                    1, 7), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, 4, 4, h), new Rectangle(0, BUTTON_HEIGHT * intImageIndex + 4,
                    4, 7), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - 4, 4, 4, h), new Rectangle(11, BUTTON_HEIGHT * intImageIndex + 4,
                    4, 7), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(4, 0, w, 4), new Rectangle(3, BUTTON_HEIGHT * intImageIndex, 1,
                    4), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(4, this.Height - 4, w, 4), new Rectangle(3,
                    BUTTON_HEIGHT * intImageIndex + BUTTON_HEIGHT - 4, 1, 4), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, 0, 4, 4), new Rectangle(0, BUTTON_HEIGHT * intImageIndex, 4,
                    4), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - 4, 0, 4, 4), new Rectangle(11, BUTTON_HEIGHT * intImageIndex,
                    4, 4), GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(0, this.Height - 4, 4, 4),
                    new Rectangle(0, BUTTON_HEIGHT * intImageIndex + BUTTON_HEIGHT - 4, 4, 4),
                    GraphicsUnit.Pixel);

                g.DrawImage(bmp, new Rectangle(this.Width - 4, this.Height - 4, 4, 4),
                    new Rectangle(11, BUTTON_HEIGHT * intImageIndex + BUTTON_HEIGHT - 4, 4, 4), GraphicsUnit.Pixel);

                //Add arrow to show as combo box
                using (Bitmap bmpArrow = galdeVo.Properties.Resources.PickerArrow)
                    g.DrawImage(bmpArrow, this.Width - bmpArrow.Width - 2, this.Height - bmpArrow.Height - 2);

                //... draw symbol in center
                using (Font f = new Font(ctlSymbolPicker.SelectedFont, this.Height*0.5f))
                {
                    // The font is half the control height in points, 12 for a 24-pixel control;
                    // measuring the character lets it be centered both ways.
                    SizeF s = g.MeasureString(ctlSymbolPicker.SelectedChar.ToString(), f);

                    g.DrawString(ctlSymbolPicker.SelectedChar.ToString(), f, Brushes.Black,
                        this.Width/2 - s.Width/2, this.Height/2 - s.Height/2);
                }
            }
            catch { }
        }


        private void sytarexSymbolCombo_MouseEnter(object sender, EventArgs e)
        {
            mblnMouseOver = true;
            this.Invalidate();
        }

        private void sytarexSymbolCombo_MouseLeave(object sender, EventArgs e)
        {
            mblnMouseOver = false;
            this.Invalidate();
        }

        /// <summary>
        /// A click anywhere on the control opens the picker popup for this control.
        /// </summary>
        private void sytarexSymbolCombo_Click(object sender, EventArgs e)
        {
            mobjPopup.Show(this);
        }
    }
}
