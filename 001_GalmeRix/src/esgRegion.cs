/*
 * Holds an axis-aligned extent as four doubles with Y growing upward: UpdateExtents keeps Top as
 * the largest Y and Bottom as the smallest, and Left and Right as the smallest and largest X. An
 * empty region has NaN edges, made by Clear or Empty. Each UpdateExtents overload takes the first
 * point or region whole while any edge is NaN and only widens the edges after that, so a region is
 * grown from Empty by repeated calls. Named points, centring and Offset read and move these edges,
 * and the conversions map them to and from RectangleF and esgRectangle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SYTAREX.Style;
using static SYTAREX.Style.StyleAlignment;

namespace GalmeRix
{
    public struct esgRegion
    {
        /// <summary>
        /// The setters write these edges without reordering them, while Offset moves opposite edges
        /// by the same amount and so keeps whatever order they had.
        /// </summary>
        internal double _Bottom;
        internal double _Left;
        internal double _Right;
        internal double _Top;

        public esgRegion(esgRegion Region)
        {
            _Top = Region._Top;
            _Bottom = Region._Bottom;
            _Left = Region._Left;
            _Right = Region._Right;
            
        }

        public esgRegion(esgLine Line)
        {
            _Top = Line.Start.Y;
            _Bottom = Line.Start.Y;
            _Left = Line.Start.X;
            _Right = Line.Start.X;
            this.UpdateExtents(Line.End);
        }

        public esgRegion(esgPoint Point)
        {
            _Top = Point.Y;
            _Bottom = Point.Y;
            _Left = Point.X;
            _Right = Point.X;
        }

        /// <summary>
        /// Needs a non-null array with at least one point, since the first element seeds all four
        /// edges before the rest widen them.
        /// </summary>
        public esgRegion(esgPoint[] Points)
        {
            _Top = Points[0].Y;
            _Bottom = Points[0].Y;
            _Left = Points[0].X;
            _Right = Points[0].X;
            for (int i = 1; i < Points.Length; i++)
            {
                this.UpdateExtents(Points[i]);
            }
        }

        /// <summary>
        /// A graphic without bounding points gives the zero region at the origin, which IsEmpty
        /// does not report as empty; an empty array fails on its first element.
        /// </summary>
        public esgRegion(esgGraphic Graphic)
        {
            esgPoint[] Points = Graphic.BoundingPoints();
            if (Points != null)
            {
                _Top = Points[0].Y;
                _Bottom = Points[0].Y;
                _Left = Points[0].X;
                _Right = Points[0].X;
                for (int i = 1; i < Points.Length; i++)
                {
                    this.UpdateExtents(Points[i]);
                }                
            }
            else
            {
                _Top = 0;
                _Bottom = 0;
                _Left = 0;
                _Right = 0;
            }
        }
        public double Width
        {
            // Abs keeps the size positive even if the edges were set out of order.
            get { return (Math.Abs(this.Left - this.Right)); }
        }

        public double Height
        {
            get { return Math.Abs(this.Top - this.Bottom); }
        }

        public double CenterX
        {
            // Halfway between Left and Right: Left 2 and Right 10 give 6; CenterY works the same
            // way between Bottom and Top.
            get { return _Left + ((_Right - this.Left) / 2); }
        }

        public double CenterY
        {
            get { return (_Bottom + ((_Top - this.Bottom) / 2)); }
        }

        public esgPoint TopLeft
        {
            get { return new esgPoint(_Left, _Top); }
        }

        public esgPoint TopCenter
        {
            get { return new esgPoint(this.CenterX, _Top); }
        }

        public esgPoint TopRight
        {
            get { return new esgPoint(_Right, _Top); }
        }

        public esgPoint CenterLeft
        {
            get { return new esgPoint(_Left, this.CenterY); }
        }

        public esgPoint CenterRight
        {
            get { return new esgPoint(_Right, this.CenterY); }
        }

        public esgPoint BottomLeft
        {
            get { return new esgPoint(_Left, _Bottom); }
        }

        public esgPoint BottomCenter
        {
            get { return new esgPoint(this.CenterX, _Bottom); }
        }

        public esgPoint BottomRight
        {
            get { return new esgPoint(_Right, _Bottom); }
        }

        public esgPoint Center
        {
            get { return new esgPoint(this.CenterX, this.CenterY); }
        }

        public SizeF Size
        {
            get { return new SizeF((float)this.Width, (float)this.Height); }
        }

        public bool IsEmpty
        {
            get
            {
                // Any single NaN edge makes the region empty; new esgRegion() has zero edges and
                // is not empty until Clear runs, which is why Empty calls it.
                return (double.IsNaN(this._Top) || (double.IsNaN(this._Bottom) || (double.IsNaN(this._Left) || double.IsNaN(this._Right))));
            }
        }

        public double Top
        {
            get { return _Top; }
            set { _Top = value; }
        }

        public double Bottom
        {
            get { return _Bottom; }
            set { _Bottom = value; }
        }

        public double Left
        {
            get { return _Left; }
            set { _Left = value; }
        }

        public double Right
        {
            get { return _Right; }
            set { _Right = value; }
        } 
 

        public static esgRegion Empty
        {
            get
            {
                esgRegion Region = new esgRegion();
                Region.Clear();
                return Region;
            }
        }
        
        /// <summary>
        /// From Left 0, Right 10, Bottom 0, Top 5, the point (12, -3) moves Right to 12 and Bottom
        /// to -3 and leaves the other edges alone.
        /// </summary>
        public void UpdateExtents(esgPoint Point)
        {
            // When empty, the point seeds all four edges; a point with a NaN coordinate leaves the
            // region empty.
            if (this.IsEmpty)
            {
                this._Top = Point.Y;
                this._Bottom = Point.Y;
                this._Left = Point.X;
                this._Right = Point.X;
            }
            else
            {
                // The else-if pairs rely on Left ≤ Right and Bottom ≤ Top, under which a point can
                // pass only one edge per axis.
                if (Point.X < this._Left)
                {
                    this._Left = Point.X;
                }
                else if (Point.X > this._Right)
                {
                    this._Right = Point.X;
                }

                if (Point.Y > this._Top)
                {
                    this._Top = Point.Y;
                }
                else if (Point.Y < this._Bottom)
                {
                    this._Bottom = Point.Y;
                }
            }
        }

        public void UpdateExtents(esgPoint[] Points)
        {
            foreach (esgPoint pt in Points)
            {
                this.UpdateExtents(pt);
            }
        }
        
        /// <summary>
        /// Modifies the region by increasing the boundaries by the extents of the specified graphic
        /// </summary>
        /// <param name="Graphic"></param>
        public void UpdateExtents(esgGraphic Graphic)
        {
            // Unlike the esgGraphic constructor there is no zero fallback here: a graphic with no
            // bounding points makes the foreach throw.
            esgPoint[] Points = Graphic.BoundingPoints();
            foreach (esgPoint pt in Points)
            {
                this.UpdateExtents(pt);
            }
        }

        /// <summary>
        /// Modifies the region by increasing the boundaries by the extents of the specified region
        /// </summary>
        /// <param name="Region"></param>
        public void UpdateExtents(esgRegion Region)
        {
            // An empty receiver copies the other region whole, even an empty one; an empty
            // argument leaves a non-empty receiver unchanged, as every comparison with NaN is
            // false.
            if (this.IsEmpty)
            {
                this._Top = Region._Top;
                this._Bottom = Region._Bottom;
                this._Left = Region._Left;
                this._Right = Region._Right;
            }
            else
            {
                if (Region._Left < this._Left)
                {
                    this._Left = Region._Left;
                }
                if (Region._Top > this._Top)
                {
                    this._Top = Region._Top;
                }
                if (Region._Right > this._Right)
                {
                    this._Right = Region._Right;
                }
                if (Region._Bottom < this._Bottom)
                {
                    this._Bottom = Region._Bottom;
                }
            }
        }

        /// <summary>
        /// Super clone method, makes sure everything is untangled
        /// </summary>
        /// <returns></returns>
        public esgRegion Clone()
        {
            // esgRegion is a struct of four doubles, so plain assignment already copies it; Clone
            // gives the same copy.
            return new esgRegion(this);
        }
        
        /// <summary>
        /// The reference is passed by ref but only read.
        /// </summary>
        public void CenterAt(ref esgRegion Reference)
        {
            CenterAt(Reference.Center);
        }

        public void CenterAt(esgPoint Reference)
        {
            // Moves both edges of each axis by the gap between the centres, so the size is kept: a
            // region centred at (6, 3) sent to (0, 0) is offset by (-6, -3).
            this.Offset(Reference.X - this.CenterX, Reference.Y - this.CenterY);
        }

        public void Clear()
        {
            // NaN edges mark the region empty, and Offset or centring keeps them NaN, so an empty
            // region stays empty until UpdateExtents seeds it.
            this._Left = double.NaN;
            this._Right = double.NaN;
            this._Top = double.NaN;
            this._Bottom = double.NaN;            
        }

        public override string ToString()
        {
            return string.Format("Left={0} ~ Right={1} ~ Top={2} ~ Bottom={3}", this._Left, this._Right, this._Top, this._Bottom);
        }

        public void Offset(double X, double Y)
        {
            this._Left += X;
            this._Right += X;
            this._Top += Y;
            this._Bottom += Y;
        }

        public esgPoint GetLocation(SYTAREX.Style.StyleAlignment.StyleAlignments Alignment)
        {
            // Left, Center and Right give points on the top edge, the Middle alignments points on
            // the centre row and the Bottom ones points on the bottom edge; any other value falls
            // back to TopLeft.
            switch (Alignment)
            {
                case StyleAlignments.Left:
                    return TopLeft;
                case StyleAlignments.Center:
                    return TopCenter;
                case StyleAlignments.Right:
                    return TopRight;
                case StyleAlignments.MiddleLeft:
                    return CenterLeft;
                case StyleAlignments.MiddleCenter:
                    return Center;
                case StyleAlignments.MiddleRight:
                    return CenterRight;
                case StyleAlignments.BottomLeft:
                    return BottomLeft;
                case StyleAlignments.BottomCenter:
                    return BottomCenter;
                case StyleAlignments.BottomRight:
                    return BottomRight;
                default:
                    return TopLeft;
            }
        }

        /// <summary>
        /// Allows assignment from a rectangle to a region.  The data remains converted but separate
        /// </summary>
        /// <param name="Value">The rectangle value to be converted</param>
        /// <returns>The esgRegion of the converted rectangle</returns>
        public static implicit operator esgRegion(esgRectangle Value)
        {
            return new esgRegion(Value);
        }

        /// <summary>
        /// Allows assignment from a .Net rectangle to a region.  The data remains converted with a standard cast
        /// </summary>
        /// <param name="Value">The rectangle value to be converted</param>
        /// <returns>The esgRegion of the converted rectangle</returns>
        public static implicit operator esgRegion(RectangleF Value)
        {
            // The reverse of the RectangleF conversion below: Y is Top, and Bottom lies Height below it.
            return new esgRegion(new esgPoint[] { new esgPoint(Value.Left, Value.Top), new esgPoint(Value.Right, Value.Top - Value.Height) });
        }

        /// <summary>
        /// Allows casting from a region to an esgRectangle
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static implicit operator esgRectangle(esgRegion Value)
        {
            // TopLeft carries the larger Y and BottomRight the smaller, matching this struct's
            // upward Y.
            return new esgRectangle(Value.TopLeft, Value.BottomRight);
        }

        /// <summary>
        /// Allows casting from a region to a .Net rectangle
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static implicit operator RectangleF(esgRegion Value)
        {
            // The rectangle's Y takes Top and its height the positive extent below it, the reverse
            // of the conversion from RectangleF: Left 2, Right 6, Top 10, Bottom 7 give (2, 10, 4,
            // 3), and that rectangle converts back to the same edges. Narrowing to float drops
            // precision on large values.
            return new RectangleF((float)Value._Left, (float)Value._Top, (float)Value.Width, (float)Value.Height);
        }
    }
}
