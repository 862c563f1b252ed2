/*
 * Draws a scrollable grid of symbol-font characters from '!' to 'ÿ' and lets the user pick one
 * with the mouse, tinting the hovered and selected boxes. The combo box chooses the font and the
 * scroll bar chooses the first visible row. UpdateScroll turns the control's size into the column
 * and row counts that painting and hit testing both read, and both walk the grid with the same box
 * arithmetic, so a box maps to the same character in each. Changed is raised with null arguments
 * when a symbol is clicked or the font changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Style
{
    public partial class sytarexSymbolPicker: UserControl
    {
        public event EventHandler Changed;

        private const int BOX_SIZE = 30;
        private const int BOX_PAD = 2;
        /// <summary>
        /// Each grid cell is 34 pixels: a 30-pixel box plus 2 pixels of padding on each side.
        /// </summary>
        private const int BOX_SPACE = BOX_SIZE + 2 * BOX_PAD;
        private const int CHAR_START = '!';
        private const int CHAR_END = 'ÿ';
        /// <summary>
        /// 223 codes, 33 to 255 inclusive.
        /// </summary>
        private const int CHAR_QNTY = CHAR_END - CHAR_START + 1;

        private string[] _FontNames = new string[] { "Wingdings", "Wingdings 2", "Wingdings 3" };
        /// <summary>
        /// -1 means nothing is hovered; cast to char it becomes U+FFFF, above CHAR_END, so no box
        /// gets the hover tint.
        /// </summary>
        private int charMouseOver = -1;
        private int intCols;
        private int intRows;
        private int intVisibleRows;
        private char charSelected;

        public sytarexSymbolPicker()
        {
            this.InitializeComponent();

            // Sizes the scroll bar from the designer layout; the font list stays empty until
            // FontNames is assigned, since only its setter fills the combo box.
            UpdateScroll();
        }


        //----------------------
        public string[] FontNames
        {
            get { return _FontNames; }
            set
            {
                _FontNames = value;

                // Refilling selects the first name, which raises SelectedIndexChanged and so
                // Changed.
                InitFontList();
            }
        }

        public char SelectedChar
        {
            get { return charSelected; }
            set
            {
                // Writes the field directly, so unlike a click this does not raise Changed.
                charSelected = value;

                boxSymbols.Refresh();
            }
        }

        public string SelectedFont
        {
            get { return cboFont.Text; }
            set
            {
                cboFont.Text = value;

                boxSymbols.Refresh();
            }
        }

        //----------------------
        private void InitFontList()
        {
            cboFont.Items.Clear();
            cboFont.Items.AddRange(_FontNames);

            if (cboFont.Items.Count > 0)
                cboFont.SelectedIndex = 0;
        }

        /// <summary>
        /// With the designer layout (scroll bar at x 343, 272 pixels tall) this gives 10 columns,
        /// 22 rows and 8 visible rows, so LargeChange is 8 and Maximum 22.
        /// </summary>
        private void UpdateScroll()
        {
            intCols = (int)Math.Floor((float)(Scroll.Left) / BOX_SPACE);
            intRows = (int)Math.Floor((float)(CHAR_QNTY) / intCols);
            intVisibleRows = (int)Math.Floor((float)(Scroll.Height) / BOX_SPACE);

            Scroll.LargeChange = intVisibleRows;
            Scroll.Maximum = intRows;
            Scroll.SmallChange = 1;
            Scroll.Enabled = (Scroll.Maximum >= 1);
        }


        //----------------------
        private void sytarexSymbolPicker_Resize(object sender, EventArgs e)
        {
            UpdateScroll();

            this.Refresh();
        }

        private Rectangle ListRect()
        {
            return new Rectangle(0, Scroll.Top, Scroll.Left, Scroll.Height - 1);
        }

        //----------------------
        private void PaintSymbols(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Font font = new Font(cboFont.Text, BOX_SIZE*0.6f);

            g.Clear(Color.White);

            // Skips Value whole rows; with 10 columns and Value 3 the top-left box shows code 63.
            int charCurrent = CHAR_START + Scroll.Value * intCols;
            char c;
            Rectangle rectBox = new Rectangle(0, 0, BOX_SIZE, BOX_SIZE);

            for (int intRow = 0; intRow < intVisibleRows; intRow++)
            {
                for (int intCol = 0; intCol < intCols; intCol++)
                {
                    rectBox.X = BOX_PAD + intCol * BOX_SPACE;
                    rectBox.Y = BOX_PAD + intRow * BOX_SPACE;

                    c = (char)charCurrent;
                    charCurrent++;

                    // The hover tint wins when the hovered box is also the selected one.
                    if (c == (char)charMouseOver)
                        g.FillRectangle(Brushes.LightCyan, rectBox);
                    else if (c == charSelected)
                        g.FillRectangle(Brushes.LightBlue, rectBox);
                    else
                        g.FillRectangle(Brushes.White, rectBox);

                    g.DrawRectangle(Pens.DarkGray, rectBox);

                    g.DrawString(c.ToString(), font, Brushes.Black, rectBox, sf);

                    if (charCurrent > CHAR_END)
                        break;
                }
            }
        }

        private void Scroll_Scroll(object sender, ScrollEventArgs e)
        {
            this.Refresh();
        }

        private void cboFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Refresh();

            if (Changed != null) Changed(this, null);
        }

        /// <summary>
        /// Returns the code under a client point, or -1 in the padding between boxes, below the
        /// visible rows or in an empty box after the last symbol. Example with Value 0 and 10
        /// columns: point (40, 5) falls in the box at column 1, row 0 (x 36 to 66), giving code 34.
        /// </summary>
        private int MouseAtPoint(Point Mouse)
        {
            int charMouse = -1;

            Rectangle rectDot = new Rectangle(Mouse.X, Mouse.Y, 1, 1);
            Rectangle rectBox = new Rectangle(0, 0, BOX_SIZE, BOX_SIZE);

            for (int intRow = 0; intRow < intVisibleRows; intRow++)
            {
                for (int intCol = 0; intCol < intCols; intCol++)
                {
                    rectBox.X = BOX_PAD + intCol * BOX_SPACE;
                    rectBox.Y = BOX_PAD + intRow * BOX_SPACE;

                    if (rectBox.IntersectsWith(rectDot))
                    {
                        charMouse = (Scroll.Value + intRow) * intCols + intCol + CHAR_START;
                    }
                }
            }
            if (charMouse > CHAR_END)
                charMouse = -1;

            return charMouse;
        }

        private void boxSymbols_MouseMove(object sender, MouseEventArgs e)
        {
            int charMouse = MouseAtPoint(new Point(e.X, e.Y));

            // Over a gap the previous hover stays, so the tint only moves when the pointer reaches
            // another box.
            if (charMouse != -1)
            {
                charMouseOver = charMouse;
                boxSymbols.Refresh();
            }
        }

        private void boxSymbols_MouseLeave(object sender, EventArgs e)
        {
            charMouseOver = -1;
            boxSymbols.Refresh();
        }

        private void boxSymbols_MouseDown(object sender, MouseEventArgs e)
        {
            int charMouse = MouseAtPoint(new Point(e.X, e.Y));

            if (charMouse != -1)
            {
                // Sets the field rather than SelectedChar, then repaints and notifies listeners
                // itself.
                charSelected = (char)charMouse;
                boxSymbols.Refresh();

                if (Changed != null) Changed(this, null);
            }
        }
    }
}
