using System.Drawing;
using System.Drawing.Drawing2D;


namespace GalmeRix {
	/// <summary>
	/// Same as polyline with one beginning and end point the same and the interior region fill.  Derived from the esgPolyline class.
	/// </summary>
	public class esgPolygon : esgPolyline, IGeometryFill {
		#region "Constructors"
		public esgPolygon() {
		}
		public esgPolygon(esgPoint StartPoint)
			: base(StartPoint) {
		}
		public esgPolygon(esgLine StartLine)
			: base(StartLine) {
		}
		public esgPolygon(esgPoint[] ThePoints)
			: base(ThePoints) {
		}
		public esgPolygon(double X, double Y)
			: base(X, Y) {
		}
		public esgPolygon(System.Drawing.Color Color, float Weight, esgPoint[] ThePoints)
			: base(Color, Weight, ThePoints) {
		}
		public esgPolygon(esgPolyline Polyline) {
			Copy(Polyline);
		}
		#endregion

		#region "Operations"

		public override esgGraphic Clone() {
			esgPolygon newPolygon = new esgPolygon();
			newPolygon.Copy(this);
			return newPolygon;
		}

		public override esgPolyline CloneGeometry() {
			// Only the geometry, colour, weight and Reflective are carried over; the fill and
			// other styles are not.
			esgPolygon newPolygon = new esgPolygon(this.Color, this.Weight, Points.ToArray());
			newPolygon.Reflective = this.Reflective;
			return newPolygon;
		}

		#endregion

		#region "Properties"
		//add the property to set Color
		public override System.Drawing.Brush FillStyle {
			get { return _fillStyle; }
			set {
				this._fillStyle = value;
				this.Invalidate();
			}
		}

		//Makes Geometry text come out right for polygon
		public override string GeometryTypeName {
			get { return "Polygon"; }
		}

		public esgPoint EndPoint {
			// The last point repeats the first, so the real end vertex is second from the end.
			get { return Points[(Points.Count - 2)]; }
			set { Points[(Points.Count - 2)] = value; }
		}

		public override esgPoint FirstPoint {
			get { return Points[0]; }
			// The first point and the closing point must stay equal, so both are set together.
			set {
				Points[0] = value;
				Points[(Points.Count - 1)] = value;
			}
		}

		public esgLine SecondLastSegment {
			get {
				// With two segments or fewer, this falls back to the first segment.
				if (NumSegments > 2) {
					return Segment((NumSegments - 2));
				}
				return FirstSegment();
			}
		}
		#endregion

		#region "Misc functions"
		public override esgPolyline Polyline() {
			return this;
		}

		#endregion

		#region "Text"
		/// <summary>
		/// Return the readout text of the Polygon
		/// </summary>
		/// <returns>An empty string</returns>
		/// <remarks>This is a good overriding class for children</remarks>
		public override string Readout(IFormatReadout Formatter) {

			return "";
		}

		#endregion

		#region "Drawing"
		public override void Draw(RenderBox TheRenderBox, System.Drawing.Graphics dc) {
			//Draw lines
			PointF[] ThePoints = TheRenderBox.TransWorldToView(Points);
			if (ThePoints.Length > 1) {
				//Draw fill
				if (FillStyle != null)
					dc.FillPolygon(FillStyle, ThePoints);


				dc.DrawLines(LineStyle, ThePoints);
			}
		}



		#endregion


		#region esgGraphic" Interfaces
		/// <summary>
		/// How many points on the polygon do you have.  Since the last point is always the same as the first point we do not count the last point.
		/// </summary>
		/// <value></value>
		/// <returns>
		/// The number of points -1
		/// </returns>
		/// <remarks></remarks>
		public override int HandleCount {
			// The closing point is not counted as a handle, since it repeats the first one.
			get { return Points.Count - 1; }
		}

		public override void MoveHandleTo(esgPoint point, int handleNumber) {
			Points[(handleNumber - 1)] = point;
			// Moving handle 1 also moves the closing point, so the figure stays closed.
			if (handleNumber == 1) {
				Points[(Points.Count - 1)] = point;
			}
			Invalidate();
		}
		#endregion



		#region "Misc functions"

		protected override void CreateObjects(RenderBox TheRenderBox) {
			AreaPath = new GraphicsPath();
			AreaPath.StartFigure();
			// The loop stops before the last index because each step adds the line from N to N+1.
			for (int N = 0; N < Points.Count - 1; N++) {
				AreaPath.AddLine(TheRenderBox.TransWorldToView(Points[N]), TheRenderBox.TransWorldToView(Points[N + 1]));
			}
			AreaPath.CloseFigure();//If this fiures are not removed then the widen operation will fail.

			//Unfilled polygons will use all their insides for hit testing unless an invisigle wide path is defined.
			if (FillStyle == null) {
				try {
					// The band lets an unfilled polygon be hit only near its edges; a widen that
					// fails leaves the unwidened path in place.
					AreaPath.Widen(AreaPen);
				} catch {
					//Widen operation will not work on areas with 0 points.
				}
			}

			AreaRegion = new Region(AreaPath);                       //create the region
		}



		#endregion
		#region "Polygon Control Poin Edit Stuff"
		//Add an additional point alond the selected polygon edge
		public override void AppendPoint() {
			// The new point goes just before the closing point, at the midpoint of the last
			// segment.
			Points.Insert(Points.Count - 1, this.LastSegment().Center);
		}
		//Remove selected polygon point
		public override void TruncatePoint() {
			// At least three points are kept: two vertices plus the closing repeat. The vertex
			// removed is the one just before the closing point.
			if (Points.Count > 3) {
				Points.RemoveAt(Points.Count - 2);
			}
		}

		#endregion
	}


}
