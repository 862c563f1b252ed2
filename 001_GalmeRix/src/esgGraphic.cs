/*
 * Base class for drawable graphics: it holds the pen, fill and flag state and supplies virtual
 * defaults that return null, zero or nothing until a subclass overrides them. Hit tests go through
 * CreateObjects, which should build AreaPath and AreaRegion in view coordinates. PointInObject and
 * IntersectsWith call it each time, test the region, and also test the bare outline where
 * GraphicsPath.Widen has no effect. Snapping keeps the nearest SnapPoints entry inside a shrinking
 * radius, handle tests use 6-pixel squares around GetHandle positions, and XMLNodeSave and
 * XMLNodeLoad keep the pen and fill as attributes.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using SYTAREX.Style;
using selnoMex;
using static SYTAREX.Style.StyleAlignment;
using GalmeRix.Geometry;


namespace GalmeRix
{
    public class esgGraphic
    {
        /// <summary>
        /// Multiplier on the snap tolerance that sets the initial search radius of the snap searches.
        /// </summary>
        protected const double SNAP_BUFFER = 2;
        protected const double SNAP_TOLERANCE = 35;

        public string _Name = "";
        protected System.Drawing.Brush _fillStyle;
        protected System.Drawing.Pen _Pen;
        protected internal bool _Reflective;
        public bool AbsorbRay;
        internal GraphicsPath AreaPath;
        /// <summary>
        /// In the outline test used when Widen has no effect, this pen's width sets how near the
        /// outline a point must lie to hit; at 7 that is about 3.5 pixels either side of the line.
        /// </summary>
        internal Pen AreaPen = new Pen(Color.Black, 7F);
        internal Region AreaRegion;
        public bool CanRayTrace;
        public bool FitIgnore;
        public bool InEdit;
        public bool Locked;
        public bool Selected;
        public string Tag = "";
        public float Velocity;
        
        public virtual void Dispose()
        {

        }

        public virtual string GeometryTypeName
        {
            get
            {
                return "Geometry";
            }
        }

        public virtual bool IsValid()
        {
            return true;
        }




        public virtual void Draw(RenderBox TheRenderBox, System.Drawing.Graphics dc)
        {
        }

        /// <summary>
        /// Handles are numbered from 1 to HandleCount; the first one inside rect ends the search,
        /// and a graphic with no handles never matches.
        /// </summary>
        public bool HandleInRectangle(System.Drawing.RectangleF rect)
        {
            for (int i = 1; i <= this.HandleCount; i++)
            {
                if (rect.Contains(this.GetHandle(i)))
                {
                    return true;
                }
            }
            return false;
        }


        public virtual esgPoint[] BoundingPoints()
        {
            return null;
        }
        public virtual esgGraphic Clone()
        {
            return null;
        }
        /// <summary>
        /// Copies the shared settings onto this graphic; Velocity, AbsorbRay, CanRayTrace and
        /// InEdit are left as they are.
        /// </summary>
        internal void Copy(esgGraphic Source)
        {
            this.Color = Source.Color;
            this._Name = Source._Name;
            this.Tag = Source.Tag;
            this.Selected = Source.Selected;
            this.Reflective = Source.Reflective;
            this.Locked = Source.Locked;
            this.FitIgnore = Source.FitIgnore;

            // Reading Source.LineStyle makes a black pen when the source has none, so this branch
            // runs for every source and the cloned pen replaces the one the Color assignment above
            // set up.
            if (Source.LineStyle != null)
            {
                this.LineStyle = (Pen)Source.LineStyle.Clone();
            }
            // A source without a fill leaves this graphic's own fill in place rather than clearing
            // it.
            if (Source.FillStyle != null)
            {
                this.FillStyle = (Brush)Source.FillStyle.Clone();
            }
        }

        /// <summary>
        /// objects that need to be processed for the beam tool should return a valid polyline, otherwise null
        /// </summary>
        /// <returns></returns>
        public virtual esgPolyline Polyline()
        {
            return null;
        }

        /// <summary>
        /// objects that need to be processed for the beam tool should return a collection of lines, otherwise
        /// return a null reference
        /// </summary>
        /// <returns></returns>
        public virtual esgLine[] Lines()
        {
            return null;
        }

        public virtual string Readout(IFormatReadout Formatter)
        {
            return "";
        }

        public virtual esgPoint[] SnapPoints()
        {
            return null;
        }

        /// <summary>
        /// The search radius starts at twice Tolerance and shrinks to each closer point found, so
        /// the nearest point within it wins, but only a distance strictly under Tolerance counts as
        /// a snap. With Tolerance 5 and points at distances 8 and 4, the radius goes 10, 8, 4 and
        /// the result is true; with only the point at 8, PointSnap still returns that point but the
        /// result is false.
        /// </summary>
        public virtual bool SnapPoint(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
            esgPoint pointSnap = esgPoint.NullPoint();
            esgPoint[] Points = this.SnapPoints();
            // With no snap points, PointSnap is the null point and no snap is reported.
            if (Points == null)
            {
                PointSnap = pointSnap;
                return false;
            }
            double dist;
            double tol = Tolerance * SNAP_BUFFER;

            if (Points != null)
            {
                foreach (esgPoint Point in Points)
                {
                    dist = PointRef.Distance(Point);
                    if (dist < tol)
                    {
                        pointSnap = Point;
                        tol = dist;
                    }
                }
            }
            PointSnap = pointSnap;
            return tol < Tolerance;
        }
        /// <summary>
        /// BoundingPoints must return at least one point here, because the esgRegion array
        /// constructor reads the first element; the base BoundingPoints returns null.
        /// </summary>
        public virtual esgRegion MBR()
        {
            return new esgRegion(this.BoundingPoints());
        }
        /// <summary>The centre of the region around the bounding points.</summary>
        public esgPoint BoundingPointCenter
        {
            get { return MBR().Center; }
        }

        public virtual void FlipH(esgPoint Center)
        { }

        public virtual void FlipV(esgPoint Center)
        { }

        public virtual esgPoint OrthoRefPoint(int Handle)
        {
            return esgPoint.NullPoint();
        }

        public virtual int HandleCount
        {
            get { return 0; }
        }

        /// <summary>
        /// The base has no handles, so with HandleCount 0 the handle loops in this class never ask
        /// for this origin point.
        /// </summary>
        public virtual esgPoint GetHandle(int handleNumber)
        {
            return new esgPoint(0, 0);
        }

        public virtual Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Overrides build AreaPath and AreaRegion here for each hit test; the base leaves both
        /// null, which PointInObject and IntersectsWith report as a miss.
        /// </summary>
        protected virtual void CreateObjects(RenderBox TheRenderBox)
        {
            this.AreaPath = null;
            this.AreaRegion = null;
        }

        /// <summary>
        /// False where GraphicsPath.Widen leaves the path as it was (libgdiplus under Mono).
        /// </summary>
        private static readonly bool WidenWorks = WidenChangesPath();

        /// <summary>
        /// A 10-unit line holds two points. A working Widen replaces it with the outline of a band
        /// around the line, which has more points, while a Widen that does nothing leaves the two.
        /// </summary>
        private static bool WidenChangesPath()
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(0, 0, 10, 0);
                path.Widen(Pens.Black);
                return path.PointCount > 2;
            }
        }

        /// <summary>
        /// The hit region is rebuilt on every call, and any failure in the visibility test is
        /// treated as a miss. Where Widen does nothing, the outline at AreaPen's width stands in
        /// for the widened band.
        /// </summary>
        public virtual bool PointInObject(esgPoint PointView, RenderBox TheRenderBox)
        {
            CreateObjects(TheRenderBox);
            if (AreaRegion == null)
            {
                return false;
            }
            try
            {
                // The second test uses the outline at AreaPen's width; if AreaPath is null there,
                // the exception lands in the catch and counts as a miss.
                return AreaRegion.IsVisible((System.Drawing.Point)PointView)
                    || (!WidenWorks && AreaPath.IsOutlineVisible((System.Drawing.Point)PointView, AreaPen));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each handle is hit inside a 6-by-6 view-space square centred on it, which
        /// RectangleF.Contains treats as half-open: a handle at view (100, 50) gives the square at
        /// (97, 47), hit for X from 97 up to but not including 103. Handles are tried from 1
        /// upward, so where squares overlap the lowest number wins; -1 means no handle.
        /// </summary>
        internal int PointOnHandle(esgPoint PointWorld, RenderBox TheRenderBox)
        {
            int checkHandle;
            RectangleF rect = new RectangleF(0, 0, 6, 6);
            esgPoint p;
            esgPoint PointView = (esgPoint)TheRenderBox.TransWorldToView(PointWorld);
            for (checkHandle = 1; checkHandle <= this.HandleCount; checkHandle++)
            {
                p = (esgPoint)TheRenderBox.TransWorldToView(this.GetHandle(checkHandle));
                rect.X = ((float)p.X) - 3;
                rect.Y = ((float)p.Y) - 3;
                if (rect.Contains(PointView))
                {
                    return checkHandle;
                }
            }
            return -1;
        }

        /// <summary>
        /// Applies the same 6-by-6 square test to the one given handle without searching the
        /// others.
        /// </summary>
        internal bool PointOnHandle(int PointNum, esgPoint PointWorld, RenderBox TheRenderBox)
        {
            RectangleF rect = new RectangleF(0, 0, 6, 6);
            esgPoint p;
            esgPoint PointView = (esgPoint)TheRenderBox.TransWorldToView(PointWorld);
            p = (esgPoint)TheRenderBox.TransWorldToView(this.GetHandle(PointNum));
            rect.X = ((float)p.X) - 3;
            rect.Y = ((float)p.Y) - 3;
            if (rect.Contains(PointView))
            {
                return true;
            }
            return false;
        }

        internal virtual bool IntersectsWith(System.Drawing.RectangleF rectangle, RenderBox TheRenderBox)
        {
            // The rectangle is turned through esgRectangle into a view rectangle, so it is
            // compared with AreaRegion in the same space the point hit tests use.
            esgRectangle Rectangle = new esgRectangle(rectangle);
            CreateObjects(TheRenderBox);
            if (AreaRegion == null)
            {
                return false;
            }
            System.Drawing.Rectangle View = Rectangle.ViewRectangle(TheRenderBox);
            return AreaRegion.IsVisible(View) || (!WidenWorks && OutlineCrosses(AreaPath, View));
        }

        /// <summary>
        /// True where a segment of the flattened path crosses the rectangle: the two overlap on
        /// both axes and the rectangle's corners lie on both sides of the segment.
        /// </summary>
        private static bool OutlineCrosses(GraphicsPath Path, System.Drawing.Rectangle View)
        {
            // Flattening works on a clone, so AreaPath keeps its curves for later tests.
            using (GraphicsPath Flat = (GraphicsPath)Path.Clone())
            {
                Flat.Flatten();
                PointF[] Points = Flat.PathPoints;
                byte[] Types = Flat.PathTypes;
                PointF[] Corners = { new PointF(View.Left, View.Top), new PointF(View.Right, View.Top), new PointF(View.Left, View.Bottom), new PointF(View.Right, View.Bottom) };
                // Types & 7 keeps the point-type bits; a segment whose bounding box misses the
                // rectangle on either axis is skipped before the side test.
                for (int i = 1; i < Points.Length; i++)
                {
                    PointF a = Points[i - 1];
                    PointF b = Points[i];
                    // A start point begins a new figure, so it ends no segment.
                    if ((Types[i] & 7) == 0 || Math.Max(a.X, b.X) < View.Left || Math.Min(a.X, b.X) > View.Right ||
                        Math.Max(a.Y, b.Y) < View.Top || Math.Min(a.Y, b.Y) > View.Bottom)
                    {
                        continue;
                    }
                    int Sides = 0;
                    foreach (PointF c in Corners)
                    {
                        // Each corner sets bit 1 when it lies on the negative side of the
                        // segment's line and bit 2 otherwise, a corner on the line counting as bit
                        // 2, so 3 means the line passes between the corners. For (0,0)-(10,10)
                        // against the rectangle from (4,4) to (6,6), corner (4,6) gives 20 and
                        // (6,4) gives -20, a crossing. Against (4,0) to (6,2) all four corners
                        // come out negative and the segment is passed over.
                        Sides |= ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X)) < 0 ? 1 : 2;
                    }
                    if (Sides == 3)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        public virtual void Move(double deltaX, double deltaY)
        {
        }

        public virtual void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
        {
        }

        /// <summary>
        /// Scales both axes by the one factor through the two-factor overload.
        /// </summary>
        public void Scale(esgPoint RefPoint, double Scale)
        {
            this.Scale(RefPoint, Scale, Scale);
        }

        public virtual void MoveHandleTo(esgPoint point, int handleNumber)
        {
        }

        /// <summary>
        /// This method forces the RenderBox to re-render this graphic or any references to it on its next draw operation.
        /// </summary>
        protected internal void Invalidate()
        {
            // Each object is disposed and then nulled, so a second call finds nothing to release.
            if (AreaPath != null)
            {
                AreaPath.Dispose();
                AreaPath = null;
            }

            if (AreaRegion != null)
            {
                AreaRegion.Dispose();
                AreaRegion = null;
            }
        }

        public virtual void XMLNodeSave(System.Xml.XmlElement Node)
        {
            // Setting InnerText replaces any children the element already had with one space of
            // text.
            Node.InnerText = " ";
            // Reading LineStyle first creates the default black pen when none exists, so the _Pen
            // reads below never meet null.
            sytarexXML.AddAttribute(Node, "PenColor", this.LineStyle.Color);
            sytarexXML.AddAttribute(Node, "PenWidth", this._Pen.Width);
            sytarexXML.AddAttribute(Node, "PenDashStyle", (int)this._Pen.DashStyle);
            sytarexXML.AddAttribute(Node, "PenStartCap", (int)this._Pen.StartCap);
            sytarexXML.AddAttribute(Node, "PenEndCap", (int)this._Pen.EndCap);
            sytarexXML.AddAttribute(Node, "Reflective", this.Reflective);
            // Only a solid fill's colour is stored: FillStyle must be a SolidBrush here, since any
            // other brush makes the cast null and the Color read throw.
            if (_fillStyle != null)
            {
                sytarexXML.AddAttribute(Node, "FillColor", (this.FillStyle as SolidBrush).Color);
            }
        }

        public virtual void XMLNodeLoad(System.Xml.XmlElement Node)
        {
            // Attribute names must match XMLNodeSave, and enum members stored as ints are cast
            // back; LineStyle again supplies a pen before _Pen is touched.
            this.LineStyle.Color = Node.GetAttributeColor("PenColor");
            this._Pen.Width = Node.GetAttributeFloat("PenWidth");
            this._Pen.DashStyle = (DashStyle)Node.GetAttributeInt("PenDashStyle");
            _Pen.StartCap = (LineCap)Node.GetAttributeInt("PenStartCap");
            this._Pen.EndCap = (LineCap)Node.GetAttributeInt("PenEndCap");
            this.Reflective = Node.GetAttributeBool("Reflective");
            // Without a FillColor attribute the current fill is kept, not cleared.
            if (Node.HasAttribute("FillColor"))  FillStyle = new SolidBrush(Node.GetAttributeColor("FillColor"));
        }


        #region Public Properties
        /// <summary>
        /// The getter goes through LineStyle and so may create the black default pen; the setter
        /// makes a pen of the given colour when none exists yet.
        /// </summary>
        [Browsable(false)]
        public Color Color
        {
	        get 
	        { 
                return this.LineStyle.Color; 
	        }
	        set 
	        {
                if (this._Pen == null)
                {
                    this._Pen = new Pen(value);
                }
                else
                {
                    this._Pen.Color = value;
                }
	        }
        }

        public virtual Brush FillStyle
        {
	        get 
	        {
                return _fillStyle;                
	        }
            set
            {
                _fillStyle = value;                
            }
        }

        [Browsable(false)]
        public virtual Pen LineStyle
        {
            get
            {
                // A pen is made on first read, so a null assigned through the setter becomes a
                // fresh black pen on the next read.
                if (_Pen == null) _Pen = new Pen(Color.Black);
                return _Pen;
            }
            set
            {
                _Pen = value;
            }
        }

        public virtual esgPoint Center
        {
            get
            {
                // The base has no centre: it returns the null point and ignores assignments.
                return esgPoint.NullPoint();
            }
            set
            {
                
            }
        }

        /// <summary>
        /// This and the other Line properties edit the pen object in place, so a pen handed to
        /// LineStyle changes along with them.
        /// </summary>
        public virtual Color LineColor
        {
	        get 
	        { 
                return this.LineStyle.Color; 
	        }
	        set 
	        {
                this.LineStyle.Color = value;                
	        }
        }

        public virtual float LineWidth
        {
	        get 
	        { 
                return this.LineStyle.Width;
	        }
	        set 
	        {
                this.LineStyle.Width = value;                
	        }
        }

        public virtual DashStyle LineDashStyle
        {
	        get 
	        { 
		        return this.LineStyle.DashStyle; 
	        }
	        set 
	        {
		        this.LineStyle.DashStyle = value;                
	        }
        }

        public virtual LineCap LineStartCap
        {
	        get 
	        {
		        return this.LineStyle.StartCap; 
	        }
	        set 
	        {
		        this.LineStyle.StartCap = value;                
	        }
        }

        public virtual LineCap LineEndCap
        {
	        get 
	        {
		        return this.LineStyle.EndCap; 
	        }
	        set 
	        {
		        this.LineStyle.EndCap = value;                
	        }
        }

        public virtual bool Reflective
        {
	        get 
	        { 
                return _Reflective; 
	        }
	        set 
	        { 
                _Reflective = value; 
	        }
        }
        #endregion 
    }

}
