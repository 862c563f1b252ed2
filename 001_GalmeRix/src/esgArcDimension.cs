/*
 * Arc-shaped dimension that labels the length of an arc held by its base class (centre, radius,
 * start and end angles, direction). Draw places an extension tick at each end of the arc and an
 * arrowed dimension arc just outside the radius. It also draws a label rotated by ArcCenterAngle
 * and placed on that arc. Clone copies the geometry and every dimension setting, while
 * CloneGeometry copies only the geometry. XML storage adds the text scale, colour and prefix text
 * to the base attributes.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Xml;

namespace GalmeRix {
	public class esgArcDimension : esgArcCenter {
		public TextAlignmentEnum Alignment = TextAlignmentEnum.CC;
		public bool HideEndHandle;
		public bool HideStartHandle;
		/// <summary>
		/// World-unit offset: the dimension arc is drawn at Radius + HandleHeight/2, and the ticks
		/// reach 2 units beyond that.
		/// </summary>
		public double HandleHeight = 10;
		public bool NegativeValue;
		public string OverrideLabel = "";
		public string Text = "";
		public Color TextColor = Color.Green;
		public float TextScale = 1;

		public esgArcDimension(Pen Line, esgPoint Center, double Radius, float AngleStart, float AngleEnd, ArcDirections Direction) : base(Line, Center, Radius, AngleStart, AngleEnd, Direction) {
		}

		public esgArcDimension(esgPoint Center, double Radius, float AngleStart, float AngleEnd, ArcDirections Direction) : base(Center, Radius, AngleStart, AngleEnd, Direction) {
		}

		public esgArcDimension(esgPoint Center, esgPoint Start, esgPoint End) : base(Center, Start, End) {
		}

		public esgArcDimension(Pen Line, esgPoint Center, esgPoint Start, esgPoint End) : base(Line, Center, Start, End) {
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc) {
		    // Ticks run from the arc itself outward: with Radius 20 and HandleHeight 10, from 20
		    // to 27 along the start and end angles.
		    var objLeftDimensionLine = new esgLine(Center.Project(Radius, AngleStart), Center.Project(Radius + HandleHeight / 2 + 2, AngleStart));
		    var objRightDimensionLine = new esgLine(Center.Project(Radius, AngleEnd), Center.Project(Radius + HandleHeight / 2 + 2, AngleEnd));
		    if (!HideStartHandle) {
		        dc.DrawLine(LineStyle, TheRenderBox.TransWorldToView(objLeftDimensionLine.Start), TheRenderBox.TransWorldToView(objLeftDimensionLine.End));
		    }
		    if (!HideEndHandle) {
		        dc.DrawLine(LineStyle, TheRenderBox.TransWorldToView(objRightDimensionLine.Start), TheRenderBox.TransWorldToView(objRightDimensionLine.End));
		    }

		    var ptPosition = (esgPoint)TheRenderBox.TransWorldToView(Center);
			// The dimension arc's radius, Radius + HandleHeight/2 (25 in that example), converted
			// to pixels to size the bounding square.
			var sngOffsetV = (float)(TheRenderBox.TransWorldToView(Radius + HandleHeight / 2));
			var objRectF = new Rectangle((int)(ptPosition.X - sngOffsetV), 
										  (int)(ptPosition.Y - sngOffsetV), 
										  (int)(sngOffsetV * 2), 
										  (int)(sngOffsetV * 2));
			float sngStart;
		    // Direction decides which end angle the GDI+ arc starts from. The angle is then
		    // mirrored as 360 - angle because DrawArc measures clockwise from the x axis.
		    if (Direction == ArcDirections.Clockwise) {
		        sngStart = AngleStart;
		    } else {
		        sngStart = AngleEnd;
		    }
		    sngStart = (float)esgMath.FixAngle(360 - sngStart);

	    	float sngWidth = (float)(TheRenderBox.Width / TheRenderBox.Extents.Width);
		    float sngLineWidth = sngWidth * 0.8f;
		    using (var objPen = (Pen)LineStyle.Clone()) {
		        objPen.CustomStartCap = new System.Drawing.Drawing2D.AdjustableArrowCap(sngLineWidth, sngLineWidth, false);
		        objPen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(sngLineWidth, sngLineWidth, false);
		        dc.DrawArc(objPen, objRectF, sngStart, Sweep);
		    }

            // The value is the base Length, negated when NegativeValue is set, formatted by the
            // render box and prefixed with Text. A non-empty OverrideLabel replaces the whole
            // string.
            var dblValue = Length;
            if (NegativeValue) {
                dblValue = -dblValue;
            }
		    var objTextLabel = Text + TheRenderBox.GetDimensionFormat(dblValue);
			if (OverrideLabel.Length > 0) {
				objTextLabel = OverrideLabel;
			}

			var sngTextScale = TextScale * 3.0F;
		    using (var objFormat = new StringFormat()) {
		        esgMath.SetStringFormatAlignment(objFormat, Alignment);
                var objFont = new Font("Arial Unicode MS", sngWidth * sngTextScale * TheRenderBox.TextScale, GraphicsUnit.Pixel);
		        var sngTextSize = dc.MeasureString(objTextLabel, objFont);
		        // The label point lies on the dimension arc, at radius Radius + HandleHeight/2, in
		        // the ArcCenterAngle direction.
		        var ptTextPosition = TheRenderBox.TransWorldToView(Center.Project(Radius + HandleHeight / 2, ArcCenterAngle));
		        var objMatrix = dc.Transform;
		        dc.TranslateTransform(ptTextPosition.X, ptTextPosition.Y);
		        // Rotating by -(ArcCenterAngle - 90) turns the text with the arc. At 90 there is
		        // no rotation, and at 0 the text turns a quarter turn.
		        var sngRotate = ArcCenterAngle - 90;
		        dc.RotateTransform(-sngRotate);
		        // The background box is centred on the label point whatever Alignment says.
		        if (FillStyle != null) {
                    var objRectangleF = new RectangleF(-(sngTextSize.Width / 2), -(sngTextSize.Height / 2), sngTextSize.Width, sngTextSize.Height);
		            dc.FillRectangle(FillStyle, objRectangleF);
		        }
		        dc.DrawString(objTextLabel, objFont, new SolidBrush(TextColor), 0, 0, objFormat);
		        dc.ResetTransform();
		        dc.Transform = objMatrix;
		    }
		}

		public override string GeometryTypeName {
			get { return "Arc Dimension"; }
		}



        /// <summary>
        /// Returns a new dimension with this geometry but default text, handle, sign and label
        /// settings.
        /// </summary>
        public esgArcDimension CloneGeometry() {
            return new esgArcDimension(Center, Radius, AngleStart, AngleEnd, Direction);
        }

        public override esgGraphic Clone() {
            var objDimensionArc = new esgArcDimension(Center, Radius, AngleStart, AngleEnd, Direction);
            objDimensionArc.Copy(this);
			return objDimensionArc;
		}

		/// <summary>
		/// Copies the dimension settings first, then the base settings.
		/// </summary>
		public void Copy(esgArcDimension Source) {
			Text = Source.Text;
			TextScale = Source.TextScale;
			TextColor = Source.TextColor;
			Alignment = Source.Alignment;
			HideEndHandle = Source.HideEndHandle;
			HideStartHandle = Source.HideStartHandle;
			HandleHeight = Source.HandleHeight;
			NegativeValue = Source.NegativeValue;
			OverrideLabel = Source.OverrideLabel;
			base.Copy(Source);
		}

		/// <summary>
		/// Adds only the text scale (stored as Scale), the colour and Text; the handle, sign and
		/// override settings are not saved.
		/// </summary>
		public override void XMLNodeSave(XmlElement Node) {
			base.XMLNodeSave(Node);
            selnoMex.sytarexXML.AddAttribute(Node, "Scale", TextScale);
            selnoMex.sytarexXML.AddAttribute(Node, "TextColor", TextColor);
            selnoMex.sytarexXML.AddAttribute(Node, "Text", Text);
		}

		public override void XMLNodeLoad(XmlElement Node) {
			base.XMLNodeLoad(Node);
            TextScale = selnoMex.sytarexXML.GetAttributeFloat(Node, "Scale");
            TextColor = selnoMex.sytarexXML.GetAttributeColor(Node, "TextColor");
            Text = selnoMex.sytarexXML.GetAttribute(Node, "Text");
		}
	}
}
