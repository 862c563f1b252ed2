/*
 * Holds a polyline as an ordered list of vertices; segment i runs from Points[i] to Points[i + 1],
 * so there is one segment fewer than there are points. Geometry edits such as flipping, moving,
 * rotating and handle drags read each point, change it and write it back to the list. Segment,
 * Lines and Segments build esgLine objects from consecutive points on demand, and length,
 * clipping, breaking and snapping all walk those segments in order. The points are saved to XML as
 * one semicolon-separated attribute and rebuilt from it on load.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using selnoMex;

namespace GalmeRix
{
	public class esgPolyline : esgGraphic, 
		IPolyHelper, ISnapHelper, IDXF
	{
		/// <summary>
		/// A closed polyline repeats its first point as its last; ClosePolygon adds it and Closed
		/// checks for it.
		/// </summary>
		public List<esgPoint> Points = new List<esgPoint>();
		/// <summary>
		/// Used as the pen width when no LineStyle is set, and copied onto each segment built by
		/// SegmentGraphic.
		/// </summary>
		public float Weight = 1f;

		#region Constructors

		public esgPolyline() : base()
		{
			CanRayTrace = true;
		}

		public esgPolyline(esgPoint StartPoint) : base()
		{
			StartPoint.Validate();
			CanRayTrace = true;
			Points.Add(StartPoint);
		}

		public esgPolyline(esgLine StartLine)
		{
			Points.Add(StartLine.Start);
			Points.Add(StartLine.End);
			CanRayTrace = true;
		}

		public esgPolyline(Color Color, float Weight, esgPoint StartPoint)
		{
			this.Color = Color;
			this.Weight = Weight;
			StartPoint.Validate();
			Points.Add(StartPoint);
			this.CanRayTrace = true;
		}

		public esgPolyline(double X, double Y)
		{
			Points.Add(new esgPoint(X,Y));
			CanRayTrace = true;
		}

		public esgPolyline(Color Color, float Weight, double X, double Y)
		{
			this.Color = Color;
			this.Weight = Weight;
			esgPoint P = new esgPoint(X,Y);
			P.Validate();
			Points.Add(P);
			CanRayTrace = true;
		}

		public esgPolyline(Color Color, float Weight, esgPoint[] ThePoints)
		{
			this.Color = Color;
			this.Weight = Weight;
			VerifyPoints(ref ThePoints);
			Points.AddRange(ThePoints);
			CanRayTrace = true;
		}

		public esgPolyline(esgPoint[] ThePoints)
		{
			VerifyPoints(ref ThePoints);
			Points.AddRange(ThePoints);
			CanRayTrace = true;
		}

		#endregion

		#region esgGraphic Members

       public override esgPoint[] BoundingPoints()
		{
			return Points.ToArray();
		}

		public override esgPolyline Polyline()
		{
			return this;
		}

        public override esgLine[] Lines()
        {
            // NumSegments is Points.Count - 1, so one point gives an empty array and this needs at
            // least one point.
            esgLine[] Lines = new esgLine[NumSegments];
            for (int i = 0; i < NumSegments; i++)
            {
                Lines[i] = SegmentGraphic(i);
            }
            return Lines;
        }

		public override esgPoint[] SnapPoints()
		{
            return Points.ToArray();
		}

		public override string Readout(IFormatReadout Formatter)
		{
			return String.Format("{0}", Formatter.FormatDistance(Length));
		}

		public override void FlipH(esgPoint Center)
		{
			for (int i=0; i<Points.Count; i++)
			{
				esgPoint TempPoint = Points[i];
				// Mirrors across the vertical through Center, e.g. a center X of 10 takes an X of
				// 13 to 7.
				TempPoint.X = Center.X + (Center.X - TempPoint.X);
				Points[i] = TempPoint;
			}
			Invalidate();
		}

		public override void FlipV(esgPoint Center)
		{
			for (int i=0; i<Points.Count; i++)
			{
				esgPoint TempPoint = Points[i];
				TempPoint.Y = Center.Y + (Center.Y - TempPoint.Y);
				Points[i] = TempPoint;
			}
			Invalidate();
		}

		public virtual esgPolyline CloneGeometry()
		{
            esgPolyline NewPolyline = new esgPolyline(Color, Weight, Points.ToArray());
			NewPolyline.Reflective = this.Reflective;
			return NewPolyline;
		}

		public override esgGraphic Clone()
		{
			esgPolyline newPolyline = new esgPolyline();
			newPolyline.Copy(this);
			return newPolyline;
		}

		public void Copy(esgPolyline Source)
		{
			base.Copy(Source);
			Weight = Source.Weight;
			foreach (esgPoint TempPoint in Source.Points)
			{
				Points.Add(TempPoint);
			}
		}

		#endregion

		#region Properties

		public esgPoint Start
		{
			get
			{
				// Unlike FirstPoint, this does not index into an empty list; it returns new
				// esgPoint(true) instead. The setter still needs at least one point.
				if (Points.Count > 0) return Points[0];
				else return new esgPoint(true);
			}

			set
			{
				Points[0] = value;
			}
		}

		public virtual esgPoint FirstPoint
		{
			get
			{
				return Points[0];
			}
			set
			{
				Points[0] = value;
			}
		}

		public esgPoint LastPoint
		{
			get
			{
				return Points[Points.Count - 1];
			}
			set
			{
				Points[Points.Count - 1] = value;
			}
		}

		public bool Closed
		{
			get
			{
				// Compares the first and last points with ==, so it becomes true once ClosePolygon
				// has repeated the first point.
				return FirstPoint == LastPoint;
			}
		}

		public int NumSegments
		{
			get
			{
				return Points.Count - 1;
			}
		}

		public double Length
		{
			get
			{
				double l = 0;
				esgPoint d, p0, p1;
				for (int i=1; i<Points.Count; i++)
				{
					p0 = Points[i-1];
					p1 = Points[i];
					// Adds up straight distances between neighbours, e.g. (0,0),(3,4),(3,10) gives
					// 5 + 6 = 11.
					d = new esgPoint(p1.X - p0.X, p1.Y - p0.Y);
					l = l + Math.Sqrt(Math.Pow(d.X, 2) + Math.Pow(d.Y, 2));
				}
				return l;
			}
		}

		public override Pen LineStyle
		{
			get
			{
				// With no pen set, each call builds a new pen from Color and Weight.
				if (base.LineStyle == null)
				{
					Pen p = new Pen(Color, Weight);
					p.MiterLimit = 0;
					return p;
				}
				else return base.LineStyle;
			}

			set
			{
				base.LineStyle = value;
			}
		}

		public IEnumerable<esgGraphic> Segments
		{
			get
			{
				for (int i = 0; i < NumSegments; i++)
				{
					// Segments are built lazily through Segment, so they carry no colour or
					// weight; SegmentGraphic builds styled ones.
					yield return Segment(i);
				}
			}
		}


		public override string GeometryTypeName
		{
			get
			{
				return "Polyline";
			}
		}

		#endregion

		public esgLine FirstSegment()
		{
			return Segment(0);
		}

		public esgLine LastSegment()
		{
			return Segment(NumSegments - 1);
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc)
		{
			PointF[] ViewPoints = TheRenderBox.TransWorldToView(Points);
			// DrawLines needs at least two points, so a single-point polyline draws nothing.
			if (ViewPoints.Length > 1) dc.DrawLines(LineStyle, ViewPoints);	
		}

		public override int HandleCount
		{
			get
			{
				return Points.Count;
			}
		}

		protected override void CreateObjects(RenderBox TheRenderBox)
		{
			AreaPath = new GraphicsPath();
			PointF[] ViewPoints = new PointF[Points.Count];
			for (int i=0; i<Points.Count; i++)
			{
				ViewPoints[i] = TheRenderBox.TransWorldToView(Points[i]);
			}
			// Any exception from adding or widening the lines is ignored, and the region is built
			// from whatever the path then holds.
			try 
			{ 
				AreaPath.AddLines(ViewPoints);
				AreaPath.Widen(AreaPen);
			}
			catch {}
			AreaRegion = new Region(AreaPath);
		}

		public override esgPoint GetHandle(int handleNumber)
		{
			// Handles are numbered from 1, so handle 1 is Points[0] and HandleCount equals the
			// point count.
			return Points[handleNumber - 1];
		}


		public override Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.SizeAll;
		}

		public override esgPoint OrthoRefPoint(int Handle)
		{
			// Handle 1 refers to the second point and any other handle to the point before it,
			// e.g. handle 3 gives Points[1]; a handle past the count gives the null point.
			if (Handle == 1) return Points[1];
			if (Handle > Points.Count) return esgPoint.NullPoint();
			return Points[Handle - 2];
		}

		public override void MoveHandleTo(esgPoint point, int handleNumber)
		{
			Points[handleNumber - 1] = point;
			Invalidate();
		}

		public override void XMLNodeSave(System.Xml.XmlElement Node)
		{
			base.XMLNodeSave(Node);
			sytarexXML.AddAttribute(Node, "Points", PointsString);
		}

		public string PointsString
		{
			get
			{
				StringBuilder Result = new System.Text.StringBuilder();
                for (int i = 0; i < Points.Count; i++)
				{
                    // Point strings are joined with ';', the separator XMLNodeLoad splits on to
                    // rebuild the list.
                    if (i > 0) Result.Append(';');
                    Result.Append(Points[i].XMLString);
				}
				return Result.ToString();
			}
		}

		public override void XMLNodeLoad(System.Xml.XmlElement Node)
		{
			base.XMLNodeLoad(Node);
			string[] Parsed = sytarexXML.GetAttribute(Node, "Points").Split(';');
			// Loading replaces the whole point list instead of adding to it.
			Points = new List<esgPoint>();
			esgPoint P;
			foreach (string PointText in Parsed)
			{
				P = new esgPoint();
				P.XMLString = PointText;
				Points.Add(P);
			}
		}

		public void AddPoint(esgPoint ThePoint)
		{
			// A point equal to the current last one is skipped; the Force overload adds it anyway.
			if (Points.Count > 0)
				if (LastPoint == ThePoint) return;
			ThePoint.Validate();
			Points.Add(ThePoint);
		}

		public void AddPoint(esgPoint ThePoint, bool Force)
		{
			if (Points.Count > 0)
				if (LastPoint == ThePoint && !Force) return;
			ThePoint.Validate();
			Points.Add(ThePoint);
		}

		public void AddPoint(double X, double Y)
		{
			// This overload always adds, with no duplicate check; the DXF importers add their
			// vertices through it, so repeated vertices are kept.
			esgPoint ThePoint = new esgPoint(X,Y);
			ThePoint.Validate();
			Points.Add(ThePoint);
		}

		public esgPolyline Append(esgPolyline Polyline)
		{
			for (int i=0; i<Polyline.Points.Count; i++)
			{
				// A point equal to the current end is skipped, so joining a polyline that starts
				// where this one ends does not double the join; returning this allows chained
				// calls.
				if (Points.Count == 0 || LastPoint != Polyline.Points[i]) AddPoint(Polyline.Points[i]);
			}
			return this;
		}

		public void Append(esgPoint Point)
		{
			// These Append overloads add points as given, with no validation and no duplicate
			// check.
			Points.Add(Point);
		}

        public void Append(esgLine Line)
        {
            Points.Add(Line.Start);
            Points.Add(Line.End);
        }

		/// <summary>
		/// Return the segment with the specified index.
		/// Index is 0-based.  Returns null if there are fewer than two points;
		/// an index past the end returns the last segment.
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public esgLine Segment(int Index)
		{
			if (Points.Count < 2) return null;
			// With 3 points, Segment(7) becomes LastSegment, which asks for index 1, below this
			// clamp, so the call does not recurse again.
			if (Index >= (Points.Count - 1)) return LastSegment();
			return new esgLine(Points[Index], Points[Index + 1]);
		}

        public esgLine SegmentGraphic(int Index)
        {
            // There is no clamping here, so Index must lie from 0 to Count - 2. Style,
            // reflectivity and tag are copied so each segment matches the polyline.
            esgLine Line = new esgLine(Points[Index], Points[Index + 1]);
            Line.Color = Color;
            Line.Weight = Weight;
            Line.LineStyle = LineStyle;
            Line.Reflective = Reflective;
            Line.Tag = Tag;
            return Line;
        }

		public override void Move(double deltaX, double deltaY)
		{
			for (int i=0; i<Points.Count; i++)
			{
                esgPoint Temp = Points[i];
				Temp.X += deltaX;
				Temp.Y += deltaY;
				Points[i] = Temp;
			}
			Invalidate();
		}

		public void Rotate(esgPoint Center, float Angle)
		{
			for (int i=0; i<Points.Count; i++)
			{
                esgPoint Temp = Points[i];
				// Each point keeps its distance from Center while its angle about Center grows by
				// Angle.
				Temp = Center.Project(Center.Distance(Temp), Center.Angle(Temp) + Angle);
				Points[i] = Temp;
			}
			Invalidate();
		}

		public esgPoint PointAlongLine(double Distance)
		{
			if (Distance <= Length)
			{
				int SegNum = 0;
				// Walks the segments, taking each one's length off the distance. With
				// (0,0),(3,4),(3,10) and 8, segment 0 uses up 5 and 3 is left on segment 1, giving
				// (3,7). A distance equal to a segment's length stays on that segment, because the
				// test is strict.
				while (Distance > Segment(SegNum).Length)
				{
					Distance = Distance - Segment(SegNum).Length;
					SegNum++;
				}
				return Segment(SegNum).PointAlongLine(Distance);
			}
			// A distance beyond the total length gives new esgPoint(true).
			return new esgPoint(true);
		}

		public esgPolyline ClipToLength(double ClipLength)
		{
			if (ClipLength < 0) return null;
			esgPolyline Result = new esgPolyline(Points[0]);
			int i = 1;
			// Points are added until the length reaches ClipLength; the last point is then pulled
			// back along its segment by the excess. Clipping (0,0),(3,4),(3,10) to 8 reaches 11,
			// an excess of 3, so the end moves to 5 - 3... that is, 3 along the last segment, to
			// (3,7).
			while (Result.Length < ClipLength && i < Points.Count)
			{
				Result.AddPoint(Points[i]);
				i++;
			}
			if (Result.Length > ClipLength)
			{
				double ExcessLength = Result.Length - ClipLength;
				esgLine LastSeg = Result.LastSegment();
                Result.Points[Result.Points.Count - 1] = esgMath.OffsetDistanceDegrees(LastSeg.Start, LastSeg.Length - ExcessLength, LastSeg.Angle);
			}
			return Result;
		}

		public void BreakAtDistance(double Distance, out esgPolyline Line1, out esgPolyline Line2)
		{
			// A distance past the end leaves a copy in Line1 and null in Line2.
			if (Distance > Length)
			{
				Line1 = this.CloneGeometry();
				Line2 = null;
				return;
			}
			Line1 = new esgPolyline(Points[0]);
			int SegNum = 0;
			while (Distance > Segment(SegNum).Length)
			{
				Distance = Distance - Segment(SegNum).Length;
				Line1.Points.Add(Points[SegNum + 1]);
				SegNum++;
			}
			// The break point ends Line1 and starts Line2. Breaking (0,0),(3,4),(3,10) at 8 gives
			// Line1 (0,0),(3,4),(3,7) and Line2 (3,7),(3,10).
			esgPoint BreakPoint = Segment(SegNum).PointAlongLine(Distance);
			Line1.Points.Add(BreakPoint);
			SegNum++;
			Line2 = new esgPolyline(BreakPoint);
			while (SegNum < Points.Count)
			{
				Line2.Points.Add(Points[SegNum]);
				SegNum++;
			}
		}

		public void ClosePolygon()
		{
			// Needs at least one point. AddPoint's duplicate check is not reached, because the
			// first point is added only when it differs from the last.
			if (Points[0] != LastPoint) AddPoint(Points[0]);
		}

		public override bool IsValid()
		{
			// A polyline needs at least two points, which is one segment.
			return (Points.Count > 1);
		}

		public void Scale(double X, double Y)
		{
			esgPoint CurPoint;
			for (int i = 0; i < Points.Count; i++)
			{

				CurPoint = Points[i];
				// Scales about the origin, e.g. (2,3) scaled by X 2 and Y 10 becomes (4,30).
				CurPoint.X = CurPoint.X * X;
				CurPoint.Y = CurPoint.Y * Y;
				Points[i] = CurPoint;
			}
		}

		public override void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
		{
			for (int i = 0; i < Points.Count; i++)
			{
                esgPoint TempPoint = Points[i];
				TempPoint.Scale(RefPoint, ScaleX, ScaleY);
				Points[i] = TempPoint;
			}
		}

		public bool OnLine(ref esgPoint ThePoint)
		{
			for (int i = 0; i < NumSegments; i++)
			{
				// Segments are tested in order, and the first one that accepts the point ends the
				// search.
				if (this.Segment(i).OnLine(ref ThePoint)) return true;
			}
			return false;
		}

		public bool OnSegment(ref esgPoint ThePoint)
		{
			for (int i = 0; i < NumSegments; i++)
			{
				if (this.Segment(i).OnSegment(ref ThePoint)) return true;
			}
			return false;
		}

		public bool OnSegmentExclusive(ref esgPoint ThePoint)
		{
			for (int i = 0; i < NumSegments; i++)
			{
				if (this.Segment(i).OnSegmentExclusive(ref ThePoint)) return true;
			}
			return false;
		}

		public esgPolyline Invert()
		{
			esgPolyline Inverted = new esgPolyline();
			for (int i = Points.Count - 1; i >= 0; i--)
			{
                esgPoint TempPoint = Points[i];
				// Only the reversed geometry is kept; colour, weight and other properties are not
				// copied.
				Inverted.Points.Add(new esgPoint(TempPoint.X, TempPoint.Y));
			}
			return Inverted;
		}

		public override string ToString()
		{
			StringBuilder Result = new System.Text.StringBuilder();
			Result.Append("{");
			for (int i = 0; i < Points.Count; i++)
			{
				if (i > 0) Result.Append("  ");
                esgPoint Temp = Points[i];
				Result.Append(Temp.X + "," + Temp.Y);
			}
			Result.Append("}");
			return Result.ToString();
		}
		
		#region Private Functions

		private void VerifyPoints(ref esgPoint[] ThePoints)
		{
			for (int i=0; i<ThePoints.Length; i++) ThePoints[i].Validate();
		}

        #endregion

        #region Data Translation

        public string VRML()
        {
            return VRML(false);
        }

        public string VRML(bool InvertLine)
        {
            esgPolyline TempLine = this;
            if (InvertLine)
            {
                TempLine = this.Invert();
            }
            StringBuilder Result = new StringBuilder();
            for (int i = 0; i < TempLine.Points.Count; i++)
            {
                if (Result.Length > 0) Result.Append(", ");
                // Writes "x y" pairs separated by commas inside brackets, e.g. (0,0),(3,4) gives "
                // [ 0 0, 3 4 ] "; InvertLine reverses the order.
                Result.Append(TempLine.Points[i].X + " " + TempLine.Points[i].Y);
            }
            return " [ " + Result + " ] ";
        }

		#endregion

		#region "IPolyHelper Members"

		public virtual void AppendPoint()
		{
			// Repeats the last segment's length and direction, e.g. (0,0),(3,4) gains (6,8); this
			// needs at least two points.
			esgPoint ThePoint = LastPoint.Project(LastSegment().Length, LastSegment().Angle);
			Points.Add(ThePoint);
		}

		public virtual void TruncatePoint()
		{
			// Never removes a point when only two are left, so at least one segment remains.
			if (Points.Count > 2) Points.RemoveAt(Points.Count - 1);
		}

		#endregion

        #region IDXF Members

        public virtual void DxfExport(StringBuilder Buffer)
        {
            // Exports segment by segment, using the styled lines from Lines().
            foreach (esgLine CurLine in this.Lines())
            {
                CurLine.DxfExport(Buffer);
            }
        }

        #endregion

        #region "ISnapHelper Members"

        public bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
		{
			PointSnap = esgPoint.NullPoint();
			// Starts with a search radius of Tolerance * SNAP_BUFFER and shrinks it to each closer
			// candidate, so the nearest segment midpoint wins. The result is valid only if some
			// segment produced a point.
			double SnapDistance = Tolerance * SNAP_BUFFER;
			esgPoint TryPoint;
			foreach (esgLine CurLine in this.Segments)
			{
				if (CurLine.SnapMiddle(PointRef, Tolerance, out TryPoint))
				{
					if ((PointRef.Distance(TryPoint) < SnapDistance))
					{
						SnapDistance = PointRef.Distance(TryPoint);
						PointSnap = TryPoint;
					}
				}
			}
			return PointSnap.IsValid;
		}

		public bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
		{
			PointSnap = esgPoint.NullPoint();
			// Works the same way as SnapMiddle, but uses each segment's nearest point to PointRef.
			double SnapDistance = Tolerance * SNAP_BUFFER;
			esgPoint TryPoint;
			foreach (esgLine CurLine in this.Segments)
			{
				if (CurLine.SnapNearest(PointRef, Tolerance, out TryPoint))
				{
					if ((PointRef.Distance(TryPoint) < SnapDistance))
					{
						SnapDistance = PointRef.Distance(TryPoint);
						PointSnap = TryPoint;
					}
				}
			}
			return PointSnap.IsValid;
		}


        #endregion
    }
}
