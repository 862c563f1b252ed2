using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using GalmeRix.Geometry;

namespace GalmeRix
{
    /// <summary>
    /// A simple line segment defined by two points.
    /// </summary>
    public class esgLine : esgGraphic, IDXF, ISnapHelper
    {
        #region Private and Protected Variables

        /// <summary>
        /// Coefficients of the implicit line form A*x + B*y = C, filled by SetUpABC from Start and
        /// End. OnLine, LeftSide and Intersect refresh them first, as the points may have moved.
        /// </summary>
        protected double m_A = 0;
        protected double m_B = 0;
        protected double m_C = 0;

        #endregion

        #region Public and Public Variables

        public const bool CanRaytrace = true;
       
        public esgPoint Start = new esgPoint(0, 0);
        public esgPoint End = new esgPoint(0, 0);
        public float Weight = 1f;
        #endregion

        #region Constructors

        public esgLine()
        {
            CanRayTrace = true;

        }

        /// <summary>
        /// Each constructor sets the points before calling SetUpABC so that A, B and C describe the
        /// new segment, then validates both points.
        /// </summary>
        public esgLine(System.Drawing.Color Color, float Weight, double StartX, double StartY, double EndX, double EndY)
        {
            CanRayTrace = true;
            this.Color = Color;
            this.Weight = Weight;
            Start = new esgPoint(StartX, StartY);
            End = new esgPoint(EndX, EndY);
            SetUpABC();
            ValidatePoints();
        }
        public esgLine(Pen Pen, double StartX, double StartY, double EndX, double EndY)
        {
            CanRayTrace = true;
            this.LineStyle = Pen;
            Start = new esgPoint(StartX, StartY);
            End = new esgPoint(EndX, EndY);
            SetUpABC();
            ValidatePoints();
        }
        public esgLine(double StartX, double StartY, double EndX, double EndY)
        {
            CanRayTrace = true;
            Start = new esgPoint(StartX, StartY);
            End = new esgPoint(EndX, EndY);
            SetUpABC();
            ValidatePoints();
        }
        public esgLine(esgPoint Start, esgPoint End)
        {
            CanRayTrace = true;
            this.Start = Start;
            this.End = End;
            SetUpABC();
            ValidatePoints();
        }
        public esgLine(Color Color, float Weight, esgPoint Start, esgPoint End)
        {
            CanRayTrace = true;
            this.Color = Color;
            this.Weight = Weight;
            this.Start = Start;
            this.End = End;
            SetUpABC();
            ValidatePoints();
        }
        public esgLine(Pen Pen, esgPoint Start, esgPoint End)
        {
            CanRayTrace = true;
            this.LineStyle = Pen;
            this.Start = Start;
            this.End = End;
            SetUpABC();
            ValidatePoints();
        }

        #endregion

        #region Start and EndPoint Properties

        [TypeConverter(typeof(PointPConverter))]
        public esgPoint StartPoint
        {
            get{ return  Start;}
            set {Start = value;}
        }
        [TypeConverter(typeof(PointPConverter))]
        public esgPoint EndPoint
        {
            get{ return  End;}
            set {End = value;}
        }

        public override System.Drawing.Pen LineStyle
        {
            get
            {
                if (base.LineStyle == null)
                {
                    // With no pen assigned, a new Pen is built from Color and Weight on every
                    // read, so changes to those fields show up without storing a pen.
                    return new System.Drawing.Pen(Color, Weight);
                }
                return base.LineStyle;
            }
            set
            {
                base.LineStyle = value;
            }
        }
        #endregion

        #region Public Properties

         /// <summary>
         /// Top is the larger Y, which treats Y as increasing upward in world space. For example,
         /// Start.Y = 2 and End.Y = 5 gives Top = 5 and Bottom = 2.
         /// </summary>
         public double Top
        {
            get
            {
                if (Start.Y > End.Y)
                    return Start.Y;
                return End.Y;
            }
        }

        public double Left
        {
            get
            {
                if (Start.X < End.X)
                    return Start.X;
                return End.X;
            }
        }

         public double Bottom
        {
            get
            {
                if (Start.Y < End.Y)
                    return Start.Y;
                return End.Y;
            }
        }

        public double Right
        {
            get
            {
                if (Start.X > End.X)
                    return Start.X;
                return End.X;
            }
        }

        public esgPoint TopLeft { get { return new esgPoint(Left, Top); } }
        public esgPoint BottomRight { get { return new esgPoint(Right, Bottom); } }
        public esgPoint TopRight { get { return new esgPoint(Right, Top); } }
        public esgPoint BottomLeft { get { return new esgPoint(Left, Bottom); } }

        public double Width
        {
            get { return Math.Abs(End.X - Start.X); }
            // Setting Width moves only End and keeps Start fixed. A negative value puts End to the
            // left of Start.
            set { End.X = Start.X + value; }
        }

        public  double Height
        {
            get { return Math.Abs(End.Y - Start.Y); }
            // Height is applied downward from Start: setting 3 with Start.Y = 10 gives End.Y = 7.
            // This matches Top being the larger Y.
            set { End.Y = Start.Y - value; }
        }

        /// <summary>
        /// Returns the center of the geometry.
        /// </summary>
        public override esgPoint Center
        {
            get 
            {
                return new esgPoint(Start.X + (End.X - Start.X) / 2, Start.Y + (End.Y - Start.Y) / 2);
            }
            set 
            {
                // The center is moved by shifting both endpoints by the same delta, so length and
                // angle stay the same.
                esgPoint OldCenter = Center;
                double MoveX = value.X - OldCenter.X;
                double MoveY = value.Y - OldCenter.Y;
                this.Move(MoveX, MoveY);
            }
        }

        /// <summary>
        /// Returns the length of the line
        /// </summary>
        public virtual double Length
        {
            get 
            {
                return Math.Sqrt(Math.Pow(End.X - Start.X, 2) + Math.Pow(End.Y - Start.Y, 2));
            }
        }

        /// <summary>
        /// Returns the angle for the line
        /// </summary>
        public float Angle
        {
            get
            {
                // The angle is taken from the absolute deltas in the first quadrant and then
                // mapped by quadrant into 0..360. For example, Start (0,0) to End (-1,-1) gives
                // 45, then 180 + 45 = 225.
                double DeltaX = Math.Abs(Start.X - End.X);
                double DeltaY = Math.Abs(Start.Y - End.Y);
                double Angle = (180 / Math.PI) * Math.Atan2(DeltaY, DeltaX);

                // The empty statement is intended: the first quadrant needs no correction, and the
                // remaining branches are skipped.
                if (End.X >= Start.X && End.Y >= Start.Y) ; // No adjustment needed..
                else if (End.X <= Start.X && End.Y >= Start.Y)
                    Angle = 180 - Angle;
                else if (End.X <= Start.X && End.Y <= Start.Y)
                    Angle = 180 + Angle;
                else if (End.X >= Start.X && End.Y <= Start.Y)
                    Angle = 360- Angle;

                return (float)Angle;
            }
        }

        /// <summary>
        /// Returns the geometry type name.
        /// </summary>
        public override string GeometryTypeName
        {
            get
            {
                return "Line";
            }
        }

        #endregion

        #region Public Functions

        public override esgPoint[] BoundingPoints()
        {
            esgPoint[] Points = new esgPoint[2];
            Points[0] = Start;
            Points[1] = End;
            return Points;
        }

        public override esgLine[] Lines()
        {
            esgLine[] TheLines = new esgLine[1];
            // The returned line shares the Start and End point objects with this line.
            TheLines[0] = new esgLine(Start, End);
            return TheLines;
        }

        public override esgRegion MBR()
        {
            return new esgRegion(this);
        }
        /// <summary>
        /// Extend the line by a given amount at the specified end.
        /// </summary>
        /// <param name="Length">Length to add.</param>
        /// <param name="Side">Line end(s) to extend.</param>
        public void Extend(double Length, LineExtensions Side)
        {
            if ((Side & LineExtensions.Start) == LineExtensions.Start)
            {
                // Start is projected away from End, using the angle measured from End toward
                // Start, so the line grows outward at the start.
                Start = Start.Project(Length, End.Angle(Start));
            }
            if ((Side & LineExtensions.End) == LineExtensions.End)
            {
                End = End.Project(Length, Start.Angle(End));
            }
        }
        /// <summary>
        /// Extend the end of the line by a given length
        /// </summary>
        /// <param name="Length">Length to add.</param>
        public void Extend(double Length)
        {
            // This overload extends only the End, along the Start-to-End direction.
            End = End.Project(Length, Start.Angle(End));
        }

        public bool Snap(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            PointSnap = esgPoint.NullPoint();
            // A short segment of length 2*Tolerance is built through PointRef, perpendicular to
            // this line. Its intersection with the line is the foot of the perpendicular, and it
            // counts only if it lies on both segments.
            double NormalAngle = esgMath.FixAngle(this.Angle + 90);
            esgLine SegmentNormal = new esgLine(PointRef.Project(Tolerance, NormalAngle), PointRef.Project(Tolerance, esgMath.FixAngle(NormalAngle + 180)));

            // Intersect returns true even for parallel lines, because a double division by zero
            // gives Infinity or NaN and does not throw. The OnSegment checks are what reject those
            // results.
            if (this.Intersect(ref SegmentNormal, ref PointSnap)) // We need to see if they actually intersected..
                if (this.OnSegment(ref PointSnap) && SegmentNormal.OnSegment(ref PointSnap))
                    return true;
                else
                    return false;
            return false;
        }

        /// <summary>
        /// Returns a angle in degrees for the angle between the two lines
        /// Value is absolute, not dependent on rotation.
        /// </summary>
        public double RelativeAngle(ref esgLine RelativeLine)
        {
            double Ux = End.X - Start.X;
            double Uy = End.Y - Start.Y;
            double Vx = RelativeLine.End.X - RelativeLine.Start.X;
            double Vy = RelativeLine.End.Y - RelativeLine.Start.Y;
            // This is the cosine of the angle between the two direction vectors. A zero-length
            // line gives a zero denominator and the result is NaN.
            double theta = (Ux * Vx + Uy * Vy) / (Math.Sqrt(Ux * Ux + Uy * Uy) * Math.Sqrt(Vx * Vx + Vy * Vy));
            return Math.Acos(theta) * 180 / Math.PI;
        }

        public override void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
        {
           Start.Scale(RefPoint, ScaleX,   ScaleY);
           End.Scale(RefPoint, ScaleX, ScaleY);

        }

        /// <summary>
        /// Returns true if the point is on the left side of the line
        /// </summary>
        public bool LeftSide(ref esgPoint thePoint)
        {
            // This divides by m_B, which is zero for a vertical line, giving Infinity or NaN. The
            // slope is -m_A / m_B, as m_B is the negated X difference.
            SetUpABC();
            double value = thePoint.Y - Start.Y + m_A / m_B * (thePoint.X - Start.X);
            if (value < 0)
                return true;
            return false;
        }

        /// <summary>
        /// Horiz Flip
        /// </summary>
        public override void FlipH(esgPoint Center)
        {
       
            // Mirrors each X across Center.X: x' = 2*Cx - x. For example, Cx = 5 and x = 2 gives
            // 8.
            Start.X = Center.X + (Center.X - Start.X);
            End.X = Center.X + (Center.X - End.X);
            this.Invalidate();
        }
        /// <summary>
        /// Vert Flip
        /// </summary>
        public override void FlipV(esgPoint Center)
        {
            Start.Y =  Center.Y + (Center.Y -Start.Y);
            End.Y = Center.Y + (Center.Y - End.Y);
            this.Invalidate();
        }

        public override esgPoint[] SnapPoints()
        { 
            esgPoint[] Points = new esgPoint[2];
            Points[0] = Start;
            Points[1] = End;
            return Points;
        }

        public override string Readout(IFormatReadout Formatter)
        {
            // Length and angle are rounded to one decimal place before the formatter sees them.
            return String.Format("{0} {1}", Formatter.FormatDistance(Math.Round(Length, 1)), Formatter.FormatAngle(Math.Round(Angle, 1)));
        }

        public override bool IsValid()
        {
            return true;
        }
        /// <summary>
        /// Validate ensures  Start and End Points are valid.
        /// It should be called after loading the line from a database or some other 
        /// serialization operation.
        /// </summary>
        public void ValidatePoints()
        {
            Start.Validate();
            End.Validate();
        }
        /// <summary>
        /// Returns a string representation of the line segment.
        /// </summary>
        /// <returns>A string representing the line in the format {Start -> End)</returns>
        public override string ToString()
        {
            return "{" + Start + " -> " + End + "}";
        }

        /// <summary>
        /// Returns a point along the line where the given percent is along the line.
        /// </summary>
        /// <param name="Percent">A value between 0 and 1 representing the desired position</param>
        /// <returns>The point at the given position along the line segment.</returns>
        public esgPoint PercentAlongLine(double Percent)
        {
            // Percent is not clamped: 0 gives Start, 1 gives End, and values outside 0..1
            // extrapolate along the line.
            return new esgPoint(Start.X + (this.End.X - this.Start.X) * Percent, Start.Y + (this.End.Y - this.Start.Y) * Percent);            
        }

        /// <summary>
        /// Returns a point along the line where the given distance along the line.
        /// </summary>
        /// <param name="Distance">A value representing the distance.</param>
        /// <returns>The point at the given position along the line segment at the given distance</returns>
        public esgPoint PointAlongLine(double Distance)
        {
            // The point is projected from Start along Angle, so a Distance greater than Length
            // falls beyond End.
            return Start.Project(Distance, Angle);
        }

        /// <summary>
        /// Returns a line of the opposite direction.
        /// </summary>
        public esgLine Invert()
        {
            return new esgLine(End, Start);            
        }

        public esgLine ParallelLine(double Offset)
        {
             //First, compute (dx, dy) (unnormalized direction vector) and (px, py) (normalized perpendicular vector)
        
            double dx = this.End.X - this.Start.X;
            double dy = this.End.Y - this.Start.Y;
            // (dy, -dx) is perpendicular to the direction. Dividing by its length gives a unit
            // normal, so Offset is a true distance. A zero-length line divides by zero and
            // produces NaN points.
            double px = dy;
            double py = -dx;

            double d = Math.Sqrt(px * px + py * py);
            px /= d;
            py /= d;
            // Scale px and py based upon the linewidth desired
            px *= Offset;
            py *= Offset;

            // In theory (x0, y0) and (x1, y1) offset by this amount are the endpoints of the desired line
            esgPoint newStart = new esgPoint(Start.X + px, Start.Y + py);
            esgPoint newEnd = new esgPoint(End.X + px, End.Y + py);
            return new esgLine(this.Color, this.Weight, newStart, newEnd);
        }

        public void BreakAtDistance(double Distance, out esgLine Line1, out esgLine Line2)
        {
            esgPoint BreakPoint = this.PointAlongLine(Distance);
            // Both halves share BreakPoint and this line's endpoint objects.
            Line1 = new esgLine(this.Start, BreakPoint);
            Line2 = new esgLine(BreakPoint, this.End);
        }
        
        public void BreakAtPoint(esgPoint BreakPoint, out esgLine Line1, out esgLine Line2)
        {
            Line1 = new esgLine(this.Start, BreakPoint);
            Line2 = new esgLine(BreakPoint, this.End);
        }
                

        /// <summary>
        /// Returns true if the given point is on the line.
        /// </summary>
        /// <param name="ThePoint">The point to check.</param>
        /// <returns>True if the point is on the line.</returns>
        public bool OnLine(ref esgPoint ThePoint)
        {
            return this.OnLine(ref ThePoint, 0.1f);
        }

        public bool OnLine(ref esgPoint ThePoint, double Tolerance)
        {
            // |A*x + B*y - C| is the perpendicular distance scaled by the line length, not the
            // true distance. For longer lines the same Tolerance is therefore stricter.
            SetUpABC();
            double Residual = Math.Abs(m_A * ThePoint.X + m_B * ThePoint.Y - m_C);
            return Residual < Tolerance;
        }
        
        /// <summary>
        /// Returns true if the point is on the line.
        /// </summary>
        /// <remarks>
        /// This overload of the OnSegment function uses a default tolerance
        /// value of 0.1;
        /// </remarks>
        /// <param name="ThePoint">The point to test</param>
        /// <returns>True if the point is on the line segment.</returns>
        public bool OnSegment(ref esgPoint ThePoint)
        {
            return this.OnSegment(ref ThePoint, 0.1f);
        }

        /// <summary>
        /// Returns true if a point is on a the line segment.
        /// </summary>
        /// <param name="ThePoint">The point to test</param>
        /// <param name="Tolerance">The distance the point may be off and still return true</param>
        /// <returns>True if the point is on the line segment, false if it is not.</returns>
        public bool OnSegment(ref  esgPoint ThePoint, double  Tolerance)
        {
            if (!this.OnLine(ref ThePoint, Tolerance))
                return false;

            // The bounding box test rounds to three decimals so that a point computed by
            // intersection just outside the range still counts. The & operators evaluate every
            // comparison.
            return (Math.Round((Math.Min(Start.X, End.X)), 3) <= Math.Round(ThePoint.X, 3)
                    & Math.Round((Math.Max(Start.X, End.X)),3) >= Math.Round(ThePoint.X,3)
                    & Math.Round((Math.Min(Start.Y, End.Y)),3) <= Math.Round(ThePoint.Y,3) 
                    & Math.Round((Math.Max(Start.Y, End.Y)),3) >= Math.Round(ThePoint.Y,3));
        }

        /// <summary>
        /// Returns true if a point is on the interior (not the vertexes)
        /// of a line segment.
        /// </summary>
        /// <param name="ThePoint">The point to test</param>
        /// <returns>True if the point is on the line segment, false if it is not.</returns>
        public bool OnSegmentExclusive(ref  esgPoint ThePoint)
        {
            return this.OnSegmentExclusive(ref ThePoint, 0.1f);
        }

        /// <summary>
        /// Returns true if a point is on the interior (not the vertexes)
        /// of a line segment.
        /// </summary>
        /// <param name="ThePoint">The point to test</param>
        /// <param name="Tolerance">The distance the point may be off and still return true</param>
        /// <returns>True if the point is on the line segment, false if it is not.</returns>
        public bool OnSegmentExclusive(ref esgPoint ThePoint, double Tolerance)
        {
            if (!OnSegment(ref ThePoint, Tolerance))
                return false;
            
            // The endpoints are compared exactly, so a point within tolerance of an endpoint but
            // not equal to it still counts as interior.
            return !(ThePoint.X == Start.X & ThePoint.Y == Start.Y | ThePoint.X == End.X & ThePoint.Y == End.Y);
        }

        /// <summary>
        /// Orders the line so that the start point has the smaller X value.
        /// </summary>
        public virtual void Normalize()
        {
            // X and Y are swapped together so the segment stays the same geometrically; only its
            // direction reverses.
            if (Start.X > End.X)
            {
                double temp = Start.X;
                Start.X = End.X;
                End.X = temp;
                temp = Start.Y;
                Start.Y = End.Y;
                End.Y = temp;
            }
        }

        /// <summary>
        /// Computes the intersection point of this line and the given line.
        /// </summary>
        /// <param name="TheLine">The line to intersect with.</param>
        /// <param name="ThePoint">Receives the intersection point.</param>
        /// <returns>True if an intersection point was computed.</returns>
        public bool Intersect(ref esgLine TheLine, ref esgPoint ThePoint)
        {
            // The coefficients of both lines are refreshed from their current points.
            SetUpABC();
            TheLine.SetUpABC();
            try
            {
                // A zero determinant means the lines are parallel. Double division then gives
                // Infinity or NaN rather than an exception, so the catch is not reached for that
                // case.
                double Determinant = TheLine.m_A * m_B - TheLine.m_B * m_A;
                esgPoint Intersection = new esgPoint((TheLine.m_C * m_B - TheLine.m_B * m_C) / Determinant, (TheLine.m_A * m_C - m_A * TheLine.m_C) / Determinant);
                ThePoint = Intersection;
                return true;
            }
            catch
            {
                ThePoint = default(esgPoint);
                return false;
            }
        }

        /// <summary>
        /// Returns a line starting at the same point, shortened to the given length if it is longer.
        /// </summary>
        public esgLine ClipToLength(double ClipLength)
        {
            if (Length < ClipLength)
                return new esgLine(Start, End);

            // The end point is recomputed from Start, ClipLength and Angle, so the result keeps
            // the direction of the line.
            return new esgLine(Start, esgMath.OffsetDistanceDegrees(Start, ClipLength, Angle));
        }

        /// <summary>
        /// Returns Left when the point is on the left side of the line in the direction of the line and Right when
        /// the Point is on the right side of the line
        /// </summary>
        public LineSides PointOnSide(esgPoint thePoint)
        {
            esgPoint LineCenter = Center;

            // A small segment crosses the center, perpendicular to the line. The side is decided
            // by which end of that segment lies closer to the point.
            esgLine TestLine = new esgLine(LineCenter.Project(0.1,this.Angle-90), LineCenter.Project(0.1,this.Angle+90));


            if (thePoint.Distance( TestLine.Start) < thePoint.Distance(TestLine.End) )
                return LineSides.Left;

            
            return LineSides.Right;
          
         }
        
      
           
        #endregion

        #region Public Overrides
        #region Move Functions
        public override void Move(double deltaX, double deltaY)
        {
            Start.X += deltaX;
            Start.Y += deltaY;
            End.X += deltaX;
            End.Y += deltaY;

            this.Invalidate();
        }
        
        protected void SetUpABC()
        {
            m_A = this.End.Y - this.Start.Y;
            m_B = this.Start.X - this.End.X;
            // C is taken from Start, so Start satisfies A*x + B*y = C exactly. End also satisfies
            // it, since A and B are the coordinate differences.
            m_C = (this.m_A * this.Start.X + m_B * this.Start.Y);
        }
        #endregion
        #region XML Serialization
        public override void XMLNodeSave(System.Xml.XmlElement Node)
        {
            base.XMLNodeSave(Node);
            
            selnoMex.sytarexXML.AddAttribute(Node, "PointStart", Start.XMLString);
            selnoMex.sytarexXML.AddAttribute(Node, "PointEnd", End.XMLString);
        }

        public override void XMLNodeLoad(System.Xml.XmlElement Node)
        {
            // The pen is reset to black before the base load, so a node with no stored style does
            // not keep the previous pen.
            this.LineStyle = new Pen(Color.Black);
            base.XMLNodeLoad(Node);
            Start.XMLString = selnoMex.sytarexXML.GetAttribute(Node, "PointStart");
            End.XMLString = selnoMex.sytarexXML.GetAttribute(Node, "PointEnd");
        }
        #endregion

        public static implicit operator esgLine(RectangleF Value)
        {
            // The rectangle's corners map to Start (Left, Top) and End (Right, Bottom), using the
            // RectangleF convention in which Top is the smaller Y.
            return new esgLine(Value.Left, Value.Top, Value.Right, Value.Bottom);
        }

        public static implicit operator RectangleF(esgLine Value)
        {
            PointF P = new PointF();
            if (Value.Start.X < Value.End.X)
                P.X = (float)Value.Start.X;
            else
                P.X = (float)Value.End.X;

            if (Value.Start.Y < Value.End.Y)
                P.Y = (float)Value.Start.Y;
            else
                P.Y = (float)Value.End.Y;



            // Both the origin and the size are taken from the min and abs values, so the
            // conversion gives a non-negative size whatever the point order.
            SizeF S = new SizeF((float)Math.Abs(Value.End.X - Value.Start.X), (float)Math.Abs(Value.End.Y - Value.Start.Y));
            return new RectangleF(P, S);
        }

        public virtual esgLine CloneGeometry()
        {
            esgLine newLine = new esgLine(Start, End);
          
            newLine.Reflective = Reflective;
            
            return newLine;
        }

        public override esgGraphic Clone()
        {
            esgLine newLine = new esgLine();
            newLine.Copy(this);
            return newLine;
        }

        public void Copy(esgLine Source)
        {
            // esgPoint is a struct, so the clone gets its own copies of the points.
            this.Start = Source.Start;
            this.End = Source.End; 
           
            base.Copy(Source);
        }

        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            dc.DrawLine(LineStyle, TheRenderBox.TransWorldToView(Start), TheRenderBox.TransWorldToView(End));
        }

        
        protected override void CreateObjects(RenderBox TheRenderBox)
        {
            esgPoint Start = (esgPoint)TheRenderBox.TransWorldToView(this.Start);
            esgPoint End = (esgPoint)TheRenderBox.TransWorldToView(this.End);
            AreaPath = new GraphicsPath();
            AreaPath.AddLine((float)Start.X, (float)Start.Y, (float)End.X, (float)End.Y);
            try
            {
                // Widen can throw for a degenerate path, such as a zero-length line. The exception
                // is swallowed, and the unwidened path is used for the hit region.
                AreaPath.Widen(AreaPen);
            }
            catch { }
            AreaRegion = new Region(AreaPath);
        }

        #endregion


        #region IHandle Members

        public override int HandleCount
        {
            get
            {
                return 2;
            }
        } 
             
        public override esgPoint GetHandle(int handleNumber)
        {
            // Handle 1 is Start and any other number returns End, so only 1 and 2 are meaningful.
            if (handleNumber == 1)
                return this.Start;

            return this.End;

        }
             
        public override System.Windows.Forms.Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    
                      return System.Windows.Forms.Cursors.SizeAll;
                    
                case 2:                    
                    return System.Windows.Forms.Cursors.SizeAll;

                default:
                    return System.Windows.Forms.Cursors.Default;
            }
        }

        public override void MoveHandleTo(esgPoint point, int handleNumber)
        {
            
            // The point is copied in, as esgPoint is a struct.
            if (handleNumber == 1)
                this.Start = point;
            else
                this.End = point;
            
            Invalidate();
        }


        public override esgPoint OrthoRefPoint(int Handle)
        {
            if (Handle==1) 
                return End;
            else
                return Start;
        }
        #endregion
        
        #region IDXF Members

        public virtual void DxfExport(StringBuilder Buffer)
        {
            // The DXF entity is written as group code/value line pairs: 0 LINE, then the handle,
            // then layer 8 "0", then the start and end points.
            Buffer.AppendLine("0");
            Buffer.AppendLine("LINE");
            Buffer.AppendLine(DXF.DatabaseHandle());
            Buffer.AppendLine("8");
            Buffer.AppendLine("0");
            Buffer.AppendLine(DXF.ExportPoint(0, Start));
            Buffer.AppendLine(DXF.ExportPoint(1, End));
         
        }

        #endregion

        public virtual bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            PointSnap = esgPoint.NullPoint();

            if (Center.Distance(PointRef) <= Tolerance)
            {
                PointSnap = Center;
                return true;
            }
            return false;
        }

        public virtual bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
                return Snap(PointRef, Tolerance, out PointSnap);                
        }
    }
}
