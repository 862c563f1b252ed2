/*
 * A 3x3 grid of cells drawn over a bitmap resource, one cell per alignment point of a box: the
 * top row Left, Center, Right, then the middle and bottom rows. The picked cell is filled. A press
 * on a cell picks it, repaints and raises Changed with null arguments. Setting Alignment in code
 * repaints without raising Changed. CellSize chooses the small grid (7-pixel cells, AlignmentBG)
 * or the large one (11-pixel cells, AlignmentBGBig); each grid has a 1-pixel outer frame.
 */
using System;
using System.Drawing;

using System.Windows.Forms;


namespace SYTAREX.Style
{
    public partial class StyleAlignment : UserControl
    {
        /// <summary>
        /// Row by row from the top left, so (int)value / 3 is the row and (int)value % 3 the column.
        /// </summary>
        public enum StyleAlignments
        {
            Left,
            Center,
            Right,
            MiddleLeft,
            MiddleCenter,
            MiddleRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public enum StyleAlignmentSize
        {
            Small,
            Large
        }

        public event EventHandler Changed;

        private StyleAlignments _Alignment = StyleAlignments.MiddleCenter;
        private StyleAlignmentSize _CellSize = StyleAlignmentSize.Small;

        public StyleAlignment()
        {
            InitializeComponent();
        }

        //------------------------
        public StyleAlignments Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; this.Invalidate(); }
        }

        public StyleAlignmentSize CellSize
        {
            get { return _CellSize; }
            set { _CellSize = value; this.Invalidate(); }
        }

        // Distance from one cell to the next, the 1-pixel grid line included.
        private int CellPitch
        {
            get { return (_CellSize == StyleAlignmentSize.Large) ? 11 : 7; }
        }

        //------------------------
        private void sytarexMetalAlignment_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            try
            {
                Bitmap bmp = (_CellSize == StyleAlignmentSize.Large) ? galdeVo.Properties.Resources.AlignmentBGBig : galdeVo.Properties.Resources.AlignmentBG;

                if (this.Enabled)
                {
                    g.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);

                    //Fill the picked cell
                    int i = (int)_Alignment;
                    g.FillRectangle(Brushes.DimGray, 1 + (i % 3) * CellPitch, 1 + (i / 3) * CellPitch, CellPitch - 1, CellPitch - 1);
                }
                else
                    ControlPaint.DrawImageDisabled(g, bmp, 0, 0, Color.Gray);
            }
            catch { }
        }

        private void sytarexMetalAlignment_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            int intCol = Math.Min(Math.Max((e.X - 1) / CellPitch, 0), 2);
            int intRow = Math.Min(Math.Max((e.Y - 1) / CellPitch, 0), 2);

            //Update control's alignment
            _Alignment = (StyleAlignments)(intRow * 3 + intCol);
            this.Invalidate();

            //Fire event
            if (Changed != null) Changed(this, null);
        }
    }
}
