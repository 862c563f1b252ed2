/*
 * Keeps an axis-aligned rectangle as two opposite corners in the Start and End points it inherits
 * from esgLine, and derives everything else from those two points. ConvertToLines turns the
 * corners into four edges, which Lines, the snap overrides and DXF export all use. GetHandle,
 * GetHandleCursor and MoveHandleTo share one numbering: 1 to 8 go round the corners and edge
 * midpoints starting at Start's corner, and 9 is the centre. The fill brush decides whether
 * CreateObjects builds a filled hit area or only a widened border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;

namespace GalmeRix
{
    /// <summary>
    /// Represents a rectangle, inheritted from line.
    /// The rectangle is an esgLine but is the bounding
    /// rect of the rectangle.
    /// </summary>
    public class esgRectangle:  esgLine,  IDXF, IGeometryFill
    {
        #region Constructors
        

        public esgRectangle()
            : base()
        {
           
        }
        public esgRectangle(System.Drawing.Color Color, float Weight, double StartX, double StartY, double EndX, double EndY)
            :base(Color, Weight, StartX, StartY, EndX, EndY)
        {
            
        }
        public esgRectangle(double StartX, double StartY, double EndX, double EndY)
            : base(StartX, StartY, EndX, EndY)
        {
            
        }
        public esgRectangle(esgPoint Start, esgPoint End)
            : base(Start, End)
        {
            
        }
        public esgRectangle(Color Color, float Weight, esgPoint Start, esgPoint End)
            : base(Color, Weight, Start, End)
        {
            
        }
        /// <summary>
        /// Construct a rectangle based on the given rectangle provided
        /// </summary>
        /// <param name="rect"></param>
        public esgRectangle(RectangleF rect)
        {
            // Start takes the rectangle's origin and End the opposite corner; for example, X 10, Y
            // 20, Width 30 and Height 5 give Start (10,20) and End (40,25).
            CanRayTrace = true;

            Start.X = rect.X;
            Start.Y = rect.Y;
            End.X = rect.X + rect.Width;
            End.Y = rect.Y + rect.Height;

        }

        #endregion
        
        #region Public Overrides

    /// <summary>
    /// Building through the parameterless constructor and then Copy keeps the clone an
    /// esgRectangle, so it keeps the rectangle's drawing, handles and type name.
    /// </summary>
    public override esgGraphic Clone()
        {
            esgRectangle newRectangle = new esgRectangle();
            newRectangle.Copy(this);
            return newRectangle;
        }

        /// <summary>
        /// No state of its own is added here, so this hands off to esgLine.Copy, which takes both
        /// corners and the base graphic settings.
        /// </summary>
        public void Copy(esgRectangle Source)
        {
            
            base.Copy(Source);
        }

        /// <summary>
        /// The hit area built in CreateObjects changes with whether a fill is set, so setting the
        /// brush invalidates the graphic.
        /// </summary>
        public override Brush FillStyle
        {
            get
            {
                return _fillStyle;
            }
            set
            {
                _fillStyle = value;
                this.Invalidate();
            }
        }
        public override string GeometryTypeName
        {
            get
            {
                return "Rectangle";
            }
        }

        /// <summary>
        /// The fill is painted before the outline, so the border stays visible on top of it.
        /// </summary>
        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            RectangleF ViewRect = ViewRectangle(TheRenderBox);
            if (this.FillStyle != null)
                dc.FillRectangle(this.FillStyle, ViewRect);
            
            dc.DrawRectangle(this.LineStyle, ViewRect.X, ViewRect.Y, ViewRect.Width, ViewRect.Height);

        }
        
        /// <summary>
        /// Unlike esgLine.Normalize, which swaps whole endpoints, this swaps each axis on its own,
        /// so the same rectangle is kept; for example, Start (5,1) and End (2,4) become Start (2,4)
        /// and End (5,1).
        /// </summary>
        public override void Normalize()
        {
            double temp;
            // This puts the smaller X and the larger Y on Start, so Start is the top-left corner
            // that handle 1 stands for.
            if (Start.X > End.X)
            {
                temp = Start.X;
                Start.X = End.X;
                End.X = temp;
            }

            if (Start.Y < End.Y)
            {
                temp = Start.Y;
                Start.Y = End.Y;
                End.Y = temp;
            }
        }

        /// <summary>
        /// The polygon walks the corners Start, (End.X, Start.Y), End, (Start.X, End.Y), then
        /// closes, and it carries over fill, line style and Reflective.
        /// </summary>
        public override esgPolyline Polyline()
        {
            esgPolygon RetVal = new esgPolygon(Start);
            RetVal.AddPoint(End.X, Start.Y);
            RetVal.AddPoint(End);
            RetVal.AddPoint(Start.X, End.Y);
            RetVal.ClosePolygon();
            RetVal.FillStyle = this.FillStyle;
            RetVal.LineStyle = this.LineStyle;
            RetVal.Reflective = Reflective;
            return RetVal;
        }

        /// <summary>
        /// The edges run top and left from Start, then right and bottom into End, so each edge's
        /// direction is set by those corners rather than by one loop; each edge takes esgLine's
        /// default styling.
        /// </summary>
        protected esgLine[] ConvertToLines()
        {
            esgLine[] Lines = new esgLine[4];
            Lines[0] = new esgLine(Start, new esgPoint(End.X, Start.Y));
            Lines[1] = new esgLine(Start, new esgPoint(Start.X, End.Y));
            Lines[2] = new esgLine(new esgPoint(End.X, Start.Y), End);
            Lines[3] = new esgLine(new esgPoint(Start.X, End.Y), End);
            return Lines;
        }

        public override esgLine[] Lines()
        {
            return ConvertToLines();
            
        }

        /// <summary>
        /// Handles 3 and 7 are the two corners not stored in Start and End, so this gives all four
        /// corners.
        /// </summary>
        public override esgPoint[] SnapPoints()
        {
            esgPoint[] Points = new esgPoint[4];
            Points[0] = Start;
            Points[1] = End;
            Points[2] = this.GetHandle(3);
            Points[3] = this.GetHandle(7);
            return Points;
        }

        public override string Readout(IFormatReadout Formatter)
        {
            return String.Format("w:{0}   h:{1}", Formatter.FormatDistance(Math.Round(Width, 1)), Formatter.FormatDistance(Math.Round(Height, 1)));
        }

        /// <summary>
        /// Both corners are mapped to view space, and the smaller X and Y become the origin with
        /// absolute differences as the size, so any corner order or axis flip in the view transform
        /// still gives a positive size; the int casts truncate fractions.
        /// </summary>
        public Rectangle ViewRectangle(RenderBox TheRenderBox)
        {
            PointF P1 = TheRenderBox.TransWorldToView(Start);
            PointF P2 = TheRenderBox.TransWorldToView(End);
            PointF P = new PointF();

            if (P1.X < P2.X)  P.X = P1.X;  else P.X = P2.X;
            if (P1.Y < P2.Y)  P.Y = P1.Y;  else P.Y = P2.Y;
            
            return new Rectangle((int)P.X, (int)P.Y, (int)Math.Abs(P2.X - P1.X), (int)Math.Abs(P2.Y - P1.Y));

        }

      
        #endregion

#region IHandle Members

        /// <summary>
        /// Eight resize handles on the corners and edge midpoints, plus handle 9 at the centre for
        /// dragging.
        /// </summary>
        public override int HandleCount
        {
          get
          {
            return 9;
          }
        }

    /// <summary>
    /// Any number outside 1 to 9 falls through to the Start corner. For example, with Start (0,10)
    /// and End (20,0), handle 4 is (20,5).
    /// </summary>
    public override esgPoint GetHandle(int handleNumber)
        {
            double X = Start.X;
            double Y = Start.Y;
            switch (handleNumber)
            {
                case 1:
                    X = Start.X;
                    Y = Start.Y;
                    break;
                case 2:
                    X = Center.X;
                    Y = Start.Y;
                    break;
                case 3:
                    X = End.X;
                    Y = Start.Y;
                    break;
                case 4:
                    X = End.X;
                    Y = Center.Y;
                    break;
                case 5:
                    X = End.X;
                    Y = End.Y;
                    break;
                case 6:
                    X = Center.X;
                    Y = End.Y;
                    break;
                case 7:
                    X = Start.X;
                    Y = End.Y;
                    break;
                case 8:
                    X = Start.X;
                    Y = Center.Y;
                    break;
                case 9:
                    X = Center.X;
                    Y = Center.Y;
                    break;
            }
            return new esgPoint(X, Y);
        }

     /// <summary>
     /// With a fill, the whole interior counts as a hit; without one, the outline is widened by
     /// AreaPen so only a strip along the border hits. If Widen throws, the unwidened path is kept.
     /// </summary>
     protected override void CreateObjects(RenderBox TheRenderBox)
        {
            AreaPath = new GraphicsPath();
            AreaPath.AddRectangle(ViewRectangle(TheRenderBox));
            if (FillStyle == null)
                try
                {
                    AreaPath.Widen(AreaPen);
                }
                catch { }
            AreaRegion = new Region(AreaPath);
        }

        
        /// <summary>
        /// Adjust cursor for better user experience
        /// </summary>
        /// <param name="handleNumber"></param>
        /// <returns></returns>
    public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    return System.Windows.Forms.Cursors.SizeNWSE;                    
                case 2:
                    return System.Windows.Forms.Cursors.SizeNS;
                case 3:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case 4:
                    return System.Windows.Forms.Cursors.SizeWE;
                case 5:
                    return System.Windows.Forms.Cursors.SizeNWSE;
                case 6:
                    return System.Windows.Forms.Cursors.SizeNS;
                case 7:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case 8:
                    return System.Windows.Forms.Cursors.SizeWE;
                default:
                    return System.Windows.Forms.Cursors.Default;
            }
        }


     /// <summary>
     /// Unlike esgLine, which returns the opposite endpoint, a rectangle offers no reference point
     /// for orthogonal moves.
     /// </summary>
     public override esgPoint OrthoRefPoint(int Handle)
        {
            return esgPoint.NullPoint();
        }
     /// <summary>
     /// The coordinates are edited as local copies and written back at the end, so handle 9 reads
     /// Width and Height before any corner changes. Nothing is normalized here, so dragging handle
     /// 1 past End leaves Start to the right of End.
     /// </summary>
     public override void MoveHandleTo(esgPoint point, int handleNumber)
        {

            double StartX = Start.X;
            double StartY = Start.Y;
            double EndX = End.X;
            double EndY = End.Y;

            switch (handleNumber)
            {
                case 1:    // Top-left
                    StartX = point.X;
                    StartY = point.Y;
                    break;
                case 2:    // Top-center
                    StartY = point.Y;
                    break;
                case 3:    // Top-right
                    EndX = point.X;
                    StartY = point.Y;
                    break;
                case 4:    // Center-right
                    EndX = point.X;
                    break;
                case 5:    // Bottom-right
                    EndX = point.X;
                    EndY = point.Y;
                    break;
                case 6:    // Bottom-center
                    EndY = point.Y;
                    break;
                case 7:    // Bottom-left
                    StartX = point.X;
                    EndY = point.Y;
                    break;
                case 8:    // Center-left
                    StartX = point.X;
                    break;
                // Re-centres the box on the point with Start at the larger Y. For example, Width
                // 20, Height 10 and point (50,50) give Start (40,55) and End (60,45).
                case 9:    // Drag
                    StartX = point.X - (this.Width / 2);
                    StartY = point.Y + (this.Height / 2);
                    EndX = point.X + (Width / 2);
                    EndY = point.Y - (Height / 2);
                    break;

            }
            
           Start.X = StartX;
           Start.Y = StartY;
           End.X = EndX;
           End.Y = EndY;

           Invalidate();
        }
        #endregion

        #region Snap Overrides

        /// <summary>
        /// The centre and the four edge midpoints compete, and the closest one within Tolerance
        /// wins. The centre counts only within Tolerance, while edge midpoints must also beat the
        /// current nearest, which starts at Tolerance times SNAP_BUFFER. The result reports whether
        /// PointSnap was set to a valid point.
        /// </summary>
        public override bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            PointSnap = esgPoint.NullPoint();
            esgPoint TempPoint;

            double nearest = Tolerance * SNAP_BUFFER;




            if (this.Center.Distance(PointRef) <= Tolerance)  // Center
            {
                PointSnap = Center;
                nearest = Center.Distance(PointRef);
            }
            
            esgLine[]  Lines = ConvertToLines();

            foreach (esgLine L in Lines)
            {
                if (L.SnapMiddle(PointRef, Tolerance, out TempPoint) && PointRef.Distance(TempPoint) < nearest)
                {
                    nearest = PointRef.Distance(TempPoint);
                    PointSnap = TempPoint;
                }
            }
            return PointSnap.IsValid;
        }
        /// <summary>
        /// Each edge projects the point through esgLine.Snap, and the closest hit among the four
        /// edges is kept, starting from the same buffered limit as SnapMiddle.
        /// </summary>
        public override bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            PointSnap = esgPoint.NullPoint();
            esgPoint TempPoint;
            double nearest = Tolerance * SNAP_BUFFER;

            esgLine[] Lines = ConvertToLines();

            foreach (esgLine L in Lines)
            {
                if (L.SnapNearest(PointRef, Tolerance, out TempPoint) && PointRef.Distance(TempPoint) < nearest)
                {
                    nearest = PointRef.Distance(TempPoint);
                    PointSnap = TempPoint;
                }
            }
            return PointSnap.IsValid; 
        }
        #endregion
        #region IDXF Members

        /// <summary>
        /// The rectangle is written as four separate LINE entities, one per edge, each taking its
        /// own handle through esgLine.DxfExport.
        /// </summary>
        public override void DxfExport(System.Text.StringBuilder Buffer)
        {
            esgLine[] Lines = ConvertToLines();
            foreach (esgLine L in Lines)
            {
                L.DxfExport(Buffer);
            }
        }

        #endregion
    }
}
