/*
 * Holds a circular arc defined by a center, a radius and start and end angles in degrees, and
 * draws, hit-tests, edits, intersects and serializes it. Direction decides which way the arc runs
 * from AngleStart to AngleEnd, and Sweep turns the two angles into a positive span that Draw,
 * Length, ArcCenter and the intersection test build on. Start and End are not stored. They are
 * projected from Center when read, and when set they overwrite one angle and the shared Radius, so
 * Center must already be in place. Intersect filters the full-circle crossings from
 * IntersectCandidates down to those on both the arc and the line segment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml;
using selnoMex;

namespace GalmeRix
{
    /// <summary>
    /// Summary description for esgArcCenter.
    /// </summary>
    public class esgArcCenter : esgGraphic
    {

        /// <summary>
        /// Clockwise arcs run from AngleStart downward to AngleEnd and counter-clockwise arcs run
        /// upward; Sweep, ArcCenter and AngleOnSweep all branch on this.
        /// </summary>
        public ArcDirections Direction = ArcDirections.Clockwise;
        public esgPoint Center;
        public double Radius = 10;
        public float AngleStart = 90;
        /// <summary>
        /// AngleEnd stays at zero until a constructor or the End setter assigns it.
        /// </summary>
        public float AngleEnd;


        public esgArcCenter(Pen Line, esgPoint Center, double Radius, float AngleStart, float AngleEnd, ArcDirections Direction)
        {
            LineStyle = Line;
            this.Center = Center;
            this.Radius = Radius;
            this.AngleStart = AngleStart;
            this.AngleEnd = AngleEnd;
            this.Direction = Direction;
        }
        public esgArcCenter(esgPoint Center, double Radius, float AngleStart, float AngleEnd, ArcDirections Direction)
        {
            this.Center = Center;
            this.Radius = Radius;
            this.AngleStart = AngleStart;
            this.AngleEnd = AngleEnd;
            this.Direction = Direction;
        }
        /// <summary>
        /// Sweeps counter-clockwise, the way angles grow, from AngleStart to AngleEnd, so 0 to 360
        /// is a full circle.
        /// </summary>
        public esgArcCenter(esgPoint Center, double Radius, float AngleStart, float AngleEnd)
            : this(Center, Radius, AngleStart, AngleEnd, ArcDirections.CounterClockwise)
        {
        }
        /// <summary>
        /// Center is assigned first because the Start and End setters measure angle and distance
        /// from it; the radius ends up as the distance to End, since that setter runs last.
        /// </summary>
        public esgArcCenter(esgPoint Center, esgPoint Start, esgPoint End)
        {
            this.Center = Center;
            this.Start = Start;
            this.End = End;
        }
        public esgArcCenter(Pen Line, esgPoint Center, esgPoint Start, esgPoint End)
        {
            LineStyle = Line;
            this.Center = Center;
            this.Start = Start;
            this.End = End;
        }

        /// <summary>
        /// The center and radius are moved to view coordinates and the arc is drawn inside the
        /// square of side 2R around the center; while selected, dashed radii are added to both
        /// ends.
        /// </summary>
        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            esgPoint C = (esgPoint)TheRenderBox.TransWorldToView(this.Center);
            float R = (float)TheRenderBox.TransWorldToView(this.Radius);
            Rectangle rectArc = new Rectangle((int)(C.X - R), (int)(C.Y - R), (int)(R * 2), (int)(R * 2));
            float sngStart;
            if (Direction == ArcDirections.Clockwise)
            {
                sngStart = AngleStart;
            }
            else
            {
                sngStart = AngleEnd;
            }
            // The arc is drawn from AngleStart for clockwise arcs and from AngleEnd otherwise,
            // with the sweep always positive. The value 360 − sngStart converts the angle into GDI+
            // screen angles, which run the other way.
            sngStart = (float)esgMath.FixAngle(360 - sngStart);
            dc.DrawArc(this.LineStyle, rectArc, sngStart, Sweep);
            if (Selected)
            {
                using (Pen p = new Pen(Color.DarkGray, 1))
                {
                    p.DashStyle = DashStyle.Dash;

                    esgPoint ptEdge = (esgPoint)TheRenderBox.TransWorldToView(this.Center.Project(Radius, AngleStart));
                    dc.DrawLine(p, (Point)C, (Point)ptEdge);


                    ptEdge = (esgPoint)TheRenderBox.TransWorldToView(this.Center.Project(Radius, AngleEnd));
                    dc.DrawLine(p, (Point)C, (Point)ptEdge);
                }
            }

        }

        /// <summary>
        /// The positive span in degrees travelled from AngleStart to AngleEnd in the arc's
        /// direction, adding 360 when it crosses zero. Clockwise from 30 to 300 gives 30 + (360 −
        /// 300) = 90, counter-clockwise from 300 to 30 gives 30 + 60 = 90, and counter-clockwise
        /// from 0 to 360 gives 360; equal angles give 0.
        /// </summary>
        public float Sweep
        {
            get
            {
                float ang;
                if (Direction == ArcDirections.Clockwise)
                {
                    if (AngleEnd > AngleStart)
                    {
                        ang = AngleStart + (360F - AngleEnd);
                    }
                    else
                    {
                        ang = AngleStart - AngleEnd;
                    }
                }
                else
                {
                    if (AngleStart > AngleEnd)
                    {
                        ang = AngleEnd + (360F - AngleStart);
                    }
                    else
                    {
                        ang = AngleEnd - AngleStart;
                    }
                }
                return ang;
            }
        }

        /// <summary>
        /// The circumference is scaled by the sweep fraction: radius 10 and sweep 90 give
        /// 2π·10·0.25 ≈ 15.71.
        /// </summary>
        public float Length
        {
            get
            {
                return (float)(2 * Math.PI * this.Radius * (this.Sweep / 360));
            }
        }

        /// <summary>
        /// The point halfway along the arc, one half-sweep from AngleStart in the arc's direction;
        /// counter-clockwise from 300 to 30 gives 300 + 45 = 345 degrees.
        /// </summary>
        public esgPoint ArcCenter
        {
            get
            {
                if (Direction == ArcDirections.Clockwise)
                {
                    return Center.Project(Radius, AngleStart - Sweep / 2);
                }
                else
                {
                    return Center.Project(Radius, AngleStart + Sweep / 2);
                }
            }
        }

        /// <summary>
        /// This angle is not wrapped, so it can fall outside 0 to 360: clockwise from 30 to 300
        /// gives 30 − 45 = −15.
        /// </summary>
        public float ArcCenterAngle
        {
            get
            {
                if (Direction == ArcDirections.Clockwise)
                {
                    return AngleStart - Sweep / 2;
                }
                else
                {
                    return AngleStart + Sweep / 2;
                }
            }
        }

        public esgLine Cord
        {
            get
            {
                return new esgLine(this.Center.Project(this.Radius, this.AngleStart), this.Center.Project(this.Radius, this.AngleEnd));
            }
        }
        public double ArcLength { get { return this.Length; } }
        /// <summary>
        /// Setting Start resets Radius to the new point's distance from Center, which also moves
        /// End onto the new circle, since End is projected with the same radius.
        /// </summary>
        public esgPoint Start
        {
            set
            {
                this.AngleStart = (float)this.Center.Angle(ref value);
                this.Radius = this.Center.Distance(ref value);
            }
            get
            {
                return this.Center.Project(this.Radius, this.AngleStart);
            }
        }
        public esgPoint End
        {
            set
            {
                this.AngleEnd = (float)this.Center.Angle(ref value);
                this.Radius = this.Center.Distance(ref value);
            }
            get
            {
                return this.Center.Project(this.Radius, this.AngleEnd);
            }
        }

        public override string GeometryTypeName
        {
            get
            {
                return "ArcCenter";
            }
        }

        public override int HandleCount
        {
            get { return 3; }
        }
        /// <summary>
        /// Handle 1 is the center, 2 the start point and 3 the end point; any other number also
        /// returns the end point.
        /// </summary>
        public override esgPoint GetHandle(int handleNumber)
        {
            if (handleNumber == 1)
            {
                return Center;
            }
            if (handleNumber == 2)
            {
                return Center.Project(Radius, AngleStart);
            }
            else
            {
                return Center.Project(Radius, AngleEnd);
            }
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                case 2:
                case 3:
                    return Cursors.SizeAll;
                default:
                    break;
            }
            return Cursors.Default;
        }

        /// <summary>
        /// Dragging handle 1 only translates the arc and keeps its radius and angles. Dragging any
        /// other handle goes through the Start or End setter, which changes that angle and the
        /// radius of the whole arc.
        /// </summary>
        public override void MoveHandleTo(esgPoint point, int handleNumber)
        {
            if (handleNumber == 1)
            {
                this.Center = point;
            }
            else if (handleNumber == 2)
            {
                this.Start = point;
            }
            else
            {
                this.End = point;
            }
            Invalidate();
        }

        /// <summary>
        /// The hit area is the two radii, from start to center to end, in view coordinates and
        /// widened by AreaPen; the curve itself is not part of the path. If Widen throws, the
        /// region is built from the unwidened path.
        /// </summary>
        protected override void CreateObjects(RenderBox TheRenderBox)
        {

            esgPoint C = (esgPoint)TheRenderBox.TransWorldToView(this.Center);
            esgPoint S = (esgPoint)TheRenderBox.TransWorldToView(this.Center.Project(Radius, AngleStart));
            esgPoint E = (esgPoint)TheRenderBox.TransWorldToView(this.Center.Project(Radius, AngleEnd));

            AreaPath = new GraphicsPath();
            AreaPath.AddLine((float)S.X, (float)S.Y, (float)C.X, (float)C.Y);
            AreaPath.AddLine((float)C.X, (float)C.Y, (float)E.X, (float)E.Y);

            try
            {
                AreaPath.Widen(AreaPen);
            }
            catch { }
            AreaRegion = new Region(AreaPath);
        }

        public override esgPoint[] BoundingPoints()
        {
            esgPoint[] points = new esgPoint[3];
            points[0] = Start;
            points[1] = End;
            points[2] = ArcCenter;
            return points;
        }

        /// <summary>
        /// Only the center shifts; angles and radius stay, so Start and End follow it.
        /// </summary>
        public override void Move(double deltaX, double deltaY)
        {
            Center.X = Center.X + deltaX;
            Center.Y = Center.Y + deltaY;
            Invalidate();
        }

        /// <summary>
        /// A candidate is invalidated when its angle from Center lies outside the sweep or it is
        /// not on the segment, with distances from TheLine.Start taken before that. On true,
        /// IntersectPoint is a valid crossing: it is the nearer one when both are valid, and the
        /// second candidate on a tie. IntersectPoint2 holds the other point, which may be invalid.
        /// </summary>
        public bool Intersect(ref esgLine TheLine, ref esgPoint IntersectPoint, ref esgPoint IntersectPoint2)
        {
            esgPoint ptIntercept1, ptIntercept2;
            double StartAngle = AngleStart;
            double SwAngle = Sweep;
            if (IntersectCandidates(TheLine, out ptIntercept1, out ptIntercept2))
            {
                double dis1 = esgMath.Distance(TheLine.Start, ptIntercept1);
                double dis2 = esgMath.Distance(TheLine.Start, ptIntercept2);

                if ((!AngleOnSweep(esgMath.Angle(Center, ptIntercept1), StartAngle, SwAngle)) || (!TheLine.OnSegment(ref ptIntercept1)))
                {
                    ptIntercept1.Invalidate();
                }
                if ((!AngleOnSweep(esgMath.Angle(Center, ptIntercept2), StartAngle, SwAngle)) || (!TheLine.OnSegment(ref ptIntercept2)))
                {
                    ptIntercept2.Invalidate();
                }


                if ((!ptIntercept1.IsValid) && (!ptIntercept2.IsValid))
                {
                    return false;
                }


                if ((ptIntercept1.IsValid) && (dis1 < dis2))
                {
                    IntersectPoint = ptIntercept1;
                    IntersectPoint2 = ptIntercept2;
                }
                else if (ptIntercept2.IsValid)
                {
                    IntersectPoint = ptIntercept2;
                    IntersectPoint2 = ptIntercept1;
                }
                else
                {
                    IntersectPoint = ptIntercept1;
                    IntersectPoint2 = ptIntercept2;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Substituting y = m·x + B into (x − Cx)² + (y − Cy)² = R² gives A·x² + n·x + C = 0, with
        /// A = m² + 1, n = 2m(B − Cy) − 2Cx and C = Cx² + (B − Cy)² − R². For center (0,0), radius
        /// 5 and a line along the x axis this gives m = 0, B = 0, A = 1, n = 0, C = −25 and a root
        /// term of 10, so the candidates are x = −5 and x = 5.
        /// </summary>
        public bool IntersectCandidates(esgLine TheLine, out esgPoint ptIntercept1, out esgPoint ptIntercept2)
        {
            ptIntercept1 = new esgPoint();
            ptIntercept2 = new esgPoint();

            // Endpoint X values that differ only past the 13th decimal become equal, so the slope
            // comes out infinite. Identical endpoints give 0/0, a NaN slope, which makes SQRTQ NaN
            // and leads to false below.
            double m = (Math.Round(TheLine.End.Y, 13) - Math.Round(TheLine.Start.Y, 13)) / (Math.Round(TheLine.End.X, 13) - Math.Round(TheLine.Start.X, 13));
            double B = TheLine.Start.Y - (m * TheLine.Start.X);

            double A = (m * m) + 1;
            double n = -2 * Center.X + m * ((B - Center.Y) * 2);
            double C = Math.Pow(Center.X, 2) + Math.Pow(B - Center.Y, 2) - Math.Pow(Radius, 2);

            double SQRTQ = Math.Sqrt(Math.Pow(n, 2) - 4 * A * C);

            // On a vertical line x is fixed at TheLine.Start.X, so the quadratic is solved for y;
            // with n = 2·Cy the roots are negated to give y = Cy ∓ √(R² − (x − Cx)²). A missed
            // circle gives NaN and false, while a tangent line returns the same point twice with
            // true.
            if (double.IsInfinity(m))
            {

                A = 1;
                n = 2 * Center.Y;
                C = Math.Pow(TheLine.Start.X, 2) + TheLine.Start.X * -Center.X * 2 + Math.Pow(-Center.X, 2) + Math.Pow(-Center.Y, 2) - Math.Pow(Radius, 2);

                SQRTQ = Math.Sqrt(Math.Pow(n, 2) - 4 * A * C);

                ptIntercept1.X = TheLine.Start.X;
                ptIntercept1.Y = -((-n + SQRTQ) / (2 * A));
                if (double.IsNaN(ptIntercept1.Y))
                {
                    return false;
                }
                ptIntercept2.X = TheLine.Start.X;
                ptIntercept2.Y = -((-n - SQRTQ) / (2 * A));
                return true;
            }

            else if ((double.IsNaN(SQRTQ)) || (SQRTQ <= 0))
            {
                // On a slanted line, a negative discriminant gives NaN and a zero one (a tangent)
                // also ends here, so a line that only touches the circle yields no candidates.
                return false;
            }
            // Since A is at least 1, ptIntercept1 gets the smaller x of the two roots.
            ptIntercept1.X = (-n - SQRTQ) / (2 * A);
            ptIntercept1.Y = m * ptIntercept1.X + B;
            ptIntercept2.X = (-n + SQRTQ) / (2 * A);
            ptIntercept2.Y = m * ptIntercept2.X + B;
            return true;


        }

        /// <summary>
        /// When the span passes 0 or 360, the range is split in two: the part up to that limit,
        /// plus the angles beyond the bound that FixAngle wraps back to the other side.
        /// </summary>
        private bool AngleOnSweep(double TheAngle, double SweepStart, double SweepDegrees)
        {
            if (Direction == ArcDirections.Clockwise)
            {
                if (SweepStart - SweepDegrees < 0)
                {
                    return ((TheAngle <= SweepStart && TheAngle >= SweepStart - SweepDegrees) || TheAngle > esgMath.FixAngle(SweepStart - SweepDegrees));
                }
                else
                {
                    return ((TheAngle <= SweepStart && TheAngle >= SweepStart - SweepDegrees));
                }
            }
            else
            {
                if (SweepStart + SweepDegrees > 360)
                {
                    return (TheAngle >= SweepStart && TheAngle <= SweepStart + SweepDegrees || TheAngle < esgMath.FixAngle(SweepStart + SweepDegrees));
                }
                else
                {
                    return (TheAngle >= SweepStart && TheAngle <= SweepStart + SweepDegrees);
                }
            }
        }

        /// <summary>
        /// Returns a segment through Intersect that is perpendicular to the radius there, so it
        /// lies along the tangent and reaches Radius on each side.
        /// </summary>
        public esgLine AngleCord(esgPoint Intersect)
        {
            double A = esgMath.Angle(Center, Intersect);
            return new esgLine(Intersect.Project(Radius, A + 90), Intersect.Project(Radius, A - 90));
        }

        public override void XMLNodeSave(XmlElement Node)
        {
            base.XMLNodeSave(Node);
            sytarexXML.AddAttribute(Node, "Center", this.Center.XMLString);
            sytarexXML.AddAttribute(Node, "Radius", Radius);
            sytarexXML.AddAttribute(Node, "AngleStart", AngleStart);
            sytarexXML.AddAttribute(Node, "AngleEnd", AngleEnd);
            sytarexXML.AddAttribute(Node, "Direction", (int)Direction);
        }

        public override void XMLNodeLoad(XmlElement Node)
        {
            this.LineStyle = new Pen(Color.Black);
            base.XMLNodeLoad(Node);
            Center.XMLString = sytarexXML.GetAttribute(Node, "Center");
            Radius = sytarexXML.GetAttributeFloat(Node, "Radius");
            AngleStart = sytarexXML.GetAttributeFloat(Node, "AngleStart");
            AngleEnd = sytarexXML.GetAttributeFloat(Node, "AngleEnd");
            Direction = (ArcDirections)sytarexXML.GetAttributeInt(Node, "Direction");
        }
    }
}
