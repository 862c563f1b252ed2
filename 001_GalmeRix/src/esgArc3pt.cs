/*
 * Models a circular arc by its two chord endpoints, the inherited Start and End, plus Height, the
 * sagitta measured from the chord midpoint, and ArcDirection, which picks the side of the chord
 * the arc bulges to. Radius, CenterCircle, Sweep and the angle properties are recomputed from
 * those values on each read, so changing Start, End, Height or ArcDirection reshapes the arc at
 * once. Draw and CreateObjects turn the circle and sweep into GDI+ arcs, and Polyline and Lines
 * approximate the arc with short segments. The intersection, snapping, handle and XML/DXF methods
 * reuse the same derived centre and angles.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Xml;
using selnoMex;
using galdeVo;

namespace GalmeRix
{
    public class esgArc3pt : esgLine, IDXF, IGeometryFill
    {
        /// <summary>
        /// Sagitta of the arc: the distance from the chord midpoint to the arc midpoint. Radius
        /// divides by it, so a zero Height gives no finite circle. Heights above the radius
        /// describe the major arc.
        /// </summary>
        public double Height = 0;
        /// <summary>
        /// Chooses how Draw closes the area it fills when FillStyle is set.
        /// </summary>
        public ArcFillMode FillMode;
        /// <summary>
        /// Sign factor for the perpendicular offsets: CenterArc goes Angle + 90*(int)ArcDirection
        /// and CenterCircle the opposite way, and Sweep measures from Start to End in this turning
        /// sense.
        /// </summary>
        public ArcDirections ArcDirection = ArcDirections.Clockwise;

        #region creators

        public esgArc3pt() : base()
        {
        }

        public esgArc3pt(Color Color, float Weight, double StartX, double StartY, double EndX, double EndY,
                         double Height) :
                             base(Color, Weight, StartX, StartY, EndX, EndY)
        {
            this.Height = Height;
        }

        public esgArc3pt(double StartX, double StartY, double EndX, double EndY, double Height) :
            base(StartX, StartY, EndX, EndY)
        {
            this.Height = Height;
        }

        public esgArc3pt(esgPoint Start, esgPoint End, double Height) : base(Start, End)
        {
            this.Height = Height;
        }

        public esgArc3pt(Color Color, float Weight, esgPoint Start, esgPoint End, double Height) :
            base(Color, Weight, Start, End)
        {
            this.Height = Height;
        }

        public esgArc3pt(esgPoint CircleCenter, double radius, double angle1, double angle2)
        {
            // Create an arc geometry passing through the points that lay on the specified angles.
            Start = CircleCenter.Project(radius, angle2);
            End = CircleCenter.Project(radius, angle1);
            // Must follow the Start and End assignments, because the setter reads CordLength, the
            // distance between them, to compute the minor-arc Height.
            Radius = radius;
            ArcDirection = ArcDirections.Clockwise;
            // A sweep over 180 degrees takes the major arc, whose height is the diameter less the
            // minor arc's.
            if (esgMath.Sweep((float)angle2, (float)angle1, ArcDirection) > 180) Height = 2*radius - Height;
        }

        #endregion

        #region drawing method

        /// <summary>
        /// Draws in view coordinates: the world centre and start angle are found first, then the
        /// centre and radius are transformed to the view and turned into the square bounding box
        /// that GDI+ DrawArc expects.
        /// </summary>
        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            esgPoint ptCenter = CenterCircle;
            float MySweep = Sweep;
            float MyStart;

            // The arc is handed to GDI+ from one end, Start for clockwise arcs and End for
            // counterclockwise ones, with Sweep as its positive extent.
            if (ArcDirection == ArcDirections.Clockwise)
            {
                MyStart = ptCenter.Angle(Start);
            }
            else
            {
                MyStart = ptCenter.Angle(End);
            }

            ptCenter = (esgPoint)TheRenderBox.TransWorldToView(ptCenter);
            double vRadius = TheRenderBox.TransWorldToView(Radius);

            // Use the distance to the start point as the view radius.
            vRadius = TheRenderBox.TransWorldToView(CenterCircle.Distance(Start));
            RectangleF boundBox = new RectangleF((float)(ptCenter.X - vRadius), (float)(ptCenter.Y - vRadius),
                                                 (float)(vRadius*2), (float)(vRadius*2));
            // Skips full-circle sweeps and boxes that collapse to zero size, so nothing is drawn
            // for a degenerate arc.
            if ((MySweep < 360.0) && (boundBox.Width > 0) && (boundBox.Height > 0))
            {
                // GDI+ measures arc angles clockwise from the x axis, so the angle is mirrored as
                // 360 minus the start angle and passed through FixAngle.
                MyStart = (float)esgMath.FixAngle(360.0 - MyStart);
                dc.DrawArc(LineStyle, boundBox, MyStart, MySweep);
                if (FillStyle != null)
                {
                    // Draw and fill a graphics path matching the arc specification.
                    esgPoint ptStart = (esgPoint)TheRenderBox.TransWorldToView(Start);
                    esgPoint ptEnd = (esgPoint)TheRenderBox.TransWorldToView(End);
                    GraphicsPath thePath = new GraphicsPath();
                    thePath.AddArc(boundBox, MyStart, MySweep);
                    if (FillMode == ArcFillMode.Cord)
                    {
                        // Close the arc with a straight line.
                        thePath.AddLine((Point)ptStart, (Point)ptEnd);
                    }
                    else
                    {
                        // Close the area with two lines crossing the circle center.
                        thePath.AddLine((Point)ptEnd, (Point)ptCenter);
                        thePath.AddLine((Point)ptCenter, (Point)ptStart);
                    }

                    dc.FillPath(FillStyle, thePath);
                }
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Angular extent in degrees from Start to End in the ArcDirection sense. Clockwise with
        /// start 30 and end 300: the end is larger, so the result is 30 + (360 - 300) = 90.
        /// Counterclockwise with start 300 and end 30 gives 30 + 60 = 90 as well.
        /// </summary>
        public virtual float Sweep
        {
            get
            {
                // Clockwise: StartAngle is larger than End Angle and the location of the arc is disconnected by 360
                float Sweep;
                esgPoint ptCenter = CenterCircle;
                float StartXAxisAngle = ptCenter.Angle(Start);
                float EndXAxisAngle = ptCenter.Angle(End);
                if (ArcDirection == ArcDirections.Clockwise)
                {
                    if (EndXAxisAngle > StartXAxisAngle)
                    {
                        Sweep = StartXAxisAngle + (360.0f - EndXAxisAngle);
                    }
                    else
                    {
                        Sweep = StartXAxisAngle - EndXAxisAngle;
                    }
                }
                else
                {
                    // CounterClockwise: EndXAxisAngle is larger than StartAngle and the location of the arc is disconnected by 360
                    if (StartXAxisAngle > EndXAxisAngle)
                    {
                        Sweep = EndXAxisAngle + (360.0f - StartXAxisAngle);
                    }
                    else
                    {
                        Sweep = EndXAxisAngle - StartXAxisAngle;
                    }
                }

                return Sweep;
            }
        }

        /// <summary>
        /// Circle centre: from the chord midpoint Center, a distance Radius - Height perpendicular
        /// to the chord, on the side opposite CenterArc. Radius 5 and Height 2 put it 3 units from
        /// the chord. A major arc with Height 8 gives -3, which lands the centre on the arc's side
        /// instead.
        /// </summary>
        public esgPoint CenterCircle
        {
            get { return Center.Project(Radius - Height, Angle - 90*(int) ArcDirection); }
        }

        /// <summary>
        /// Arc midpoint, Height away from the chord midpoint. The setter stores only the distance
        /// to value, so its direction is dropped and ArcDirection stays as it was.
        /// </summary>
        public esgPoint CenterArc
        {
            get { return Center.Project(Height, Angle + 90*(int) ArcDirection); }
            set { Height = Center.Distance(value); }
        }

        public double Radius
        {
            // Solves the chord-and-sagitta relation for Height, the sagitta of the minor arc. For
            // example, radius 5 with chord 8 gives 5 - 0.5·√(100 - 64) = 2.
            set { Height = value - 0.5*Math.Pow(4.0*Math.Pow(value, 2.0) - Math.Pow(CordLength, 2.0), 0.5); }
            // Inverse of the setter: chord 8 and Height 2 give (64 + 16) / 16 = 5. Height 8 gives
            // (64 + 256) / 64 = 5 as well, so the minor and major arcs on one chord share a
            // radius.
            get { return (Math.Pow(Length, 2.0) + 4.0*Math.Pow(Height, 2.0))/(8.0*Height); }
        }

        public float StartAngle
        {
            get { return CenterCircle.Angle(Start); }
            set
            {
                // Changes the start angle of the arc, keeping it the major arc where it sweeps over
                // 180 degrees.
                double r = CenterCircle.Distance(Start);
                // The major test uses the current End angle and the requested start before Start
                // moves, since moving it changes the chord and therefore CenterCircle.
                bool major = esgMath.Sweep(value, EndAngle, ArcDirection) > 180;
                Start = CenterCircle.Project(r, value);
                // Rebuilds Height for the new chord. For example, r 5 with a new chord of 8 gives
                // Height 2, and a major sweep then turns that into 10 - 2 = 8.
                Radius = r;
                if (major) Height = 2*r - Height;
            }
        }

        public float EndAngle
        {
            get { return CenterCircle.Angle(End); }
            set
            {
                // Changes the end angle of the arc, keeping it the major arc where it sweeps over 180
                // degrees.
                double r = CenterCircle.Distance(End);
                // Mirrors the StartAngle setter for End: the radius and the major test come first,
                // then End moves, then Height is rebuilt for the new chord.
                bool major = esgMath.Sweep(StartAngle, value, ArcDirection) > 180;
                End = CenterCircle.Project(r, value);
                Radius = r;
                if (major) Height = 2*r - Height;
            }
        }

        /// <summary>
        /// Alias of the inherited Length, which the Radius formulas use as the chord.
        /// </summary>
        public double CordLength
        {
            get { return Length; }
        }

        /// <summary>
        /// The angle between the chord and the line from an endpoint to the arc midpoint is a
        /// quarter of the central angle, so the length is R times 4·atan(2H/c). A half circle with
        /// chord 10 and Height 5 gives atan(1)·20 = 5π, about 15.71.
        /// </summary>
        public double ArcLength
        {
            get { return Math.Atan(Height/(Length/2.0))*2.0*Radius*2.0; }
        }

        public override string GeometryTypeName
        {
            get { return "Arc"; }
        }

        /// <summary>
        /// Computes the radius, the circle centre, both end angles and the sweep in one pass, with
        /// the same formulas as Radius, CenterCircle and Sweep but with the sweep kept in double.
        /// Intersect and SnapNearest use it.
        /// </summary>
        private void ArcInfo(out esgPoint ptCenter, out double Radius, out double AngleStart, out double AngleEnd,
                             out double Sweep)
        {
            // Derived geometry properties.
            Radius = (Math.Pow(Length, 2.0) + 4.0*Math.Pow(Height, 2.0))/(8.0*Height);
            ptCenter = esgMath.OffsetDistanceDegrees(Center, Radius - Height, Angle - 90*(int) ArcDirection);
            AngleStart = ptCenter.Angle(Start);
            AngleEnd = ptCenter.Angle(End);

            if (ArcDirection == ArcDirections.Clockwise)
            {
                if (AngleEnd > AngleStart)
                {
                    Sweep = AngleStart + (360.0 - AngleEnd);
                }
                else
                {
                    Sweep = AngleStart - AngleEnd;
                }
            }
            else
            {
                if (AngleStart > AngleEnd)
                {
                    Sweep = AngleEnd + (360.0 - AngleStart);
                }
                else
                {
                    Sweep = AngleEnd - AngleStart;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns only the endpoints and the arc midpoint, not the circle's extreme points, so any
        /// box built from them follows these three points.
        /// </summary>
        public override esgPoint[] BoundingPoints()
        {
            return new esgPoint[] { Start, End, CenterArc };
        }

        public override string ToString()
        {
            return string.Format("[{0} -> {1}  H:{2}  D:{3}", Start, End, Height, ArcDirection);
        }

        #region intersection methods

        /// <summary>
        /// Finds where TheLine's segment crosses the arc. IntersectCandidates solves against the
        /// full circle, and each candidate is kept only if its angle lies on the sweep and it lies
        /// on the segment. The valid point nearer to TheLine.Start is returned first, so
        /// IntersectPoint is valid whenever the method returns true, while IntersectPoint2 may be
        /// an invalidated point.
        /// </summary>
        public bool Intersect(ref esgLine TheLine, ref esgPoint IntersectPoint, ref esgPoint IntersectPoint2)
        {
            esgPoint ptCenter;
            esgPoint ptInt1, ptInt2;
            double Radius, StartAngle, EndAngle, Sweep;

            // Derived geometry properties.
            ArcInfo(out ptCenter, out Radius, out StartAngle, out EndAngle, out Sweep);

            if (IntersectCandidates(TheLine, out ptInt1, out ptInt2))
            {
                // Eliminate points that are outside of the arc sweep or the cord endpoints.
                double Dist1 = esgMath.Distance(TheLine.Start, ptInt1);
                double Dist2 = esgMath.Distance(TheLine.Start, ptInt2);
                if (!AngleOnSweep(esgMath.Angle(ptCenter, ptInt1), StartAngle, Sweep) || !TheLine.OnSegment(ref ptInt1))
                {
                    ptInt1.Invalidate();
                }
                if (!AngleOnSweep(esgMath.Angle(ptCenter, ptInt2), StartAngle, Sweep) || !TheLine.OnSegment(ref ptInt2))
                {
                    ptInt2.Invalidate();
                }
                if (!ptInt1.IsValid && !ptInt2.IsValid)
                {
                    return false;
                }

                // If ptInt1 is valid but farther away, the next branch puts ptInt2 first. The
                // final else is reached only when ptInt1 alone is valid.
                if (ptInt1.IsValid && Dist1 < Dist2)
                {
                    IntersectPoint = ptInt1;
                    IntersectPoint2 = ptInt2;
                }
                else if (ptInt2.IsValid)
                {
                    IntersectPoint = ptInt2;
                    IntersectPoint2 = ptInt1;
                }
                else
                {
                    IntersectPoint = ptInt1;
                    IntersectPoint2 = ptInt2;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Builds a segment twice the radius long, centred on Intersect and perpendicular to the
        /// line from the circle centre through it.
        /// </summary>
        public esgLine AngleCord(esgPoint Intersect)
        {
            // Returns the straight distance height line segment from the cord that is located at position
            // given by the angle (in degrees) connected to the arc center and passing through <Intersect>.
            double Angle = esgMath.Angle(CenterCircle, Intersect);
            double Radius = this.Radius;
            return new esgLine(Intersect.Project(Radius, Angle + 90), Intersect.Project(Radius, Angle - 90));
        }

        #region arc validation methods

        /// <summary>
        /// Chord from Start to End as a plain esgLine, carrying over only Reflective.
        /// </summary>
        public esgLine LineGeometry
        {
            get
            {
                esgLine NewLine = new esgLine(Start, End);
                NewLine.Reflective = Reflective;
                return NewLine;
            }
        }

        #endregion

        #region IGeometry Methods

        /// <summary>
        /// Mirrors both x values about Center.X, so 4 about 10 becomes 16. Mirroring reverses the
        /// arc's turning sense, and swapping Start and End turns it back, so Height and
        /// ArcDirection still describe the flipped arc.
        /// </summary>
        public override void FlipH(esgPoint Center)
        {
            this.Start.X = Center.X + (Center.X - Start.X);
            this.End.X = Center.X + (Center.X - End.X);
            esgPoint ptTemp = Start;
            Start = End;
            End = ptTemp;
            Invalidate();
        }

        /// <summary>
        /// Same as FlipH, applied to the y values.
        /// </summary>
        public override void FlipV(esgPoint Center)
        {
            this.Start.Y = Center.Y + (Center.Y - Start.Y);
            this.End.Y = Center.Y + (Center.Y - End.Y);
            esgPoint ptTemp = Start;
            Start = End;
            End = ptTemp;
            Invalidate();
        }

        public override esgPolyline Polyline()
        {
            esgLine theLine = new esgLine(this.Start, this.End);
            esgPoint ptCenter = theLine.Center;
            // The centre and the sweep follow ArcDirection, as in CenterCircle and Draw.
            double Radius = (Math.Pow(theLine.Length, 2) + 4*Math.Pow(Height, 2))/(8*Height);
            esgPoint ptCenterCircle = esgMath.OffsetDistanceDegrees(ptCenter, Radius - Height, theLine.Angle - 90*(int) ArcDirection);

            esgPolyline ThePolyline = new esgPolyline(this.Start);
            ThePolyline.LineStyle = Pens.LightBlue;

            double RelAng = esgMath.Angle(ptCenterCircle, this.Start);
            double RelAngEnd = esgMath.Angle(ptCenterCircle, this.End);
            double SweepAngle = esgMath.Sweep((float)RelAng, (float)RelAngEnd, ArcDirection);

            // Steps through the points in 0.5° steps (down when clockwise) starting from the Start
            // angle. The added 0.5 cancels the first step, so the first added point sits at Start
            // again. The exact End point is added last.
            double StepAngle = esgMath.Angle(ptCenterCircle, this.Start);
            StepAngle += 0.5*(int) ArcDirection;
            // With a 90 degree sweep the loop runs 180 times, adding points at Start's angle and
            // then every 0.5 degrees up to 89.5 degrees along, before End is appended.
            while (SweepAngle > 0)
            {
                StepAngle -= 0.5*(int) ArcDirection;
                SweepAngle -= 0.5;
                ThePolyline.Points.Add(ptCenterCircle.Project(Radius, StepAngle));
            }

            ThePolyline.Points.Add(ptCenterCircle.Project(Radius, RelAngEnd));
            return ThePolyline;
        }

        /// <summary>
        /// Splits the 0.5-degree polyline from Polyline into its segments.
        /// </summary>
        public override esgLine[] Lines()
        {
            // Returns the line segments that the arc is best described by
            esgPolyline ThePolyline = Polyline();
            return ThePolyline.Lines();
        }

        /// <summary>
        /// The arc midpoint is scaled about the chord midpoint and written back through CenterArc
        /// before the endpoints move, because both the getter and Center depend on the current
        /// chord. Only the resulting distance survives, in Height.
        /// </summary>
        public override void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
        {
            // Scales in the reference frame of the base snap and location points of the graphic.
            esgPoint ptCenter = CenterArc;
            ptCenter.Scale(this.Center, ScaleX, ScaleY);
            CenterArc = ptCenter;

            Start.Scale(RefPoint, ScaleX, ScaleY);
            End.Scale(RefPoint, ScaleX, ScaleY);
        }

        /// <summary>
        /// Three handles: Start, the arc midpoint and End, numbered 1 to 3 for GetHandle and
        /// MoveHandleTo.
        /// </summary>
        public override int HandleCount
        {
            get { return 3; }
        }

        /// <summary>
        /// Handle 2 uses the CenterArc formula, and any number other than 1 or 2 returns End.
        /// </summary>
        public override esgPoint GetHandle(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    // Start point.
                    return Start;

                case 2:
                    // Midpoint.
                    return Center.Project(Height, Angle + 90*(int) ArcDirection);

                default:
                    // Last point.
                    return End;
            }
        }

        /// <summary>
        /// Numbers outside 1 to 3 get the default cursor.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                case 2:
                case 3:
                    return Cursors.SizeAll;

                default:
                    return Cursors.Default;
            }
        }

        public override void MoveHandleTo(esgPoint point, int handleNumber)
        {
            // Captures the chord before any change; handle 2 measures from its midpoint.
            esgLine TheLine = new esgLine(Start, End);
            if (handleNumber == 1)
            {
                Start = point;
            }
            else if (handleNumber == 2)
            {
                // Height becomes the straight distance from the chord midpoint to the drag point,
                // so a point off the perpendicular still sets a height. The side of the chord the
                // point lies on picks ArcDirection.
                Height = esgMath.Distance(TheLine.Center, point);

                if (PointOnSide(point) == LineSides.Right)
                {
                    ArcDirection = ArcDirections.Clockwise;
                }
                else
                {
                    ArcDirection = ArcDirections.CounterClockwise;
                }
            }
            else
            {
                End = point;
            }

            Invalidate();
        }

        /// <summary>
        /// Translates both endpoints. Height and ArcDirection are relative to the chord, so the
        /// whole arc shifts without changing shape.
        /// </summary>
        public override void Move(double deltaX, double deltaY)
        {
            Start.X += deltaX;
            Start.Y += deltaY;
            End.X += deltaX;
            End.Y += deltaY;
            Invalidate();
        }

        #endregion

        /// <summary>
        /// Builds AreaPath and AreaRegion from the same start angle and sweep as Draw, but sizes
        /// the bounding box from Radius rather than from the distance to Start.
        /// </summary>
        protected override void CreateObjects(RenderBox TheRenderBox)
        {
            AreaPath = new System.Drawing.Drawing2D.GraphicsPath();

            esgPoint ptCenter = CenterCircle;
            float MySweep = Sweep;
            float MyStart;
            if (ArcDirection == ArcDirections.Clockwise)
            {
                MyStart = ptCenter.Angle(Start);
            }
            else
            {
                MyStart = ptCenter.Angle(End);
            }

            ptCenter = (esgPoint)TheRenderBox.TransWorldToView(ptCenter);
            double vRadius = TheRenderBox.TransWorldToView(Radius);

            // Create the arc region
            RectangleF boundBox = new RectangleF((float)(ptCenter.X - vRadius), (float)(ptCenter.Y - vRadius),
                                                 (float)(vRadius*2), (float)(vRadius*2));
            if ((MySweep < 360.0) && (boundBox.Width > 0) && (boundBox.Height > 0))
            {
                MyStart = (float)esgMath.FixAngle(360.0 - MyStart);
                AreaPath.AddArc(boundBox, MyStart, MySweep);
            }

            if (FillStyle == null)
            {
                // Since we're drawing the arc boundary, we need to make the path cover the boundary.
                try
                {
                    // Any exception from Widen is swallowed, and the region is then built from the
                    // unwidened path.
                    AreaPath.Widen(AreaPen);
                }
                catch
                {
                }
            }

            AreaRegion = new System.Drawing.Region(AreaPath);
        }

        #region IGeometry Methods

        /// <summary>
        /// Copies only the geometry: the endpoints, Height, Reflective and ArcDirection. Clone goes
        /// through Copy instead, which also copies FillMode and calls the base Copy.
        /// </summary>
        public esgArc3pt CloneGeometry()
        {
            esgArc3pt newArc = new esgArc3pt(Start, End, Height);
            newArc.Reflective = Reflective;
            newArc.ArcDirection = ArcDirection;
            return newArc;
        }

        public override esgGraphic Clone()
        {
            esgArc3pt newArc = new esgArc3pt();
            newArc.Copy(this);
            return newArc;
        }

        /// <summary>
        /// The arc's own fields are set first, then the base Copy carries over the inherited state.
        /// </summary>
        public void Copy(esgArc3pt Source)
        {
            this.Height = Source.Height;
            this.ArcDirection = Source.ArcDirection;
            this.FillMode = Source.FillMode;
            base.Copy(Source);
        }

        #endregion

        #region xml handling

        /// <summary>
        /// CenterCircle is written as an extra attribute. XMLNodeLoad does not read it back and
        /// rebuilds the centre from the endpoints, Height and ArcDirection.
        /// </summary>
        public override void XMLNodeSave(XmlElement Node)
        {
            base.XMLNodeSave(Node);
            sytarexXML.AddAttribute(Node, "Height", Height);
            sytarexXML.AddAttribute(Node, "ArcDirection", (int)ArcDirection);
            sytarexXML.AddAttribute(Node, "FillMode", (int)FillMode);
            sytarexXML.AddAttribute(Node, "CenterCircle", CenterCircle.XMLString);
        }

        public override void XMLNodeLoad(XmlElement Node)
        {
            base.XMLNodeLoad(Node);
            Height = sytarexXML.GetAttributeDouble(Node, "Height");
            ArcDirection = (ArcDirections)sytarexXML.GetAttributeInt(Node, "ArcDirection");
            FillMode = (ArcFillMode)sytarexXML.GetAttributeInt(Node, "FillMode");
            // A stored None is replaced by Clockwise, so the perpendicular offsets use one of the
            // two turning directions.
            if (ArcDirection == ArcDirections.None)
            {
                ArcDirection = ArcDirections.Clockwise;
            }
        }

        /// <summary>
        /// Writes a DXF ARC entity as pairs of group code and value lines: 0 names the entity, 8
        /// sets layer 0, 40 holds the radius, and 50 and 51 hold the start and end angles. DXF arcs
        /// run counterclockwise from 50 to 51, so a clockwise arc lists End's angle first. Numbers
        /// use the invariant culture, which keeps a period as the decimal separator.
        /// </summary>
        public override void DxfExport(StringBuilder Buffer)
        {
            Buffer.AppendLine("0");
            Buffer.AppendLine("ARC");
            Buffer.AppendLine(DXF.DatabaseHandle());
            Buffer.AppendLine("8");
            Buffer.AppendLine("0");
            Buffer.AppendLine(DXF.ExportPoint(0, CenterCircle));
            Buffer.AppendLine("40");
            Buffer.AppendLine(this.Radius.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (ArcDirection == ArcDirections.Clockwise)
            {
                Buffer.AppendLine("50");
                Buffer.AppendLine((CenterCircle.Angle(this.End)).ToString(System.Globalization.CultureInfo.InvariantCulture));
                Buffer.AppendLine("51");
                Buffer.AppendLine((CenterCircle.Angle(this.Start)).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                Buffer.AppendLine("50");
                Buffer.AppendLine((CenterCircle.Angle(this.Start)).ToString(System.Globalization.CultureInfo.InvariantCulture));
                Buffer.AppendLine("51");
                Buffer.AppendLine((CenterCircle.Angle(this.End)).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #region snapping methods

        /// <summary>
        /// Snaps to the arc midpoint when PointRef lies within Tolerance of it.
        /// </summary>
        public override bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            // Returns true and the location of the ArcCenter that matches
            PointSnap = esgPoint.NullPoint();
            esgPoint ptCenter = CenterArc;
            if (ptCenter.Distance(PointRef) <= Tolerance)
            {
                PointSnap = ptCenter;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The point must lie on the sweep by angle and within Tolerance of the circle radially,
        /// and it is then projected onto the circle along its own angle. With radius 5, a point 5.2
        /// from the centre snaps at Tolerance 0.3 but not at 0.1.
        /// </summary>
        public override bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            // Returns true and the location of the closest point on the arc
            PointSnap = esgPoint.NullPoint();
            esgPoint ptCenter;
            double radius;
            double angStart, angEnd, sweep;
            ArcInfo(out ptCenter, out radius, out angStart, out angEnd, out sweep);
            double TheAngle = ptCenter.Angle(PointRef);
            if (AngleOnSweep(TheAngle, angStart, sweep) && Math.Abs(radius - ptCenter.Distance(PointRef)) <= Tolerance)
            {
                PointSnap = ptCenter.Project(radius, TheAngle);
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region enum

        /// <summary>
        /// Cord closes the filled area with the chord from Start to End. Radius closes it with two
        /// lines through the circle centre, which gives a pie slice.
        /// </summary>
        public enum ArcFillMode
        {
            Cord,
            Radius
        }

        #endregion

        #region private methods

        /// <summary>
        /// Intersects TheLine's infinite line with the arc's full circle by substituting y = Mx + B
        /// into the circle equation and solving the quadratic in x. The sweep and segment limits
        /// are left to Intersect.
        /// </summary>
        public bool IntersectCandidates(esgLine TheLine, out esgPoint ptIntercept1, out esgPoint ptIntercept2)
        {
            // Returns the intersection of the lines and not neccessarily the arcs
            ptIntercept1 = new esgPoint();
            ptIntercept2 = new esgPoint();

            // Derived geometry properties.
            double Radius = (Math.Pow(Length, 2) + 4*Math.Pow(Height, 2))/(8*Height);
            esgPoint ptCenter = esgMath.OffsetDistanceDegrees(Center, Radius - Height, Angle - 90*(int) ArcDirection);

            // Arc geometry
            double xOff = ptCenter.X;
            double yOff = ptCenter.Y;
            double R = Radius;

            // Line geometry.
            double X1 = TheLine.Start.X;
            double X2 = TheLine.End.X;
            double Y1 = TheLine.Start.Y;
            double Y2 = TheLine.End.Y;

            // Rounded line geometry for the slope.
            double X1c = Math.Round(X1, 13);
            double X2c = Math.Round(X2, 13);
            double Y1c = Math.Round(Y1, 13);
            double Y2c = Math.Round(Y2, 13);

            // Line slope.
            double M = (Y2c - Y1c)/(X2c - X1c);

            // Y intercept
            double B = Y1 - M*X1;

            // Solve for the intercepts.
            double A = M*M + 1;
            double A2 = -2*xOff + M*((B - yOff)*2);
            double C = Math.Pow(xOff, 2) + Math.Pow(B - yOff, 2) - Math.Pow(R, 2);
            double d = Math.Sqrt(Math.Pow(A2, 2) - 4*A*C);

            // A vertical line has no y = Mx + B form, so here the quadratic is solved in y with x
            // fixed at X1, and the roots lie d/2 either side of the centre's y. Only a NaN root is
            // rejected here, so a tangent line returns two equal points.
            if (double.IsInfinity(M))
            {
                // Line is vertical.
                A = 1;
                A2 = 2*yOff;
                C = Math.Pow(X1, 2) + X1*-xOff*2 + Math.Pow(-xOff, 2) + Math.Pow(-yOff, 2) - Math.Pow(R, 2);
                d = Math.Sqrt(Math.Pow(A2, 2) - 4*A*C);

                ptIntercept1.X = X1;
                ptIntercept1.Y = -(-A2 + d)/(2*A);
                if (double.IsNaN(ptIntercept1.Y))
                {
                    return false;
                }
                ptIntercept2.X = X1;
                ptIntercept2.Y = -(-A2 - d)/(2*A);
                return true;
            }
            else
            {
                // A negative discriminant makes d NaN, which means the line misses the circle. A
                // zero discriminant, a tangent, is rejected as well.
                if (double.IsNaN(d) || d <= 0)
                {
                    return false;
                }

                ptIntercept1.X = (-A2 - d)/(2*A);
                ptIntercept1.Y = M*ptIntercept1.X + B;

                ptIntercept2.X = (-A2 + d)/(2*A);
                ptIntercept2.Y = M*ptIntercept2.X + B;
                return true;
            }
        }

        /// <summary>
        /// Clockwise sweeps run down from SweepStart and counterclockwise ones run up from it. When
        /// the range crosses 0 or 360, test B adds the wrapped part: clockwise from 30 with sweep
        /// 90 reaches -60, so angles from 0 to 30 pass test A and those above FixAngle(-60) pass
        /// test B.
        /// </summary>
        private bool AngleOnSweep(double TheAngle, double SweepStart, double SweepDegrees)
        {
            // An angle could fall on the sweep if
            // A. The angle is between the start and start-sweep angles
            // B. or if the angle is within the sweep when the sweep is split over the 360

            if (ArcDirection == ArcDirections.Clockwise)
            {
                if (SweepStart - SweepDegrees < 0)
                {
                    return
                        // A.
                        (TheAngle <= SweepStart && TheAngle >= SweepStart - SweepDegrees) ||
                        // B.
                        (TheAngle > esgMath.FixAngle(SweepStart - SweepDegrees));
                }
                else
                {
                    return TheAngle <= SweepStart && TheAngle >= SweepStart - SweepDegrees;
                }
            }

            if (SweepStart + SweepDegrees > 360)
            {
                return
                    // A.
                    (TheAngle >= SweepStart && TheAngle <= SweepStart + SweepDegrees) ||
                    // B.
                    (TheAngle < esgMath.FixAngle(SweepStart + SweepDegrees));
            }
            else
            {
                return TheAngle >= SweepStart && TheAngle <= SweepStart + SweepDegrees;
            }
        }

        /// <summary>
        /// Uses the same radius and centre formulas as CenterCircle, but offsets at Angle - 90
        /// regardless of ArcDirection.
        /// </summary>
        private esgPoint ArcCenter()
        {
            double Radius = (Math.Pow(Length, 2) + 4*Math.Pow(Height, 2))/(8*Height);
            return esgMath.OffsetDistanceDegrees(Center, Radius - Height, Angle - 90);
        }

        #endregion
    }
}
