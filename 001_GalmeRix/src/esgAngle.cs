/*
 * Angular dimension made of a vertex (Center) and two arm points, Start and End, that it takes
 * from the line base class. Draw renders both arms, an arrowed arc on the smaller side between
 * them and a degree label on a filled box. Readout reports the same smaller sweep. Of the three
 * handles, the vertex moves the whole shape, while either arm point changes its direction and
 * MoveHandleTo keeps both arms the same length. CreateObjects builds hit testing from the two
 * arms, and XML saving adds the vertex, text scale and text colour to the base attributes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using selnoMex;

namespace GalmeRix {
	public class esgAngle : esgLine, IGeometryText {
		public esgPoint Center;
		public TextAlignmentEnum Alignment = TextAlignmentEnum.CC;
		/// <summary>
		/// Rewritten on every Draw to whichever direction gives the shorter arc.
		/// </summary>
		private ArcDirections _arcDirection = ArcDirections.Clockwise;
		protected Color _TextColor = Color.Green;
		protected float _TextScale = 1F;
		public string Text = "";

		/// <summary>
		/// Every constructor gives the label a white background fill and turns CanRayTrace off.
		/// </summary>
		public esgAngle() {
			FillStyle = new SolidBrush(Color.White);
			CanRayTrace = false;
		}

		public esgAngle(double StartX, double StartY, double CenterX, double CenterY, double EndX, double EndY) : base(StartX, StartY, EndX, EndY) {
			Center = new esgPoint(CenterX, CenterY);
			FillStyle = new SolidBrush(Color.White);
			CanRayTrace = false;
		}

		public esgAngle(esgPoint Start, esgPoint Center, esgPoint End) : base(Start, End) {
			this.Center = Center;
			FillStyle = new SolidBrush(Color.White);
			CanRayTrace = false;
		}

		public override esgGraphic Clone() {
			var objDimension = new esgAngle();
			objDimension.Copy(this);
			return objDimension;
		}

		/// <summary>
		/// Copies the vertex and the text settings on top of the base copy. _arcDirection is left
		/// out because Draw recomputes it.
		/// </summary>
		internal void Copy(esgAngle Source) {
			base.Copy(Source);
			Center = Source.Center;
			_TextColor = Source._TextColor;
			Alignment = Source.Alignment;
			_TextScale = Source._TextScale;
			Text = Source.Text;
		}

		public override void FlipH(esgPoint Center) {
			// Mirrors the vertex across the vertical line through the given point before the base
			// flip: with a centre at X 5, a vertex at X 2 moves to 8.
			this.Center.X = Center.X + (Center.X - this.Center.X);
			base.FlipH(Center);
		}

		public override void FlipV(esgPoint Center) {
			this.Center.Y = Center.Y + (Center.Y - this.Center.Y);
			base.FlipV(Center);
		}

		public override esgLine[] Lines() {
			// dont really want this selected apart
			return null;
		}

		public override esgPoint[] BoundingPoints() {
			return new[]
				{Start, End, Center};
		}

		public override string GeometryTypeName {
			get { return "Angle"; }
		}

		/// <summary>
		/// Measured from Start's direction to End's direction toward increasing angle, wrapping
		/// past 360. A start of 350 and an end of 10 give 10 + (360 - 350) = 20, while a start of
		/// 10 and an end of 350 give 340. Unlike Draw and Readout, this does not choose the smaller
		/// side.
		/// </summary>
		public float Sweep {
			get {
				float sngAngleStart = Center.Angle(Start);
				float sngAngleEnd = Center.Angle(End);
				float sngSweep;
				if (sngAngleStart > sngAngleEnd) {
					sngSweep = sngAngleEnd + (360 - sngAngleStart);
				} else {
					sngSweep = sngAngleEnd - sngAngleStart;
				}
				return sngSweep;
			}
		}

		public override double Length {
			get {
				// Arc length at the Start arm's radius: radius 10 with Sweep 90 gives
				// 2π·10·(90/360) ≈ 15.71.
				return (2 * Math.PI * Center.Distance(Start)) * (Sweep / 360);
			}
		}

		public esgPoint ArcCenter {
			get {
				float sngAngleEnd = Center.Angle(End);
				// Point on the Sweep arc halfway between the arms, at the Start radius. A start of
				// 0 and an end of 90 give Sweep 90 and a direction of 90 - 45 = 45.
				return Center.Project(Center.Distance(Start), sngAngleEnd - Sweep / 2);
			}
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc) {
			float sngArcRadius = (float) Center.Distance(Start);
			// The radius is in world units. Below 4 nothing is drawn, not even the arms.
			if (sngArcRadius < 4) {
				return;
			}
			float sngAngleA = Center.Angle(Start);
			float sngAngleB = Center.Angle(End);
			float sngArcRadius2 = sngArcRadius - 2;
			float sngStart;
			var ptCenter = (esgPoint) TheRenderBox.TransWorldToView(Center);
			var ptA = (esgPoint) TheRenderBox.TransWorldToView(Start);
            var ptC = (esgPoint)TheRenderBox.TransWorldToView(End);
            float sngSweepCW = esgMath.Sweep(sngAngleA, sngAngleB, ArcDirections.Clockwise);
			float sngSweepCCW = esgMath.Sweep(sngAngleA, sngAngleB, ArcDirections.CounterClockwise);
			float sngSweep;
			// Both directions are measured and the smaller sweep is drawn. On a tie the
			// counterclockwise one is used, and the arc then starts at End's angle instead of
			// Start's.
			if (sngSweepCW < sngSweepCCW) {
				sngSweep = sngSweepCW;
				_arcDirection = ArcDirections.Clockwise;
				sngStart = sngAngleA;
			} else {
				sngSweep = sngSweepCCW;
				_arcDirection = ArcDirections.CounterClockwise;
				sngStart = sngAngleB;
			}
			// A sweep of 360 or more would draw a full ring, so it is reduced to 0, which also
			// makes the label read 0.0°.
			if (sngSweep >= 360) {
				sngSweep = 0;
			}
			dc.DrawLine(LineStyle, (Point) ptA, (Point) ptCenter);
			dc.DrawLine(LineStyle, (Point) ptCenter, (Point) ptC);
			// The arc sits 2 world units inside the Start arm's radius and is scaled to pixels to
			// size its bounding square.
			sngArcRadius2 = TheRenderBox.TransWorldToView(sngArcRadius2);
			var objRectF = new Rectangle((int) (ptCenter.X - sngArcRadius2), 
										  (int) (ptCenter.Y - sngArcRadius2), 
										  (int) (sngArcRadius2 * 2), 
										  (int) (sngArcRadius2 * 2));
			// GDI+ DrawArc measures angles clockwise from the x axis, so the start angle is
			// mirrored as 360 - angle and passed through FixAngle.
			sngStart = (float) esgMath.FixAngle(360 - sngStart);
			using (var objPen = (Pen)LineStyle.Clone()) {
			    // Pixels per world unit. The arrowheads scale with the zoom through this factor
			    // times 0.8, and the font size below uses the same factor.
			    float sngWidth = (float) (TheRenderBox.Width / TheRenderBox.Extents.Width);
			    float sngLineWidth = sngWidth * 0.8f;
			    objPen.CustomStartCap = new System.Drawing.Drawing2D.AdjustableArrowCap(sngLineWidth, sngLineWidth, false);
			    objPen.CustomEndCap = objPen.CustomStartCap;
			    dc.DrawArc(objPen, objRectF, sngStart, sngSweep);
			}

		    // The label direction points from the vertex to the midpoint of the Start–End chord.
		    // The label sits 2 world units inside the arm radius, on the same circle as the arc.
		    var objMidLine = new esgLine(Start, End);
		    double sngTextScale = _TextScale * 3.0F;
		    string strValue = string.Format("{0:0.0}°", sngSweep);
		    using (var objFormat = new StringFormat()) {
		        objFormat.LineAlignment = StringAlignment.Center;
		        objFormat.Alignment = StringAlignment.Center;
		        var ptText = TheRenderBox.TransWorldToView(Center.Project(sngArcRadius - 2, Center.Angle(objMidLine.Center)));
		        // Font height in pixels is pixels per world unit × _TextScale × 3 × the render
		        // box's TextScale, so the label keeps its world size as the view zooms.
		        var objFont = new Font("Arial Unicode MS", (float) (TheRenderBox.Width / TheRenderBox.Extents.Width * sngTextScale * TheRenderBox.TextScale), GraphicsUnit.Pixel);
		        var sngTextSize = dc.MeasureString(strValue, objFont);
		        // The current transform is saved so that the translation to the label point can be
		        // undone afterwards. The fill box is centred on that point to match the centred
		        // StringFormat.
		        var objMatrix = dc.Transform;
		        dc.TranslateTransform(ptText.X, ptText.Y);
		        if (FillStyle != null) {
		            dc.FillRectangle(FillStyle, -(sngTextSize.Width / 2), -(sngTextSize.Height / 2), sngTextSize.Width, sngTextSize.Height);
		        }
		        using (var objBrush = new SolidBrush(_TextColor)) {
		            dc.DrawString(strValue, objFont, objBrush, 0, 0, objFormat);
		        }
		        dc.ResetTransform();
		        dc.Transform = objMatrix;
		        objMatrix.Dispose();
		        objFont.Dispose();
		        objFormat.Dispose();
		    }
		}

		/// <summary>
		/// Alternative renderer. It draws the start arm with a 2-pixel pen and works out the arc
		/// start and sweep from screen angles, case by case on where ptC (and in one branch ptA)
		/// lies around the vertex. Its label shows the direction to the chord midpoint instead of
		/// the sweep.
		/// </summary>
		public void Draw2(RenderBox TheRenderBox, Graphics dc) {
			var objStartPen = (Pen)LineStyle.Clone();
			objStartPen.Width = 2;
			dc.DrawLine(objStartPen, TheRenderBox.TransWorldToView(Start), TheRenderBox.TransWorldToView(Center));
			dc.DrawLine(LineStyle, TheRenderBox.TransWorldToView(Center), TheRenderBox.TransWorldToView(End));

			// The arms are drawn before this check, so a radius under 4 world units still shows
			// them, unlike Draw.
			if (Center.Distance(Start) < 4) {
				return;
			}
			double sngArcRadius = Center.Distance(Start);
			double sngAngleA = Center.Angle(Start);
			double sngAngleB = Center.Angle(End);
			double sngArcRadius2 = sngArcRadius - 2;
		    var ptMidLine = new esgLine(Start, End).Center;
		    double sngAngleToMidpoint = esgMath.FixAngle(Center.Angle(ptMidLine));
			double sngAngleTo = sngAngleToMidpoint;
			// When the direction to the chord midpoint is exactly 0, the label falls back to
			// Start's direction.
			if (sngAngleTo == 0) {
				sngAngleTo = sngAngleA;
			}
			esgPoint ptCenter = (esgPoint) TheRenderBox.TransWorldToView(Center);
			esgPoint ptA = (esgPoint) TheRenderBox.TransWorldToView(Center.Project(sngArcRadius2, sngAngleA));
			esgPoint ptC = (esgPoint) TheRenderBox.TransWorldToView(Center.Project(sngArcRadius2, sngAngleB));
			// From here the radius is the pixel distance from the vertex to the projected start
			// point, so the arc rectangle is built in view coordinates.
			sngArcRadius2 = ptCenter.Distance(ptA);
			double sngArcWidth = sngArcRadius2 * 2;
			var objLineA = new esgLine(ptCenter, ptA);
			var objLineC = new esgLine(ptCenter, ptC);
			double sngArcStart, sngArcSweep;
			if (ptC.X >= ptCenter.X) {
				if (ptC.Y >= ptCenter.Y) {
					sngArcStart = -esgMath.ScreenAngle(objLineA);
					double sngAngleC = esgMath.ScreenAngle(objLineC);
					sngArcSweep = esgMath.ScreenAngle(objLineA) + (360 - sngAngleC);
				} else {
				    sngArcStart = -esgMath.ScreenAngle(objLineA);
				    double sngAngleC = esgMath.ScreenAngle(objLineC);
                    sngArcSweep = esgMath.ScreenAngle(objLineA) - sngAngleC;
				}
			} else {
				if (ptA.Y >= ptCenter.Y) {
					sngArcStart = 360 - esgMath.ScreenAngle(objLineA);
					double sngAngleC = esgMath.ScreenAngle(objLineC);
					sngArcSweep = esgMath.ScreenAngle(objLineA) - sngAngleC;
				} else {
				    sngArcStart = -esgMath.ScreenAngle(objLineA);
				    double sngAngleC = esgMath.ScreenAngle(objLineC);
                    sngArcSweep = esgMath.ScreenAngle(objLineA) + (360 - sngAngleC);
				}
			}
			// A sweep over 360 is wrapped once. The arc is drawn only for a sweep under 360 and a
			// rectangle with non-zero width and height.
			if (sngArcSweep > 360) {
				sngArcSweep = sngArcSweep - 360;
			}
			var objRectF = new Rectangle((int) (ptCenter.X - sngArcRadius2), 
										  (int) (ptCenter.Y - sngArcRadius2), 
										  (int) sngArcWidth, 
										  (int) sngArcWidth);
			if (sngArcSweep < 360 && objRectF.Width > 0 && objRectF.Height > 0) {
				var objPen = (Pen)LineStyle.Clone();

			    var sngWidth = (float) (TheRenderBox.Width / TheRenderBox.Extents.Width);
			    var sngLineWidth = sngWidth * 0.8f;
			    objPen.CustomStartCap = new System.Drawing.Drawing2D.AdjustableArrowCap(sngLineWidth, sngLineWidth, false);
			    objPen.CustomEndCap = objPen.CustomStartCap;
			    dc.DrawArc(objPen, objRectF, (float) sngArcStart, (float) sngArcSweep);
			    objPen.Dispose();
			}
		    var strValue = string.Format("{0:0.0}°", sngAngleTo);
			double sngTextScale = _TextScale * 3.0F;

			using (var objFormat = new StringFormat()) {
			    objFormat.LineAlignment = StringAlignment.Center;
			    objFormat.Alignment = StringAlignment.Center;
			    PointF ptText = (PointF) ptCenter.Project(ptCenter.Distance(ptA), esgMath.ScreenAngle(Center.Angle(ptMidLine)));
			    var objFont = new Font("Arial Unicode MS", (float) (TheRenderBox.Width / TheRenderBox.Extents.Width * sngTextScale * TheRenderBox.TextScale), GraphicsUnit.Pixel);
			    var sngTextSize = dc.MeasureString(strValue, objFont);
			    var objMatrix = dc.Transform;
			    dc.TranslateTransform(ptText.X, ptText.Y);
			    if (FillStyle != null) {
			        dc.FillRectangle(FillStyle, -(sngTextSize.Width / 2), -(sngTextSize.Height / 2), sngTextSize.Width, sngTextSize.Height);
			    }
			    dc.DrawString(strValue, objFont, new SolidBrush(_TextColor), 0, 0, objFormat);
			    dc.ResetTransform();
			    dc.Transform = objMatrix;
			    objFormat.Dispose();
			}
		}

		/// <summary>
		/// Handle 1 is the vertex, 2 is Start and 3 is End. GetHandle returns a new point at
		/// Start's position for any other number.
		/// </summary>
		public override int HandleCount {
			get { return 3; }
		}

		public override void Move(double deltaX, double deltaY) {
			Center.X = Center.X + deltaX;
			Center.Y = Center.Y + deltaY;
			base.Move(deltaX, deltaY);
		}

		public override esgPoint GetHandle(int handleNumber) {
            switch (handleNumber) {
			case 1:
				// middle point
				return Center;

			case 2:
				// Start Point
				return Start;

			case 3:
				// End Point
				return End;
			}
			return new esgPoint(Start.X, Start.Y);
		}

		public override Cursor GetHandleCursor(int handleNumber) {
			return Cursors.SizeAll;
		}

		public override esgPoint OrthoRefPoint(int Handle) {
			// Handles 2 and 3 are constrained relative to the vertex, and the vertex handle has no
			// reference point.
			if (Handle == 3) {
				return Center;
			}
			if (Handle == 2) {
				return Center;
			}
			return esgPoint.NullPoint();
		}

		public override void MoveHandleTo(esgPoint point, int handleNumber) {
		    switch (handleNumber) {
			// Moving the vertex translates the whole angle: each arm keeps its direction, and both
			// take the Start arm's length.
			case 1:
				var sngAngle1 = Center.Angle(Start);
				var sngAngle2 = Center.Angle(End);
				var dblLength = Center.Distance(Start);
				Center = point;
				Start = Center.Project(dblLength, sngAngle1);
				End = Center.Project(dblLength, sngAngle2);
				break;

			// Start moves freely, and End is reprojected to Start's new radius along End's old
			// direction, so the arms stay equal in length. Handle 3 does the same with the roles
			// swapped.
			case 2:
				Start = point;
				End = Center.Project(Center.Distance(Start), Center.Angle(End));
				break;

			case 3:
				End = point;
				Start = Center.Project(Center.Distance(End), Center.Angle(Start));
				break;
			}
            
			// Runs after every call, including handle numbers that changed nothing.
			Invalidate();
		}

		/// <summary>
		/// The hit area is built in view coordinates as one open path along both arms, widened with
		/// AreaPen. If Widen throws, the exception is swallowed and the region is built from the
		/// unwidened path.
		/// </summary>
		protected override void CreateObjects(RenderBox TheRenderBox) {
			var ptStart = (esgPoint) TheRenderBox.TransWorldToView(Start);
			var ptEnd = (esgPoint) TheRenderBox.TransWorldToView(End);
			var ptCenter = (esgPoint) TheRenderBox.TransWorldToView(Center);
			AreaPath = new GraphicsPath();
			AreaPath.AddLine((float) ptStart.X, (float) ptStart.Y, (float) ptCenter.X, (float) ptCenter.Y);
			AreaPath.AddLine((float) ptCenter.X, (float) ptCenter.Y, (float) ptEnd.X, (float) ptEnd.Y);
			try {
				AreaPath.Widen(AreaPen);
			} catch {
			}
			AreaRegion = new Region(AreaPath);
		}

		public override string Readout(IFormatReadout Formatter) {
		    var sngAngleA = Center.Angle(Start);
		    var sngAngleB = Center.Angle(End);

		    // Applies the same smaller-sweep choice as Draw, so the readout matches the drawn arc.
		    var sngSweepCW = esgMath.Sweep(sngAngleA, sngAngleB, ArcDirections.Clockwise);
		    var sngSweepCCW = esgMath.Sweep(sngAngleA, sngAngleB, ArcDirections.CounterClockwise);
		    float sngSweep;
		    if (sngSweepCW < sngSweepCCW) {
                sngSweep = sngSweepCW;
		    } else {
                sngSweep = sngSweepCCW;
		    }
			return string.Format("Start {0}  End {1}  Sweep {2}", Formatter.FormatAngle(sngAngleA), Formatter.FormatAngle(sngAngleB), Formatter.FormatAngle(sngSweep));
		}

		/// <summary>
		/// Adds the vertex, text scale and text colour to the base attributes; Text and Alignment
		/// are not written.
		/// </summary>
		public override void XMLNodeSave(XmlElement Node) {
			base.XMLNodeSave(Node);
			sytarexXML.AddAttribute(Node, "PointCenter", Center.XMLString);
			sytarexXML.AddAttribute(Node, "TextScale", _TextScale);
			sytarexXML.AddAttribute(Node, "TextColor", _TextColor);
		}

		public override void XMLNodeLoad(XmlElement Node) {
			base.XMLNodeLoad(Node);
			// Reads the same three attributes back after the base load.
			Center.XMLString = sytarexXML.GetAttribute(Node, "PointCenter");
            _TextScale = sytarexXML.GetAttributeFloat(Node, "TextScale");
            _TextColor = sytarexXML.GetAttributeColor(Node, "TextColor");
		}

		public Color TextColor {
			set { _TextColor = value; }
			get { return _TextColor; }
		}

		public float TextScale {
			set { _TextScale = value; }
			get { return _TextScale; }
		}

        public override void DxfExport(StringBuilder Buffer) {
        }
	}
}
