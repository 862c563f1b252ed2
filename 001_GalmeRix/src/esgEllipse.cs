using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GalmeRix {
	/// <summary>
	/// An ellipse or circle.  Start and End enclose the rectangle defining the area of the ellipse.
	/// </summary>
	public class esgEllipse : esgRectangle {

		#region "Constructors"
		public esgEllipse() {
		}
		public esgEllipse(System.Drawing.Color Color, float Weight, double StartX, double StartY, double EndX, double EndY) : base(Color, Weight, StartX, StartY, EndX, EndY) {
		}
		public esgEllipse(double StartX, double StartY, double EndX, double EndY) : base(StartX, StartY, EndX, EndY) {
		}
		public esgEllipse(esgPoint Start, esgPoint End) : base(Start, End) {
		}
		public esgEllipse(System.Drawing.Color Color, float Weight, esgPoint Start, esgPoint End) : base(Color, Weight, Start, End) {
		}
		/// <summary>
		/// Draw cirlce around a point with TheRadius
		/// </summary>
		/// <param name="Center">World point that is the exact center of the circle</param>
		/// <param name="Radius"> The radius of the circle in world units</param>
		/// <remarks></remarks>
		public esgEllipse(esgPoint Center, float Radius) {
			// The start is top-left and the end is bottom-right, because world Y grows upward
			// here.
			Start.X = Center.X - Radius;
			Start.Y = Center.Y + Radius;
			End.X = Center.X + Radius;
			End.Y = Center.Y - Radius;
		}
		#endregion

		#region "Operations"

		public override esgGraphic Clone() {
			esgEllipse newEllipse = new esgEllipse();
			newEllipse.Copy(this);
			return newEllipse;
		}

		#endregion

		#region "Properties"
		public override string GeometryTypeName {
			get { return "Ellipse"; }
		}

		#endregion

		#region "Misc functions"

		/// <summary>
		/// Add a region that is the geometry of the ellipse.  This geometry is used for doing area snap selection ,hit detection and area fill.
		/// </summary>
		/// <param name="TheRenderBox"></param>
		/// <remarks></remarks>
		protected override void CreateObjects(RenderBox TheRenderBox) {
			AreaPath = new GraphicsPath();
			AreaPath.AddEllipse(ViewRectangle(TheRenderBox));    //create the path
			//Unfilled ellipse will use all their insides for hit testing unless an invisigle wide path is defined.
			if (FillStyle == null) {
				try {
					AreaPath.Widen(AreaPen);
				} catch {
				}
			}
			AreaRegion = new Region(AreaPath);   //create the region
		}
		#endregion

		#region esgGraphic" Members
		/// <summary>
		/// Get points to snap to
		/// </summary>
		/// <value></value>
		/// <returns>
		/// An array of <see cref="Point"/>
		/// </returns>
		/// <remarks>
		/// Endpoints of the four cardinal diameters
		/// </remarks>
		public override esgPoint[] SnapPoints() {
			esgPoint[] Points = new esgPoint[4];
			Points[0] = GetHandle(2);
			Points[1] = GetHandle(4);
			Points[2] = GetHandle(6);
			Points[3] = GetHandle(8);
			return Points;
		}


		#endregion

		#region "Intersecting and Angles"

		public override esgLine[] Lines() {
			return null;
		}

		/// <summary>
		/// Find the point(s) the intersect this ellipse with a tessies line specified.  The first point returned will be the point closest to the start of the line.  If the first point is found to the be the line will return True
		/// </summary>
		/// <param name="line"></param>
		/// <param name="point1"></param>
		/// <param name="point2"></param>
		/// <returns>
		/// Returns True if Points found and false if no points found
		/// </returns>
		/// <remarks></remarks>
		public bool Intersect(ref esgLine line, ref esgPoint point1, ref esgPoint point2) {
			bool Found = false;
			// The coordinates are rounded to 13 places so that a nearly vertical line gives
			// exactly equal X values, making the slope infinite instead of huge.
			double Slope = (System.Math.Round(line.End.Y, 13) - System.Math.Round(line.Start.Y, 13)) / (System.Math.Round(line.End.X, 13) - System.Math.Round(line.Start.X, 13));
			//y=m*x+b.......slope intercept form
			double B = line.Start.Y - Slope * line.Start.X;   //calculate b normally - now we have the equation of the line
			//Quadratic formula coeficients
			double quadA = System.Math.Pow(Height / 2, 2) + System.Math.Pow(Width / 2 * Slope, 2);
			// These come from putting y = m*x + b into the ellipse equation; D below is the
			// discriminant of that quadratic in x.
			double quadB = -2 * (System.Math.Pow(Height / 2, 2) * Center.X) - 2 * System.Math.Pow(Width / 2, 2) * Slope * (Center.Y - B);
			double quadC = System.Math.Pow(Height / 2 * Center.X, 2) + System.Math.Pow(Width / 2 * B, 2) - 2 * System.Math.Pow(Width / 2, 2) * Center.Y * B + System.Math.Pow(Width / 2 * Center.Y, 2) - System.Math.Pow(Width / 2 * Height / 2, 2);
			double D = System.Math.Pow(quadB, 2) - (4 * quadA * quadC);
			double Radical;
			//x = (-quadB(+ or -)sqrt(quadB^2-4*a*quadC)/(2*quadA

			//Is slope infinity - makes nasty divide by zero errors - check if x is within left-right then get to square root of intercepted point
			if ((double.IsInfinity(Slope))) {
				//If startpoint.x is outside the ellipse then there can be no intersections
				if (line.Start.X == Left | line.Start.X == Right) {
					point1.X = line.Start.X;
					point1.Y = Center.Y;
					point2 = point1;
					Found = true;
				} else if (line.Start.X >= Left & line.Start.X <= Right) {
					// This solves for y at the given x: half-height times sqrt(1 -
					// (dx/half-width)^2).
					Radical = System.Math.Sqrt((System.Math.Pow(Width / 2, 2) * System.Math.Pow(Height / 2, 2) - System.Math.Pow(Height / 2, 2) * System.Math.Pow(line.Start.X - Center.X, 2)) / System.Math.Pow(Width / 2, 2));
					point1.X = line.Start.X;
					point1.Y = Center.Y + Radical;
					point2.X = line.Start.X;
					point2.Y = Center.Y - Radical;
					Found = true;
				}
			}


			if ((D > 0)) {
				//Two Points
				point1.X = (-quadB - System.Math.Sqrt(System.Math.Pow(quadB, 2) - 4 * quadA * quadC)) / (2 * quadA);
				point1.Y = (Slope * point1.X) + B;
				point2.X = (-quadB + System.Math.Sqrt(System.Math.Pow(quadB, 2) - 4 * quadA * quadC)) / (2 * quadA);
				point2.Y = (Slope * point2.X) + B;
				Found = true;
			} else if ((D == 0)) {
				//One point
				point1.X = (-quadB + System.Math.Sqrt(System.Math.Pow(quadB, 2) - 4 * quadA * quadC)) / (2 * quadA);
				point1.Y = (Slope * point1.X) + B;
				point2 = point1;
				Found = true;
			}

			//sort point to line so that point1 is closest to linestartpoint
			double distancePoint1 = System.Math.Sqrt(System.Math.Pow((line.Start.X - point1.X), 2) + System.Math.Pow((line.Start.Y - point1.Y), 2));
			double distancePoint2 = System.Math.Sqrt(System.Math.Pow((line.Start.X - point2.X), 2) + System.Math.Pow((line.Start.Y - point2.Y), 2));
			if ((distancePoint2 < distancePoint1)) {
				//swap
				esgPoint TPoint = point1;
				point1 = point2;
				point2 = TPoint;
			}
			return Found;
		}





		public override string ToString() {
			return string.Format("Ellipse [{0} - {1},{2}]", Center, Width, Height);

		}
		/// <summary>
		/// PointOnEllipse - A line that
		/// </summary>
		/// <param name="PointOnEllipse"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public esgLine AngleCord(esgPoint PointOnEllipse) {

			esgPoint[] ThePoints = new esgPoint[2];
			//ThePoints(0)  Focus 1
			//ThePoints(1)  Focus 2
			Foci(out ThePoints[0], out ThePoints[1]);

			//Get the angle bisector
			double Angle = esgMath.BisectingAngle(PointOnEllipse, ThePoints[0], ThePoints[1]);

			// This gives a chord 10 units long, centred on the point and at right angles to the
			// bisector of the angle to the two foci.
			return new esgLine(PointOnEllipse.Project(5, Angle + 90), PointOnEllipse.Project(5, Angle - 90));

		}



		#endregion


		#region "Focus points"
		/// <summary>
		/// Output the focus points of the ellipse
		/// </summary>
		/// <param name="F1"></param>
		/// <param name="F2"></param>
		/// <remarks></remarks>
		public void Foci(out esgPoint F1, out esgPoint F2) {

			// Both foci start at the centre; in a circle they stay there.
			F1 = Center;   //Notice unconventional structure high to low
			F2 = F1;   //Notice unconventional structure high to low

			if ((Width == Height)) {
				//Circle
			} else if ((Width > Height)) {
				// c = sqrt(a^2 - b^2); for example, width 10 and height 6 give c = 4, so the foci
				// lie at centre.X - 4 and centre.X + 4.
				double C = System.Math.Sqrt(System.Math.Pow(Width / 2, 2) - System.Math.Pow(Height / 2, 2));
				F1.X = F1.X - C;
				F2.X = F2.X + C;
			} else {
				double C = System.Math.Sqrt(System.Math.Pow(Height / 2, 2) - System.Math.Pow(Width / 2, 2));
				// The major axis is vertical here, so the foci move along Y.
				F1.Y = F1.Y + C;
				F2.Y = F2.Y - C;
			}
		}

		#endregion

		#region "Drawing"
		public override void Draw(RenderBox TheRenderBox, System.Drawing.Graphics dc) {
			Rectangle Rect = ViewRectangle(TheRenderBox);
			if (FillStyle != null)
				dc.FillEllipse(FillStyle, Rect);
			dc.DrawEllipse(LineStyle, Rect);
		}

		#endregion


		#region esgGraphic" Interfaces

		/// <summary>
		/// Hit test if the point to examine is close to the middle snap of the ellipse.
		/// </summary>
		/// <param name="PointRef">World point representing the mouse pointer point</param>
		/// <param name="Tolerance">Tolerance for snap.  Does not take into account anything but actual distance</param>
		/// <param name="PointSnap">A NullPoint with a (0,0) coordinate system if there was no snap or the closest middle point to PointRef if snap was found.</param>
		/// <returns>Returns case true if a snap middle was found</returns>
		/// <remarks></remarks>
		public override bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap) {
			PointSnap = esgPoint.NullPoint();
			//Check middle
			if ((Center.Distance(PointRef) <= Tolerance)) {
				PointSnap = Center;
				return true;
			}
			return false;
		}

		public override bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap) {
			PointSnap = esgPoint.NullPoint();
			esgPoint point1 = esgPoint.NullPoint();
			esgPoint point2 = esgPoint.NullPoint();

			//Create a line from the center to the pointref
			esgLine CenterToPoint = new esgLine(Center, Center.Project(Center.Distance(PointRef) * 2, Center.Angle(PointRef)));

			double TempDistance;
			// The starting value is larger than Tolerance, so the result stays false unless a
			// crossing point was accepted.
			double ShortestDistance = Tolerance * SNAP_BUFFER;
			if (Intersect(ref CenterToPoint, ref point1, ref point2)) {
				//Found points - see if they're closer than the closet - if so then assign
				TempDistance = PointRef.Distance(point1);
				if (TempDistance <= Tolerance) {
					ShortestDistance = TempDistance;
					PointSnap = point1;
				}
				TempDistance = PointRef.Distance(point2);
				// The second point wins ties, since it is compared with <=.
				if (TempDistance <= Tolerance & TempDistance <= ShortestDistance) {
					ShortestDistance = TempDistance;
					PointSnap = point2;
				}

			}
			// This test is strict, so a point found exactly at Tolerance still gives false.
			return ShortestDistance < Tolerance; //Snap only if the shorted distance is inside ellipse
		}

		public override void DxfExport(System.Text.StringBuilder Buffer) {

			Buffer.AppendLine("0");
			Buffer.AppendLine("CIRCLE");
			Buffer.AppendLine(DXF.DatabaseHandle());
			Buffer.AppendLine("8");
			Buffer.AppendLine("0");
			Buffer.AppendLine(DXF.ExportPoint(0, Center));

			Buffer.AppendLine("40");
			// It is exported as a circle, using half the width as the radius; the height is not
			// written.
			Buffer.AppendLine((Width / 2).ToString(System.Globalization.CultureInfo.InvariantCulture));
		}




		#endregion

	}
}
