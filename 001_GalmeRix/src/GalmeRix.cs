/*
 * Supplies shape classes, a drawing control, a designer converter for points, colour and angle
 * helpers, and three mouse-driven drawing tools that work against a RenderBox. Each tool adds its
 * shape to RenderBox.Redlines as soon as it starts, so the shape is painted as a preview while the
 * mouse moves. If the tool stops before the second click, the shape is removed again. Shapes draw
 * through RenderBox's world-to-view transforms and rebuild an AreaPath and AreaRegion in
 * CreateObjects for hit testing. Angles from esgMath are in degrees and run from the positive X
 * axis toward positive Y, which on a Y-down screen turns clockwise. Each XMLNodeSave/XMLNodeLoad
 * pair lets the base class handle its attributes first and then adds its own under fixed names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using selnoMex;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Design;

namespace GalmeRix
{
    #region Dimensions

    /// <summary>
    /// Arc dimension laid over a three-point arc. Drawing is handed to an esgArcDimension built
    /// from the arc's circle centre and end points. This class owns the handle height, the text
    /// styling, the four edit handles and the hit-test area.
    /// </summary>
    internal class esgArc3ptDimension : esgArc3pt, IGeometryText
    {
        /// <summary>
        /// Length of the extension lines at each end of the arc; the drag grip, the hit area and
        /// the bounding points sit at half of it beyond the radius or height. It is saved and
        /// loaded under "HandleHeight", with 10 as the load default as well.
        /// </summary>
        public double HandleHeight = 10;
        protected Color _TextColor = Color.Green;
        protected float _TextScale = 0.75F;

        /// <summary>
        /// Settings are copied onto a fresh esgArcDimension on every call, so edits to this shape
        /// appear on the next draw without any cached drawing object. Where a property is assigned
        /// twice, the later value is the one drawn with: a new white brush, and this shape's own
        /// LineStyle.
        /// </summary>
        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            esgArcDimension gArc = new esgArcDimension(CenterCircle, Start, End);
            gArc.HandleHeight = HandleHeight;
            gArc.Direction = ArcDirection;
            gArc.FillStyle = Brushes.White;
            gArc.LineStyle = new Pen(Color.Green);
            gArc.TextScale = _TextScale;
            gArc.TextColor = _TextColor;
            gArc.FillStyle = new SolidBrush(Color.White);
            gArc.LineStyle = this.LineStyle;
            gArc.Draw(TheRenderBox, dc);

            // When selected, the underlying arc is also drawn in dash-dot light gray on top of the
            // dimension.
            if (Selected)
            {
                System.Drawing.Pen old = this.LineStyle;
                // LineStyle is swapped for a clone before the dash style and colour are changed,
                // and the original pen object is put back after the base draw. Whatever those
                // setters change on the current pen therefore does not stay on the shape's own
                // pen.
                this.LineStyle = (Pen)this.LineStyle.Clone();
                this.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                this.LineColor = Color.LightGray;
                base.Draw(TheRenderBox, dc);
                this.LineStyle = old;
            }

        }

        public override string GeometryTypeName
        {
            get { return "ArcDimension"; }
        }

        /// <summary>
        /// Five points that enclose everything drawn: both arc ends, the dimension's outer point,
        /// and the tips of the two extension lines at radius plus HandleHeight.
        /// </summary>
        public override esgPoint[] BoundingPoints()
        {
            esgPoint Center = CenterCircle;
            double rad = this.Radius + this.HandleHeight;
            esgPoint[] thePoints = new esgPoint[5];
            thePoints[0] = Start;
            thePoints[1] = End;
            // The outer point lies Height plus half the handle height from the chord midpoint,
            // perpendicular to Angle, where handle 4 sits. The side is chosen by multiplying 90 by
            // the integer value of ArcDirection.
            thePoints[2] = this.Center.Project(this.Height + (this.HandleHeight / 2.0), Angle + (90 * (int)ArcDirection));
            thePoints[3] = Center.Project(rad, StartAngle);
            thePoints[4] = Center.Project(rad, EndAngle);
            return thePoints;
        }

        public Color TextColor
        {
            get { return _TextColor; }
            set { _TextColor = value; }
        }

        public float TextScale
        {
            get { return _TextScale; }
            set { _TextScale = value; }
        }

        /// <summary>
        /// Handles are numbered from 1: 1 is Start, 2 sets the dimension height, 3 is End, and 4
        /// sets HandleHeight.
        /// </summary>
        public override int HandleCount
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Handles 2 and 4 lie on the same perpendicular from Center, with handle 4 HandleHeight/2
        /// further out. For example, Height 40 and HandleHeight 10 place them at distances 40 and
        /// 45. Any other number returns a new point at Start.
        /// </summary>
        public override esgPoint GetHandle(int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    return Start;
                case 2:
                    return esgMath.OffsetDistanceDegrees(this.Center, this.Height, this.Angle + (90 * (int)ArcDirection));
                case 3:
                    return End;
                case 4:
                    return esgMath.OffsetDistanceDegrees(this.Center, this.Height + (this.HandleHeight / 2.0), this.Angle + (90 * (int)ArcDirection));
                default:
                    return new esgPoint(Start.X, Start.Y);
            }

        }

        /// <summary>
        /// Handle 4 gets the up-arrow cursor; every other number, valid or not, gets the move
        /// cursor.
        /// </summary>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            switch (handleNumber)
            {
                case 4:
                    return System.Windows.Forms.Cursors.UpArrow;
                default:
                    return System.Windows.Forms.Cursors.SizeAll;
            }

        }

        /// <summary>
        /// Applies a dragged handle, then calls Invalidate for every handle number, including
        /// numbers that match no case.
        /// </summary>
        public override void MoveHandleTo(esgPoint point, int handleNumber)
        {
            switch (handleNumber)
            {
                case 1:
                    this.Start = point;
                    break;
                case 2:
                    // Height is the plain distance from Center to the cursor. The side of the line
                    // the cursor is on chooses the direction: Right gives Clockwise and anything
                    // else gives CounterClockwise, as for the arc, so dragging across flips the
                    // dimension to the other side.
                    this.Height = esgMath.Distance(this.Center, point);
                    if (this.PointOnSide(point) == LineSides.Right)
                    {
                        this.ArcDirection = ArcDirections.Clockwise;
                    }
                    else
                    {
                        this.ArcDirection = ArcDirections.CounterClockwise;
                    }

                    break;
                case 3:
                    this.End = point;
                    break;
                case 4:
                    // The grip sits half the handle height beyond the radius, so the distance past
                    // the radius is doubled. With radius 50 and the cursor 58 from the circle
                    // centre, HandleHeight becomes 16. A cursor inside the circle gives a negative
                    // value.
                    this.HandleHeight = ((point.Distance(CenterCircle) - (this.Radius)) * 2);
                    break;
            }

            Invalidate();
        }

        /// <summary>
        /// Builds the hit-test path in view coordinates from three pieces: a short extension line
        /// at the start angle, an arc at radius plus half the handle height, and the extension line
        /// at the end angle.
        /// </summary>
        protected override void CreateObjects(RenderBox TheRenderBox)
        {
            this.AreaPath = new GraphicsPath();
            esgPoint pCenter = this.CenterCircle;
            float SweepAngle = this.Sweep;
            // Each extension runs from the radius to 2 world units beyond the handle midpoint and
            // is converted to view coordinates before it is added. With radius 50 and HandleHeight
            // 10, it runs from 50 to 57.
            esgLine sStart = TheRenderBox.TransWorldToView(new esgLine(pCenter.Project(this.Radius, this.StartAngle), pCenter.Project(this.Radius + (this.HandleHeight / 2) + 2, this.StartAngle)));
            esgLine sEnd = TheRenderBox.TransWorldToView(new esgLine(pCenter.Project(Radius, this.EndAngle), pCenter.Project(this.Radius + (this.HandleHeight / 2) + 2, this.EndAngle)));
            AreaPath.AddLine((Point)sStart.Start, (Point)sStart.End);
            float a;
            // The arc begins at Start when clockwise and at End otherwise. The angle is measured
            // from the circle centre while the centre is still in world coordinates; it is
            // converted to view coordinates only after this step.
            if (ArcDirection == ArcDirections.Clockwise)
            {
                a = pCenter.Angle(this.Start);
            }
            else
            {
                a = pCenter.Angle(this.End);
            }
            pCenter = (esgPoint)TheRenderBox.TransWorldToView(pCenter);
            // The radius is converted separately as a length, because only the centre was
            // transformed as a point.
            double rad = TheRenderBox.TransWorldToView(Radius + (HandleHeight / 2.0));
            RectangleF Rect = new RectangleF((float)(pCenter.X - rad), (float)(pCenter.Y - rad), (float)(rad * 2), (float)(rad * 2));
            // A sweep of 360 or more, or a rectangle that has no width or height after scaling,
            // adds no arc. Only the two extension lines remain.
            if (SweepAngle < 360 && Rect.Width > 0 && Rect.Height > 0)
            {
                // The start angle is mirrored to 360 minus a and wrapped by FixAngle before
                // AddArc, which takes its start angle clockwise from the x axis. For example, a =
                // 30 becomes 330 and a = 0 stays 0.
                a = (float)esgMath.FixAngle(360F - a);
                AreaPath.AddArc(Rect, a, SweepAngle);
            }
            AreaPath.AddLine((Point)sEnd.Start, (Point)sEnd.End);
            // With no fill, the path is only thin lines, so it is widened by AreaPen into a band a
            // click can land on. Any exception from Widen is swallowed and the unwidened path is
            // kept.
            if (this.FillStyle == null)
            {
                try
                {
                    AreaPath.Widen(AreaPen);
                }
                catch
                {
                }
            }

            // AreaRegion is rebuilt from the final path on each call, so it matches the latest
            // geometry.
            this.AreaRegion = new Region(AreaPath);
        }

        /// <summary>
        /// Adds the handle height, text scale and text colour after the base attributes.
        /// XMLNodeLoad reads them back under the same names.
        /// </summary>
        public override void XMLNodeSave(XmlElement Node)
        {
            base.XMLNodeSave(Node);
            sytarexXML.AddAttribute(Node, "HandleHeight", HandleHeight);
            sytarexXML.AddAttribute(Node, "Scale", _TextScale);
            sytarexXML.AddAttribute(Node, "TextColor", _TextColor);
        }

        /// <summary>
        /// Missing HandleHeight and Scale attributes fall back to 10 and 0.75, the same values as
        /// the field initialisers.
        /// </summary>
        public override void XMLNodeLoad(XmlElement Node)
        {
            base.XMLNodeLoad(Node);
            HandleHeight = sytarexXML.GetAttributeDouble(Node, "HandleHeight", 10.0);
            this._TextScale = sytarexXML.GetAttributeFloat(Node, "Scale", 0.75F);
            this._TextColor = sytarexXML.GetAttributeColor(Node, "TextColor");
        }
    }
    #endregion

    /// <summary>
    /// User control that paints itself. The styles set in its constructor make all painting happen
    /// in one buffered pass.
    /// </summary>
    public class RenderSurface : System.Windows.Forms.UserControl
    {
        #region Windows Form Designer generated code

        public RenderSurface()
            : base()
        {

            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            SetStyle(ControlStyles.DoubleBuffer, true);
            // AllPaintingInWmPaint, UserPaint and DoubleBuffer together make the control paint
            // into an off-screen buffer inside WM_PAINT with no separate background erase, which
            // avoids flicker. ResizeRedraw repaints the whole control on every resize, and
            // Selectable lets it take focus.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);
        }

        //Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only on an explicit Dispose, not from the
            // finalizer, and before the base control releases its own resources.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RenderSurface
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "RenderSurface";
            this.ResumeLayout(false);

        }
        #endregion
    }

}

namespace GalmeRix.Geometry
{
    /// <summary>
    /// Designer type converter for esgPoint. It handles "X,Y" text in the property grid, shows the
    /// point as an expandable X and Y pair, rebuilds it from edited sub-properties, and produces
    /// instance descriptors for generated code.
    /// </summary>
    public class PointPConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Adds InstanceDescriptor as a target so the designer can serialise a point as a
        /// constructor call. Conversion to string comes from the base TypeConverter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Non-string input goes to the base converter. Text that is empty after trimming returns
        /// null rather than a point.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null)
            {
                return base.ConvertFrom(context, culture, value);
            }
            string str = s.Trim();
            if (str.Length == 0)
            {
                return null;
            }
            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }
            // The separator is always a comma, whatever the culture, while each number is parsed
            // with the given culture. Under en-US, "3.5, 7" gives the point (3.5, 7).
            string[] strArray = str.Split(new char[] { ',' });
            double[] o = new double[strArray.Length];
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(double));

            for (int i = 0; i < o.Length; i++)
            {
                // Every part is parsed before the count is checked, so an unparsable part throws
                // from the double converter first.
                o[i] = (double)converter.ConvertFromString(context, culture, strArray[i]);
            }
            // Exactly two numbers are required; "1,2,3" or "5" throw ArgumentException.
            if (o.Length != 2)
            {
                throw new ArgumentException("TextParseFailedFormat");
            }
            return new esgPoint(o[0], o[1]);
        }

        /// <summary>
        /// destinationType must not be null. An esgPoint value becomes a comma-joined X and Y
        /// string, or an InstanceDescriptor when a matching public constructor is found. Every
        /// other case goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            if (value is esgPoint)
            {
                esgPoint point;
                if (destinationType == typeof(string))
                {
                    point = (esgPoint)value;
                    // A null culture falls back to the current culture, as in ConvertFrom.
                    if (culture == null)
                    {
                        culture = CultureInfo.CurrentCulture;
                    }
                    string separator = ",";
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(int));
                    string[] strArray = new string[2];
                    strArray[0] = converter.ConvertToString(context, culture, point.X);
                    strArray[1] = converter.ConvertToString(context, culture, point.Y);
                    return string.Join(separator, strArray);
                }
                if (destinationType == typeof(InstanceDescriptor))
                {
                    point = (esgPoint)value;
                    Type type = typeof(esgPoint);
                    ConstructorInfo member = type.GetConstructor(new Type[] { typeof(double), typeof(double) });
                    // If the constructor lookup finds nothing, control falls through to the base
                    // ConvertTo.
                    if (member != null)
                    {
                        return new InstanceDescriptor(member, new object[] { point.X, point.Y });
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Called by the property grid after X or Y is edited. Both entries must be present and
        /// boxed as double; otherwise ArgumentException is thrown.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            if (propertyValues == null)
            {
                throw new ArgumentNullException("propertyValues");
            }
            object x = propertyValues["X"];
            object y = propertyValues["Y"];
            if ((((x == null) || (y == null)) || !(x is double)) || !(y is double))
            {
                throw new ArgumentException("PropertyValueInvalidEntry");
            }
            return new esgPoint((double)x, (double)y);
        }

        /// <summary>
        /// Returning true tells the designer to rebuild the point through CreateInstance when a
        /// sub-property changes, rather than setting the value on the existing point.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exposes esgPoint's properties, filtered by the given attributes and sorted so that X is
        /// listed before Y.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection p = System.ComponentModel.TypeDescriptor.GetProperties(typeof(esgPoint), attributes);
            String[] s1 = new String[2] { "X", "Y" };

            p = p.Sort(s1);
            return p;
        }

        /// <summary>
        /// Returning true makes the point expandable in the property grid.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}

namespace GalmeRix
{
    /// <summary>
    /// Colour helpers. The static BlendColors works on its own and reads none of the instance
    /// fields.
    /// </summary>
    public class ColorSpectrum
    {
        public float ValueMax = 256;
        public float ValueMin = 1;
        public bool WrapSpectrum = true;

        public Color ValueColor(int Value)
        {

            return Color.Black;
        }

        /// <summary>
        /// Returns Steps colours from ColorStart to ColorEnd: the two ends are copied unchanged,
        /// with linear red, green and blue steps in between.
        /// </summary>
        public static Color[] BlendColors(Color ColorStart, Color ColorEnd, int Steps)
        {
            // Fewer than two steps, including zero or negative, still return both ends.
            if (Steps < 2)
            {
                Steps = 2;
            }
            Color[] Results = new Color[Steps];
            int R1 = ColorStart.R;
            int G1 = ColorStart.G;
            int B1 = ColorStart.B;
            // Each step is the difference divided by Steps minus one, so black to white in 5
            // steps gives 0, 63, 127, 191 and 255.
            float SpaceR = (float)(ColorEnd.R - R1) / (Steps - 1);
            float SpaceG = (float)(ColorEnd.G - G1) / (Steps - 1);
            float SpaceB = (float)(ColorEnd.B - B1) / (Steps - 1);
            Results[0] = ColorStart;
            Results[Steps - 1] = ColorEnd;
            for (int i = 1; i < Steps - 1; i++)
            {
                // Inner colours are built with full alpha, and each channel is truncated toward
                // zero. Only the two ends keep their own alpha.
                Results[i] = Color.FromArgb((int)(R1 + SpaceR * i), (int)(G1 + SpaceG * i), (int)(B1 + SpaceB * i));

            }
            return Results;
        }


   
    }
 
}

namespace GalmeRix
{
    /// <summary>
    /// Angle, distance and offset helpers in degrees and radians. Angles run from the positive X
    /// axis toward positive Y, which on a Y-down screen is clockwise.
    /// </summary>
    public static class esgMath
    {

        /// <summary>
        /// Degrees to Radians
        /// </summary>
        /// <param name="Degrees">Decimal degree value</param>
        /// <returns>Radians equivalent</returns>
        public static float Radians(float Degrees)
        {
            return (float)((Degrees * System.Math.PI) / 180.0);
        }

        /// <summary>
        /// 57.29578 is the number of degrees per radian (180 divided by pi), rounded for float.
        /// </summary>
        public static float Degrees(float Radians)
        {
            return 57.29578F * Radians;
        }

        public static double Radians(double Degrees)
        {
            return (Degrees * System.Math.PI) / 180.0;
        }

        public static double Degrees(double Radians)
        {
            return (57.29577951308232 * Radians);
        }

        /// <summary>
        /// Moves Distance along the given direction, using cosine for X and sine for Y. Because Y
        /// points down, pi/2 points down the screen: origin (0,0), distance 10 and pi/2 give about
        /// (0,10).
        /// </summary>
        public static esgPoint OffsetDistanceRadians(esgPoint Origin, double Distance, double Radians)
        {
            return new esgPoint(Origin.X + (Distance * System.Math.Cos(Radians)), Origin.Y + (Distance * System.Math.Sin(Radians)));
        }

        /// <summary>
        /// Gets a point that is an offset from a source point useful for creating line segments
        /// Directional Values are measured counter clockwise from the X Axis, assuming a positive
        /// down screen metric
        /// </summary>
        /// <param name="Origin">Source point</param>
        /// <param name="Distance">Distance in units to move from the source</param>
        /// <param name="Degrees">Direction to move in in Degrees</param>
        /// <returns>{Point} New offsetted point</returns>
        public static esgPoint OffsetDistanceDegrees(esgPoint Origin, double Distance, double Degrees)
        {

            // Degrees are converted with the double overload of Radians before the offset is
            // applied.
            return OffsetDistanceRadians(Origin, Distance, Radians(Degrees));
        }


        /// <summary>
        /// Gets the distance from one point to another
        /// </summary>
        /// <param name="Point1"></param>
        /// <param name="Point2"></param>
        /// <returns></returns>
        private static double Magnitude(esgPoint Point1, esgPoint Point2)
        {
            // Gives the same result as Distance, computed through an explicit difference vector.
            esgPoint theVector;
            theVector = new esgPoint();
            theVector.X = Point2.X - Point1.X;
            theVector.Y = Point2.Y - Point1.Y;
            return System.Math.Sqrt(theVector.X * theVector.X + theVector.Y * theVector.Y);
        }

        /// <summary>
        /// Finds the distance of the point to the Line Segment.  The Intersection point is set to the
        /// point along the line that is the shortest distance to ThePoint.  Returns 1 if the point lies along the line
        /// segment, 0 if it does not
        /// </summary>
        /// <param name="ThePoint">The Point to find the distance of</param>
        /// <param name="LineStart">The Start of the Line Segment</param>
        /// <param name="LineEnd">The end of the line segment</param>
        /// <param name="Distance">The shortest distance from point to the line</param>
        /// <param name="Intersection">The resulting Intersection point.</param>
        /// <returns>intTrue {Integer} 1 if intersect, 0 if not</returns>
        public static double DistancePointLine(esgPoint ThePoint, esgPoint LineStart, esgPoint LineEnd, ref double Distance, ref esgPoint Intersection)
        {
            double u;
            double LineLength = Magnitude(LineEnd, LineStart);

            // u is where the perpendicular foot falls along the segment, as a fraction of the
            // segment's length from LineStart. For the segment (0,0)-(10,0) and the point (4,3), u
            // = 40/100 = 0.4.
            u = ((ThePoint.X - LineStart.X) * (LineEnd.X - LineStart.X) + (ThePoint.Y - LineStart.Y) * (LineEnd.Y -
                LineStart.Y))
                / (LineLength * LineLength);
            // A foot before the start or past the end returns 0 and leaves Distance and
            // Intersection unchanged. Both ends of the segment count as on it.
            if (u < 0.0F || u > 1.0F)
                return 0;

            // For the example above, the foot is (4,0) and Distance becomes 3.
            Intersection.X = (LineStart.X + u * (LineEnd.X - LineStart.X));
            Intersection.Y = (LineStart.Y + u * (LineEnd.Y - LineStart.Y));

            Distance = Magnitude(ThePoint, Intersection);
            return 1;



        }


        public static void ValidatePoint(ref esgPoint ThePoint)
        {

            // Each coordinate is checked on its own, so (NaN, 5) becomes (0, 5). Infinities are
            // left as they are.
            if (double.IsNaN(ThePoint.X))
            {
                ThePoint.X = 0;
            }
            if (double.IsNaN(ThePoint.Y))
            {
                ThePoint.Y = 0;
            }
        }

        public static double Distance(esgPoint Point1, esgPoint Point2)
        {
            // Euclidean distance; the order of the two arguments does not matter.
            return System.Math.Sqrt(System.Math.Pow(Point2.X - Point1.X, 2.0) + System.Math.Pow(Point2.Y - Point1.Y, 2.0));
        }

        /// <summary>
        /// Returns the Angle corrected for a Y positive Down Screen Axis.  Call this 
        /// Function to display angles to users to make them consistant with their normal expectation
        /// of angles being measured from a 'button' axis of 0 degrees, instead of the modified screen
        /// axis.
        /// </summary>
        /// <param name="Angle">The angle in degrees</param>
        /// <returns>The corrected angle in degrees</returns>        
        public static double ScreenAngle(double Angle)
        {
            // Mirrors the angle without wrapping it, so 0 gives 360 and 400 gives -40.
            return (360 - Angle);
        }

        /// <summary>
        /// Returns the Angle of a line corrected for a Y positive Down Screen Axis.  Call this 
        /// Function to display angles to users to make them consistant with their normal expectation
        /// of angles being measured from a 'button' axis of 0 degrees, instead of the modified screen
        /// axis.
        /// </summary>
        /// <param name="Line">The line</param>
        /// <returns>The corrected angle in degrees</returns>
        public static double ScreenAngle(esgLine Line)
        {
            return ScreenAngle(Line.Start, Line.End);
        }

        /// <summary>
        /// Returns the Angle of a point corrected for a Y positive Down Screen Axis.  Call this 
        /// Function to display angles to users to make them consistant with their normal expectation
        /// of angles being measured from a 'button' axis of 0 degrees, instead of the modified screen
        /// axis.
        /// </summary>
        /// <param name="Start">The Start Point</param>
        /// <param name="End">The End Point</param>
        /// <returns>The corrected angle in degrees</returns>
        public static double ScreenAngle(esgPoint Start, esgPoint End)
        {
            // Takes absolute X and Y differences to get a base angle from 0 to 90, then places it
            // by quadrant with positive Y counted as downward. From the origin, an End at (1,1)
            // gives 315 and (1,-1) gives 45. Ties on an axis go to the first matching branch, so a
            // rightward or zero-length line gives 360, not 0.
            double dblX = System.Math.Abs(Start.X - End.X);
            double dblY = System.Math.Abs(Start.Y - End.Y);
            double dblAngle = (57.29577951308232 * System.Math.Atan2(dblY, dblX));
            if (End.X >= Start.X && End.Y >= Start.Y)
            {
                //Points are positioned in the positive x positive y plain, which is 0-90 degrees
                dblAngle = 360 - (dblAngle);
            }
            else
                if (End.X <= Start.X && End.Y >= Start.Y)
                {
                    //Points are positioned in the negative x positive y plain, which is 90-180 degrees
                    dblAngle = 180 + (dblAngle);
                }
                else
                    if (End.X <= Start.X && End.Y <= Start.Y)
                    {
                        //Points are positioned in the negative x negative y plain, which is 180-270 degrees
                        dblAngle = 180 - (dblAngle);
                    }
                    else
                        if (End.X >= Start.X && End.Y <= Start.Y)
                        {
                            //Points are positioned in the positive x negative y plain, which is 270-360 degrees
                        }
            return dblAngle;
        }

        /// <summary>
        /// The same 0 to 90 base angle as ScreenAngle, placed so that angles grow from positive X
        /// toward positive Y; results run from 0 up to but not including 360. From the origin,
        /// (1,1) gives 45, (-1,1) 135, (-1,-1) 225 and (1,-1) 315. A rightward or zero-length line
        /// gives 0.
        /// </summary>
        public static float Angle(esgPoint Start, esgPoint End)
        {
            double dblX = System.Math.Abs(Start.X - End.X);
            double dblY = System.Math.Abs(Start.Y - End.Y);
            double dblAngle = (57.29577951308232 * System.Math.Atan2(dblY, dblX));
            if (End.X >= Start.X && End.Y >= Start.Y)
            {
                //Points are positioned in the positive x positive y plain, which is 0-90 degrees
            }
            else
                if (End.X <= Start.X && End.Y >= Start.Y)
                {
                    //Points are positioned in the negative x positive y plain, which is 90-180 degrees
                    dblAngle = 180 - (dblAngle);
                }
                else
                    if (End.X <= Start.X && End.Y <= Start.Y)
                    {
                        //Points are positioned in the negative x negative y plain, which is 180-270 degrees
                        dblAngle = 180 + (dblAngle);
                    }
                    else
                        if (End.X >= Start.X && End.Y <= Start.Y)
                        {
                            //Points are positioned in the positive x negative y plain, which is 270-360 degrees
                            dblAngle = 360 - (dblAngle);
                        }
            return (float)dblAngle;

        }

        /// <summary>
        /// Gets the angle that forms an arc between two radials
        /// </summary>
        public static double BisectingAngle(esgPoint ptCenter, esgPoint pt1, esgPoint pt2)
        {
            // Returns the plain midpoint of the two radial angles, without wrapping at 0. Angles
            // of 10 and 350 give 180, and 30 and 90 give 60. The order of the two points does not
            // matter.
            double dblAngle1 = Angle(ptCenter, pt1);
            double dblAngle2 = Angle(ptCenter, pt2);
            if (dblAngle2 > dblAngle1)
            {
                double dblDifference = dblAngle2 - dblAngle1;
                return (dblAngle1 + (dblDifference / 2));
            }
            else
            {
                double dblDifference = dblAngle1 - dblAngle2;
                return (dblAngle2 + (dblDifference / 2));
            }
        }

        /// <summary>
        /// Gets the angle that forms an arc between two radials
        /// </summary>
        public static double BisectingAngle(float Angle1, float Angle2)
        {
            // Same midpoint for angles already in degrees; 350 and 10 also give 180 here.
            if (Angle2 > Angle1)
            {
                double dblDifference = Angle2 - Angle1;
                return (Angle1 + (dblDifference / 2));
            }
            else
            {
                double dblDifference = Angle1 - Angle2;
                return (Angle2 + (dblDifference / 2));
            }
        }

        /// <summary>
        /// Wraps an angle into the range 0 up to but not including 360 by whole turns. For example,
        /// -30 gives 330, 725 gives 5 and 360 gives 0. NaN fails both loop tests and comes back
        /// unchanged.
        /// </summary>
        public static double FixAngle(double Angle)
        {
            while (Angle >= 360.0F)
            {
                Angle -= 360.0F;
            }
            while (Angle < 0.0F)
            {
                Angle += 360.0F;
            }
            return Angle;
        }

        /// <summary>
        /// Degrees swept going from Angle1 to Angle2 in the given direction, always positive.
        /// Counterclockwise from 300 to 30 gives 30 + 60 = 90, and clockwise from 30 to 300 gives
        /// 60 + 30 = 90. Equal angles give 360 in either direction.
        /// </summary>
        public static float Sweep(float Angle1, float Angle2, ArcDirections Direction)
        {
            if (Direction == ArcDirections.CounterClockwise)
            {
                if (Angle2 > Angle1)
                {
                    return Angle2 - Angle1;
                }
                else
                {
                    return Angle2 + (360F - Angle1);
                }
            }
            else
            {
                if (Angle2 < Angle1)
                {
                    return Angle1 - Angle2;
                }
                else
                {
                    return (360F - Angle2) + Angle1;
                }
            }
        }

        /// <summary>
        /// Horizontal alignment follows the last letter of the member name and vertical alignment
        /// the first. BR, TR and CR map to Far and BC, TC and CC to Center horizontally; B members
        /// map to Far and C members to Center vertically. Anything unmatched gets Near on that
        /// axis, so TL gets Near on both.
        /// </summary>
        public static void SetStringFormatAlignment(StringFormat format, TextAlignmentEnum Alignment)
        {
            switch (Alignment)
            {
                case TextAlignmentEnum.BR:
                case TextAlignmentEnum.TR:
                case TextAlignmentEnum.CR:
                    format.Alignment = StringAlignment.Far;
                    break;
                case TextAlignmentEnum.BC:
                case TextAlignmentEnum.TC:
                case TextAlignmentEnum.CC:
                    format.Alignment = StringAlignment.Center;
                    break;
                default:
                    format.Alignment = StringAlignment.Near;
                    break;
            }
            if (Alignment == TextAlignmentEnum.BC || Alignment == TextAlignmentEnum.BR || Alignment == TextAlignmentEnum.BL)
            {
                format.LineAlignment = StringAlignment.Far;
            }
            else if (Alignment == TextAlignmentEnum.CC || Alignment == TextAlignmentEnum.CR || Alignment == TextAlignmentEnum.CL)
            {
                format.LineAlignment = StringAlignment.Center;
            }
            else
            {
                format.LineAlignment = StringAlignment.Near;
            }
        }

        /// <summary>
        /// Creates a new en-US culture on every read and forces "." as the decimal separator for
        /// numbers and currency, because a culture built from a name can carry the current user's
        /// overrides. Each caller gets its own writable instance, so changes to one never affect
        /// another.
        /// </summary>
        public static NumberFormatInfo NeutralNumberFormat
        {
            get
            {
                CultureInfo info = new CultureInfo("en-US");
                info.NumberFormat.NumberDecimalSeparator = ".";
                info.NumberFormat.CurrencyDecimalSeparator = ".";
                return info.NumberFormat;
            }
        }

        /// <summary>
        /// Largest of the values, or 0 for an empty list. The first value seeds the result, so an
        /// all-negative list returns its own maximum rather than 0.
        /// </summary>
        public static float MaxValue(params float[] Values)
        {
            bool blnFirst = true;
            float sngMax = 0;
            float sngvalue;
            foreach (float value in Values)
            {
                sngvalue = value;
                if (blnFirst)
                {

                    sngMax = sngvalue;
                    blnFirst = false;
                }
                else if (sngvalue > sngMax)
                {
                    sngMax = sngvalue;
                }
            }
            return sngMax;
        }

        /// <summary>
        /// Follows the same rules as the float version.
        /// </summary>
        public static double MaxValue(params double[] Values)
        {
            bool blnFirst = true;
            double sngMax = 0;
            double sngvalue;
            foreach (double value in Values)
            {
                sngvalue = value;
                if (blnFirst)
                {

                    sngMax = sngvalue;
                    blnFirst = false;
                }
                else if (sngvalue > sngMax)
                {
                    sngMax = sngvalue;
                }
            }
            return sngMax;
        }

        /// <summary>
        /// Smallest of the values, seeded from the first, or 0 for an empty list.
        /// </summary>
        public static float MinValue(params float[] Values)
        {
            bool blnFirst = true;
            float sngMin = 0;
            float sngvalue;
            foreach (float value in Values)
            {
                sngvalue = value;
                if (blnFirst)
                {

                    sngMin = sngvalue;
                    blnFirst = false;
                }
                else if (sngvalue < sngMin)
                {
                    sngMin = sngvalue;
                }
            }
            return sngMin;
        }

        /// <summary>
        /// Turns a flag into a sign multiplier: true gives 1 and false gives -1.
        /// </summary>
        public static int BoolFactor(bool value)
        {
            if (value == true)
                return 1;
            else
                return -1;
        }

    }

    public static class esgTrig
    {
        //Get A Given a measure of two sides of a right triangle
        public static double A(double a, double b)
        {
            // Angle in degrees whose sine is a divided by b, so A(1, 2) gives 30. A ratio outside
            // -1 to 1 makes Math.Asin return NaN.
            return esgMath.Degrees(Math.Asin(a / b));
        }
    }

}

namespace GalmeRix.Tools
{
    #region Draw Ellipse
    /// <summary>
    /// Two-click ellipse tool. The first release fixes Start; the mouse then drags End with a live
    /// readout, and the second release finishes the shape.
    /// </summary>
    class esgToolDrawEllipse : esgTool
    {
        /// <summary>
        /// Set only by a left-button press and cleared on release, so releases with no matching
        /// left press, such as right clicks, are ignored.
        /// </summary>
        bool _blnMouseDown;
        /// <summary>
        /// Points placed so far: 0 before the first click, 1 while End follows the mouse, and 2
        /// once finished.
        /// </summary>
        int intPoints;
        esgEllipse theEllipse;

        public override Cursor ToolCursor()
        {
            return new System.Windows.Forms.Cursor(this.GetType(), "curDrawEllipse.cur");
        }

        public override void Init(RenderBox drawArea)
        {
            base.Init(drawArea);
            intPoints = 0;
            _blnMouseDown = false;
            theEllipse = new esgEllipse();
            // The new ellipse takes the RenderBox's default graphic properties. It is then added
            // to Redlines straight away so it is painted while still being drawn.
            theEllipse.Copy(drawArea.DefaultGraphicProperties);
            theEllipse.InEdit = true;
            drawArea.Redlines.Add(theEllipse);
            drawArea.RaisePrompt("Select the start point of the ellipsis.");
        }

        /// <summary>
        /// While _blnComplete is false, stopping removes the half-drawn ellipse from Redlines and
        /// refreshes the drawing. A finished ellipse stays.
        /// </summary>
        public override void Stop(RenderBox drawArea)
        {
            if (!this._blnComplete)
            {
                drawArea.Redlines.Remove(theEllipse);
                theEllipse = null;
                drawArea.RefreshDrawing();
            }

        }

        public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _blnMouseDown = true;

        }

        /// <summary>
        /// The mouse drags End only between the first and second click; before the first click or
        /// after finishing, moves change nothing.
        /// </summary>
        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {

            if (intPoints == 1)
            {
                theEllipse.End = e.Snap;
                drawArea.ToolTipText(theEllipse.Readout(drawArea));
                drawArea.RefreshDrawing();

            }
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            if (_blnMouseDown == false)
                return;
            this._blnMouseDown = false;
            intPoints++;
            // On the first release, Start and End are both set to the snapped point, so the
            // preview begins with zero size at the click. A third release after finishing counts
            // to 3, which no case handles.
            switch (intPoints)
            {
                case 1:
                    theEllipse.Start = e.Snap;
                    theEllipse.End = e.Snap;
                    drawArea.RaisePrompt("Select the end point of the ellipsis.");
                    drawArea.RefreshDrawing();
                    break;
                case 2:

                    // Finialize runs first. The ellipse is then left selected and out of edit
                    // mode, and a change named "Add Ellipse" is raised.
                    this.Finialize(drawArea);
                    theEllipse.Selected = true;
                    theEllipse.InEdit = false;
                    drawArea.RaiseRedlineChanged("Add Ellipse");
                    break;
            }

        }

        /// <summary>
        /// Returns the placed start point while one point is down, and NullPoint before the first
        /// click and after finishing.
        /// </summary>
        public override esgPoint LastPoint()
        {
            if (intPoints == 1)
            {
                return theEllipse.Start;
            }
            else
            {
                return esgPoint.NullPoint();
            }
        }
    }
    #endregion

    #region Draw Text
    /// <summary>
    /// Two-click text box tool with the same click flow as the ellipse tool. It ends by opening the
    /// text editor instead of raising a change.
    /// </summary>
    class esgToolDrawText : esgTool
    {
        bool _blnMouseDown;
        int intPoints;
        esgTextBox theTextBox;

        public override Cursor ToolCursor()
        {
            return new System.Windows.Forms.Cursor(this.GetType(), "curDrawText.cur");
        }

        public override void Init(RenderBox drawArea)
        {
            base.Init(drawArea);
            intPoints = 0;
            _blnMouseDown = false;
            theTextBox = new esgTextBox();
            // Unlike the shape tools, the text box does not copy the default graphic properties
            // and is out of edit mode from the start.
            theTextBox.InEdit = false;
            drawArea.Redlines.Add(theTextBox);
            drawArea.RaisePrompt("Select the start point of the text box.");
        }

        public override void Stop(RenderBox drawArea)
        {
            if (!this._blnComplete)
            {
                drawArea.Redlines.Remove(theTextBox);
                theTextBox = null;
                drawArea.RefreshDrawing();
            }

        }

        public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _blnMouseDown = true;

        }

        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {

            if (intPoints == 1)
            {
                theTextBox.End = e.Snap;
                drawArea.ToolTipText(theTextBox.Readout(drawArea));
                drawArea.RefreshDrawing();
            }
        }

        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            if (_blnMouseDown == false)
                return;
            this._blnMouseDown = false;
            intPoints++;
            switch (intPoints)
            {
                case 1:
                    theTextBox.Start = e.Snap;
                    theTextBox.End = e.Snap;
                    drawArea.RaisePrompt("Select the end point of the text box.");
                    drawArea.RefreshDrawing();
                    break;
                case 2:

                    this.Finialize(drawArea);
                    // A pen of Color.Empty is assigned after Finialize. The box is then normalised
                    // and handed to EditRedlineText to receive its text.
                    theTextBox.LineStyle = new Pen(Color.Empty);
                    theTextBox.Selected = true;
                    theTextBox.InEdit = false;
                    theTextBox.Normalize();
                    drawArea.EditRedlineText(theTextBox);
                    break;
            }

        }

        public override esgPoint LastPoint()
        {
            if (intPoints == 1)
            {
                return theTextBox.Start;
            }
            else
            {
                return esgPoint.NullPoint();
            }
        }
    }
    #endregion

}

namespace GalmeRix
{

    #region esgSymbol
    /// <summary>
    /// Draws one font character at Start, sized by the line length and turned by the line angle.
    /// The line geometry serves only as anchor, size and rotation.
    /// </summary>
    public class esgSymbol : esgLine
    {
        /// <summary>
        /// Symbol is drawn as a single character of the font named here. Both are saved and loaded
        /// with the shape.
        /// </summary>
        public string FontName = "Wingdings";
        public char Symbol = 'Õ';

       
        /// <summary>
        /// Every constructor turns off CanRayTrace, whatever the base constructor set.
        /// </summary>
        public esgSymbol()
        {
            this.CanRayTrace = false;
        }

        public esgSymbol(Color Color, float Weight, double StartX, double StartY, double EndX, double EndY)
            : base(Color, Weight, StartX, StartY, EndX, EndY)
        {
            this.CanRayTrace = false;
        }

        public esgSymbol(double StartX, double StartY, double EndX, double EndY)
            : base(StartX, StartY, EndX, EndY)
        {
            this.CanRayTrace = false;
        }

        public esgSymbol(esgPoint Start, esgPoint End)
            : base(Start, End)
        {
            this.CanRayTrace = false;
        }

        public esgSymbol(Color Color, float Weight, esgPoint Start, esgPoint End)
            : base(Color, Weight, Start, End)
        {
            this.CanRayTrace = false;
        }

        /// <summary>
        /// The clone is filled through Copy(esgSymbol), which is chosen at compile time because the
        /// argument is an esgSymbol. The character and font therefore come along with the base line
        /// data.
        /// </summary>
        public override esgGraphic Clone()
        {
            esgSymbol clone = new esgSymbol();
            clone.Copy(this);
            return clone;
        }
             
        public void Copy(esgSymbol Source) {
    		base.Copy(Source);
    		this.Symbol = Source.Symbol;
    		this.FontName = Source.FontName;
    	}

        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            // A zero-length symbol draws nothing, not even its selection box.
            if(Length == 0) {
                return;
			}

            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                PointF pt = TheRenderBox.TransWorldToView(Start);
                // The current transform is saved and restored after drawing, so the translation
                // and rotation affect only this character.
                System.Drawing.Drawing2D.Matrix dcSave = dc.Transform;
				
				
                dc.TranslateTransform(pt.X, pt.Y);

                // Moving the origin to Start lets the character be drawn centred on 0,0. It is
                // then rotated by minus the line's Angle.
                dc.RotateTransform(-this.Angle);
                float Size = (float)(this.Length * 0.7F);
                // The pixel height is the view-per-world scale times 3 times Size, which is 0.7 of
                // Length. With Length 10, a control 800 pixels wide and extents 400 units wide,
                // the height is 2 × 3 × 7 = 42 pixels.
                using(Font font = new Font(this.FontName, (float)(TheRenderBox.Width / TheRenderBox.Extents.Width) * (3 * Size), GraphicsUnit.Pixel))
                using(SolidBrush brush = new SolidBrush(this._Pen.Color)) {
                    dc.DrawString(this.Symbol.ToString(), font, brush, 0f, 0f, format);
                }
                dc.ResetTransform();
                dc.Transform = dcSave;
                dcSave.Dispose();
			}

            // When selected, the symbol shows a dashed gray square around Start whose side is
            // twice the length.
            if (this.Selected)
            {
                using (Pen pn = new Pen(Color.Gray))
                {
                    pn.DashStyle = DashStyle.Dash;
                    RectangleF r = TheRenderBox.TransWorldToView(this.MBR());
                    dc.DrawRectangle(pn, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        public override string GeometryTypeName
        {
            get { return "Symbol"; }
        }

        /// <summary>
        /// A symbol gives no line segments; null is returned, not an empty array.
        /// </summary>
        public override esgLine[] Lines()
        {
            return null;
        }


        /// <summary>
        /// World-space square of side twice Length, centred on Start. Length 5 at (100,100) gives
        /// corner (95,95) and size 10.
        /// </summary>
        private RectangleF MBR()
        {
            PointF pt = (PointF)this.Start;
            float Size = (float)(this.Length * 2);
            return new RectangleF(pt.X - Size / 2, pt.Y - Size / 2, Size, Size);
        }

        /// <summary>
        /// Hit testing uses the whole square in view coordinates, so a click anywhere inside it
        /// selects the symbol.
        /// </summary>
        protected override void CreateObjects(RenderBox TheRenderBox)
        {

            //Area Path
            this.AreaPath = new GraphicsPath();
            this.AreaPath.AddRectangle(TheRenderBox.TransWorldToView(MBR()));
            this.AreaRegion = new Region(this.AreaPath);

        }

        /// <summary>
        /// The character is stored as a one-character string, with the font name and colour saved
        /// alongside it.
        /// </summary>
        public override void XMLNodeSave(XmlElement Node)
        {
            base.XMLNodeSave(Node);
            sytarexXML.AddAttribute(Node, "Symbol", this.Symbol.ToString());
            sytarexXML.AddAttribute(Node, "FontName", this.FontName);
            sytarexXML.AddAttribute(Node, "Color", this.Color);
        }

        public override void XMLNodeLoad(XmlElement Node)
        {

            // A new black pen is in place before the base attributes and the Color are applied.
            this.LineStyle = new Pen(Color.Black);
            base.XMLNodeLoad(Node);
            // Only the first character of the stored string is used, with "A" when the attribute
            // is missing.
            this.Symbol = sytarexXML.GetAttribute(Node, "Symbol", "A")[0];
            this.FontName = sytarexXML.GetAttribute(Node, "FontName");
            this.Color = sytarexXML.GetAttributeColor(Node, "Color");
        }
    }
    #endregion

}

namespace GalmeRix.Tools
{

    #region Draw Rectangle
    /// <summary>
    /// Two-click rectangle tool with the same states as the ellipse tool. It copies the default
    /// properties, previews in Redlines, is removed if stopped early, and raises "Add Rectangle" on
    /// finish.
    /// </summary>
    class esgToolDrawRectangle : esgTool
    {
        bool _blnMouseDown;
        int intPoints;
        esgRectangle theRectangle;

        public override Cursor ToolCursor()
        {
            return new System.Windows.Forms.Cursor(this.GetType(), "curDrawRectangle.cur");
        }

        public override void Init(RenderBox drawArea)
        {
            base.Init(drawArea);
            intPoints = 0;
            _blnMouseDown = false;
            theRectangle = new esgRectangle();
            theRectangle.Copy(drawArea.DefaultGraphicProperties);
            theRectangle.InEdit = true;
            drawArea.Redlines.Add(theRectangle);
            drawArea.RaisePrompt("Select the start point of the rectangle.");
        }

        public override void Stop(RenderBox drawArea)
        {
            if (!this._blnComplete)
            {
                drawArea.Redlines.Remove(theRectangle);
                theRectangle = null;
                drawArea.RefreshDrawing();
            }

        }

        public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _blnMouseDown = true;

        }

        public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e)
        {

            if (intPoints == 1)
            {
                theRectangle.End = e.Snap;
                drawArea.ToolTipText(theRectangle.Readout(drawArea));
                drawArea.RefreshDrawing();
            }
        }

        /// <summary>
        /// The first release sets both corners to the snapped point; the second finalises the
        /// rectangle and leaves it selected.
        /// </summary>
        public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e)
        {
            if (_blnMouseDown == false)
                return;
            this._blnMouseDown = false;
            intPoints++;
            switch (intPoints)
            {
                case 1:
                    theRectangle.Start = e.Snap;
                    theRectangle.End = e.Snap;
                    drawArea.RaisePrompt("Select the end point of the rectangle.");
                    drawArea.RefreshDrawing();
                    break;
                case 2:

                    this.Finialize(drawArea);
                    theRectangle.Selected = true;
                    theRectangle.InEdit = false;
                    drawArea.RaiseRedlineChanged("Add Rectangle");
                    break;
            }

        }

        /// <summary>
        /// Returns Start while one corner is placed, and NullPoint otherwise.
        /// </summary>
        public override esgPoint LastPoint()
        {
            if (intPoints == 1)
            {
                return theRectangle.Start;
            }
            else
            {
                return esgPoint.NullPoint();
            }
        }
    }
    #endregion

}
