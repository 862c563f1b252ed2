/*
 * Shows a TreeView whose rows are entirely owner-drawn: a background fill, Gainsboro connector
 * lines, plus/minus images, the node image and its text, with the selected node highlighted in
 * configurable colours. OnDrawNode computes the node's indented bounds from Level and Indent, then
 * calls DrawTreeLines, DrawGlyph and DrawString in an order that depends on selection and
 * FullRowSelect. DrawGlyph takes its image from GetNodeImage, which falls back to a blank bitmap
 * when the image list lookup throws. Window message 0x14 is blanked out before base processing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using System.Drawing.Text;
using ralreTix.Properties;
using System.ComponentModel;

namespace ralreTix.Tree
{
    public class GraphiteTree : TreeView
    {

       

        private System.Drawing.Color _clrHilightBackground = System.Drawing.Color.RoyalBlue;
        private System.Drawing.Color _clrHilightText = System.Drawing.Color.White;

        /// <summary>
        /// Created in InitializeComponent under the components container, so it is disposed with
        /// it.
        /// </summary>
        private System.Windows.Forms.ImageList imageListDrag;
        private System.ComponentModel.IContainer components = null;

        

        public GraphiteTree()
            : base()
        {
            InitializeComponent();

            // OwnerDrawAll routes every part of each row, lines and plus/minus included, through
            // OnDrawNode.
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void WndProc(ref Message messg)
        {
            // The message id is rewritten to 0 before the base handler sees it, so its usual
            // handling does not run.
            if (0x14 == messg.Msg)
            {
                messg.Msg = 0x0;
            }
            base.WndProc(ref messg);
        }


        /// <summary>
        /// Neither colour setter invalidates; a change shows at the next repaint.
        /// </summary>
        public Color HilightBackground
        {
            get { return _clrHilightBackground; }
            set { _clrHilightBackground = value; }
        }

        public Color HilightText
        {
            get { return _clrHilightText; }
            set { _clrHilightText = value; }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = false;
            Rectangle rect = e.Bounds;
            // A zero-height row is not visible, so nothing is drawn.
            if (rect.Height == 0) return;

            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Bounds);
            Rectangle nodebounds = e.Bounds;
            // Text starts one Indent per level in, plus one more when root lines are shown.
            // Example: Indent 19, Level 2, root lines on: offset 57.
            nodebounds.X += e.Node.Level * Indent;
            if (ShowRootLines) nodebounds.X += Indent; 
            
            Font fnt = e.Node.NodeFont;
            if (fnt == null) fnt = this.Font;

   

            SizeF sz = e.Graphics.MeasureString(e.Node.Text, fnt);
            nodebounds.Width = (int)sz.Width;
            Rectangle textBounds = nodebounds;
            // With an image list, text moves right by image width + 7, e.g. 23 pixels for 16-pixel
            // images, and the highlight widens to cover the image too.
            if (!(this.ImageList == null))
            {
                textBounds.X += (this.ImageList.ImageSize.Width + 7);
                nodebounds.Width += (this.ImageList.ImageSize.Width + 7);
            }

            if ((SelectedNode == e.Node))
            {

                // The full-row fill goes first so the tree lines drawn after it stay visible;
                // otherwise the lines go first and a rounded highlight covers only the node's
                // image and text.
                if (FullRowSelect)
                {

                    e.Graphics.FillRectangle(new SolidBrush(_clrHilightBackground), e.Bounds);
                    DrawTreeLines(e);
                   
                }
                else
                {
                    DrawTreeLines(e);
                    GraphicsPath path = GetRoundRect(nodebounds.X, nodebounds.Y, nodebounds.Width, nodebounds.Height, 1);
                    e.Graphics.FillPath(new SolidBrush(_clrHilightBackground), path);

                }
                DrawGlyph(e);
                e.Graphics.DrawString(e.Node.Text, fnt, new SolidBrush(_clrHilightText), Rectangle.Inflate(textBounds, 2, 0));
            }
            else
            {
                DrawTreeLines(e);
                DrawGlyph(e);
                e.Graphics.DrawString(e.Node.Text, fnt, Brushes.Black, Rectangle.Inflate(textBounds, 2, 0));

            }
        }

        /// <summary>
        /// Builds a closed clockwise path: top edge, top-right arc, right edge, bottom-right arc,
        /// bottom edge, bottom-left arc, left edge, top-left arc, with the bottom arcs lifted one
        /// pixel. The caller owns the returned path; at radius 1 the corners are 2-pixel arcs.
        /// </summary>
        public GraphicsPath GetRoundRect(float x, float y, float width, float height, float radius)
        {

            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2)-1, radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2)-1, radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            return gp;
        }



        private void DrawTreeLines(DrawTreeNodeEventArgs e)
        {
            int middle = e.Bounds.Top + e.Bounds.Height / 2;

            // Connector column for this node, one Indent left of where its text would start plus
            // 11 pixels. Example: Indent 19, Level 2, root lines on: 19 + 11 + 19 = 49.
            int ndx = (e.Node.Level - 1) * Indent + 11;
            if (ShowRootLines) ndx += Indent; 
            int offsx = ndx + e.Bounds.Left;

            TreeNode tc = e.Node;
            if (ShowLines)
            {
                using (Pen linepen = new Pen(Color.Gainsboro, 1))
                {
                    e.Graphics.DrawLine(linepen, offsx, middle, offsx + 8, middle);
                    // Walks up through the ancestors, one column left per level: the node's own
                    // column gets a half line ending at middle if it is the last sibling, and each
                    // column whose node at that level has a next sibling gets a full-height line.
                    // Level-0 nodes skip the loop and get only the horizontal stub.
                    for (int i = e.Node.Level; i > 0; i--)
                    {
                        if (e.Node.NextNode == null && i == e.Node.Level)
                            e.Graphics.DrawLine(linepen, offsx, e.Bounds.Top, offsx, middle);
                        else
                            if (tc.NextNode != null) e.Graphics.DrawLine(linepen, offsx, e.Bounds.Top, offsx, e.Bounds.Bottom);
                        tc = tc.Parent;
                        offsx -= Indent;
                    }
                }
            }
            

            //Draw the +/- if this node has childern
            if (e.Node.FirstNode != null && ShowPlusMinus)
            {
                // Places the image's top-left 4 pixels up and left of the connector column at
                // mid-row.
                if (e.Node.IsExpanded)
                    e.Graphics.DrawImage(Resources.NodeExpanded, (ndx - 4) + e.Bounds.Left, middle - 4);
                else
                    e.Graphics.DrawImage(Resources.NodeCollapsed, (ndx - 4) + e.Bounds.Left, middle - 4);
            }
        }
        private void DrawGlyph(DrawTreeNodeEventArgs e)
        {

            // The image starts 3 pixels past the indent; a 16-pixel image ends 4 pixels before the
            // text, which starts at image width + 7.
            int ndx =  (e.Node.Level*Indent)+3;
            if (ShowRootLines) ndx += Indent; 
            e.Graphics.DrawImage(this.GetNodeImage(e.Node), e.Bounds.Left + ndx, e.Bounds.Y);
        }
        /// <summary>
        /// Tries the node's ImageKey, then its ImageIndex, then image 0, moving on whenever a
        /// lookup gives null. Any exception, such as no ImageList or an empty one, yields a blank
        /// 16x16 bitmap, so DrawGlyph still has something to draw.
        /// </summary>
        public Image GetNodeImage(TreeNode node)
        {
            try
            {
                Image img;
                if (node.ImageKey.Length > 0)
                {
                    img = ImageList.Images[node.ImageKey];
                    if (img != null) return img;
                }

                if (node.ImageIndex > -1)
                {
                    img = ImageList.Images[node.ImageIndex];
                    if (img != null) return img;

                }
                return ImageList.Images[0];
            }
            catch (Exception)
            {
                return new Bitmap(16, 16);
            }
        }




        
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GraphiteTree
            // 
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LineColor = System.Drawing.Color.Black;
            this.ResumeLayout(false);

        }
        #endregion


    }



}
