/*
 * Draws a linear dimension between two points. The measured distance, formatted by the render box
 * and prefixed with Text, is centered on the Start–End line, with arrows running out to each end,
 * and extension lines reach toward a bar offset by Height. GetDrawReferenceLines builds the base,
 * bar and handle lines that Draw and the hit area in CreateObjects both use, and HandleLine
 * repeats the handle offset for the bounds. Handle 3 sets Height, and the dimension fields are
 * carried through Copy and through XML save and load.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using selnoMex;

namespace GalmeRix
{
	public class esgDimension: esgLine, IGeometryText
	{
		/// <summary>
		/// When set, Draw leaves out the extension line at that end.
		/// </summary>
		public bool HideStartHandle;
		public bool HideEndHandle;
        /// <summary>
        /// Changes only the sign of the displayed measurement; the geometry is not touched.
        /// </summary>
        public bool NegativeValue;
        public TextAlignmentEnum Alignment = TextAlignmentEnum.CC;
        /// <summary>
        /// Offset of the bar from the Start–End line in world units, on the −Height side, which is
        /// why FlipH negates it.
        /// </summary>
        public double Height=10;
        public string Text = "";
		
        protected Color _TextColor = Color.Green;
        protected float _TextScale = 1;

        /// <summary>
        /// Each constructor sets a white FillStyle, which Draw paints behind the text.
        /// </summary>
        public esgDimension()
        {
            FillStyle = new SolidBrush(Color.White);
            CanRayTrace = false;
        }

		public esgDimension(double StartX, double StartY, double EndX, double EndY) : base(StartX,StartY,EndX,EndY)
		{
			FillStyle = new SolidBrush(Color.White);
			CanRayTrace = false;
        }

		public esgDimension(esgPoint Start, esgPoint End) : base(Start,End)
		{
			FillStyle = new SolidBrush(Color.White);
			CanRayTrace = false;
		}

		public override esgGraphic Clone() 
		{
			esgDimension newDimension = new esgDimension();
			newDimension.Copy(this);
			return newDimension;
		}

		internal void Copy(esgDimension Source)
		{
			base.Copy(Source);
			_TextColor = Source._TextColor;
			Alignment = Source.Alignment;
			_TextScale = Source._TextScale;
			Height = Source.Height;
			NegativeValue = Source.NegativeValue;
			HideStartHandle = Source.HideStartHandle;
			HideEndHandle = Source.HideEndHandle;
			Text = Source.Text;
			
		}

		public override void FlipH(esgPoint Center)
		{
			Height = -Height;	
			base.FlipH(Center);
        }

		public override string GeometryTypeName
		{
			get 
			{	
				return "Dimension";
			}
		}

		public override esgPoint[] BoundingPoints()
		{
			esgLine theHandleLine = HandleLine();
			esgPoint[] points = new esgPoint[4];
			points[0] = Start;
			points[1] = End;
			points[2] = theHandleLine.Start;
			points[3] = theHandleLine.End;
			return points;
		}

		public override esgLine[] Lines()
		{
			return null;
		}

		/// <summary>
		/// Offsets the base line by −Height plus the pad, the total that GetDrawReferenceLines
		/// applies in two steps: Height 10 gives −12 and Height 1 gives −2.
		/// </summary>
		public esgLine HandleLine()
		{
			esgLine theLine = new esgLine(Start, End);
			float theHeight = (float)-Height;
			float thePad = -2;
			if (Height < 2)
			{
				thePad = (float)-Height;
			}
			return theLine.ParallelLine(thePad + theHeight);
		}

		public override int HandleCount
		{
			get { return 3;}
		}

		/// <summary>
		/// Handle 3 is the End-side point of the line offset by −Height; an unknown number returns
		/// a new point at Start.
		/// </summary>
		public override esgPoint GetHandle(int handleNumber)
		{
			switch (handleNumber)
			{
				case 1:
					return Start;

				case 2:
					return End;
				
				case 3:
					esgLine theLine = new esgLine(Start,End);
					return theLine.ParallelLine(-Height).End;
			}
			return new esgPoint(Start.X,Start.Y);
		}


		public override System.Windows.Forms.Cursor GetHandleCursor(int handleNumber)
		{
			switch (handleNumber)
			{
				case 3:
					return System.Windows.Forms.Cursors.UpArrow;
			}
			return System.Windows.Forms.Cursors.SizeAll;

		}

		public override void MoveHandleTo(esgPoint point, int handleNumber)
		{
			switch (handleNumber)
			{
				case 1:
					Start = point;
					break;
				case 2:
					End = point;
					break;
				case 3:
					// Height becomes the plain distance from the dragged point to End, which is
					// never negative. A flipped negative Height therefore turns positive, and
					// moving the point along the line's direction also grows it.
					Height = point.Distance(ref End);
					break;
			}
			Invalidate();
		}

		/// <summary>
		/// The hit area is the two extension lines and the bar in view coordinates; GraphicsPath
		/// joins consecutive AddLine calls in one figure, and any exception from Widen is ignored.
		/// </summary>
		protected override void CreateObjects(RenderBox TheRenderBox)
		{
			//dim refrence lines
			esgLine lineHandle,lineBase,lineBar;

			GetDrawReferenceLines(out lineBase, out lineBar, out lineHandle);
        
			//move the reference lines to the renderbox
			lineHandle = TheRenderBox.TransWorldToView(lineHandle);
			lineBar = TheRenderBox.TransWorldToView(lineBar);
			lineBase = TheRenderBox.TransWorldToView(lineBase);

			//make the Area Path
			AreaPath = new GraphicsPath();
			AreaPath.AddLine((float)lineBase.Start.X,(float)lineBase.Start.Y,(float)lineHandle.Start.X,(float)lineHandle.Start.Y);
			AreaPath.AddLine((float)lineBar.Start.X,(float)lineBar.Start.Y,(float)lineBar.End.X,(float)lineBar.End.Y);
			AreaPath.AddLine((float)lineBase.End.X,(float)lineBase.End.Y,(float)lineHandle.End.X,(float)lineHandle.End.Y);

			try
			{
				AreaPath.Widen(AreaPen);
			}
			catch
			{
			}

			//Convert the area path into an area
			AreaRegion = new Region(AreaPath);
        }

		public override void XMLNodeSave(XmlElement Node)
		{
			base.XMLNodeSave (Node);
			sytarexXML.AddAttribute(Node,"Height", Height);
			sytarexXML.AddAttribute(Node,"Scale",_TextScale);
			sytarexXML.AddAttribute(Node,"TextColor",_TextColor);
			sytarexXML.AddAttribute(Node,"Text",Text);
			sytarexXML.AddAttribute(Node,"Alignment",(int)Alignment);
			sytarexXML.AddAttribute(Node,"NegativeValue",NegativeValue);
			sytarexXML.AddAttribute(Node,"HideStartHandle",HideStartHandle);
			sytarexXML.AddAttribute(Node,"HideEndHandle",HideEndHandle);
		}

		public override void XMLNodeLoad(XmlElement Node)
		{
			base.XMLNodeLoad(Node);
			Height = sytarexXML.GetAttributeDouble(Node,"Height");
			_TextScale = sytarexXML.GetAttributeFloat(Node,"Scale");
			_TextColor = sytarexXML.GetAttributeColor(Node,"TextColor");
			Text = sytarexXML.GetAttribute(Node,"Text");
			// Alignment falls back to CC when the attribute is absent.
			Alignment = (TextAlignmentEnum)sytarexXML.GetAttributeInt(Node,"Alignment",(int)TextAlignmentEnum.CC);
			NegativeValue = sytarexXML.GetAttributeBool(Node,"NegativeValue");
			HideStartHandle = sytarexXML.GetAttributeBool(Node,"HideStartHandle");
			HideEndHandle = sytarexXML.GetAttributeBool(Node,"HideEndHandle");
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc)
		{
			//dont draw if the start and end are the same
			if (Start == End)
			{
				return;
			}

			// Tripled, so with the render box's TextScale at 1 the font's em size starts at three
			// world units.
			float TheScale = this._TextScale * 3;


			//dim refrence lines
			esgLine lineBase,lineBar,lineHandle;

			GetDrawReferenceLines(out lineBase, out lineBar, out lineHandle);

			if (!HideStartHandle)
			{
				dc.DrawLine(LineStyle,TheRenderBox.TransWorldToView(lineBase.Start),TheRenderBox.TransWorldToView(lineHandle.Start));
			}
			if (!HideEndHandle)
			{
				dc.DrawLine(LineStyle,TheRenderBox.TransWorldToView(lineBase.End),TheRenderBox.TransWorldToView(lineHandle.End));
			}
			// The value is the world length from Start to End, whatever the Height.
			float dimValue = (float)lineBase.Length;
			if (NegativeValue)
			{
				dimValue = (dimValue * -1);
			}
			string TheText = Text + TheRenderBox.GetDimensionFormat(dimValue);
			

			using (StringFormat format = new StringFormat())
			{
				esgMath.SetStringFormatAlignment(format,Alignment);
    
				//Calculate the font size
				float theFontSize = (float)(TheRenderBox.Width / TheRenderBox.Extents.Width);
				// Width over Extents.Width is pixels per world unit: an 800-pixel box showing 400
				// units gives 2, and with TheScale 3 the font is 6 pixels times the render box's
				// TextScale.
				Font theFont = new Font("Arial Unicode MS", theFontSize * TheScale * TheRenderBox.TextScale, GraphicsUnit.Pixel);

				//Fix the font size if it doesnt fit
				SizeF TheTextSize = dc.MeasureString(TheText,theFont);
				// The font shrinks in 1% steps until the text fits inside the base line's
				// on-screen length.
				while (TheTextSize.Width > TheRenderBox.TransWorldToView(lineBase).Length)
				{
					TheScale *= (float)0.99;
					theFont.Dispose();
					theFont = new Font("Arial Unicode MS", theFontSize * TheScale * TheRenderBox.TextScale, GraphicsUnit.Pixel);
					TheTextSize = dc.MeasureString(TheText,theFont);
				}

				//Calculate textsize and offsetdistance
				float textOffset =(float)((lineBase.Length - TheRenderBox.TransViewToWorld(TheTextSize.Width)) /2);

				//Get the reference location
				PointF originP = TheRenderBox.TransWorldToView(lineBase.Center);

				//Translate the drawing cursor
				System.Drawing.Drawing2D.Matrix orgTransform = dc.Transform;
				dc.TranslateTransform(originP.X,originP.Y);

				//Check if angle is upside down
				float theAngle = this.Angle;
				// Angle 270 gets +90, the same turn that 90 gets from −90 − 180, so both vertical
				// directions read the same way. Other angles from 90 to 270 add 180 so the text is
				// not upside down.
				if (theAngle == 270) 
				{
					dc.RotateTransform(90);
				}
					//Check if the angle is between 90 and 270
				else	if (theAngle >= 90 && theAngle <= 270)  
				{
					dc.RotateTransform(-theAngle - 180);
				}
					//Rotate the drawing cursor to the correct angle
				else 
				{
					dc.RotateTransform(-theAngle);
				}

				//Draw the text
				if (this.FillStyle != null)
				{
					// The background box is centered on the origin at the measured text size.
					dc.FillRectangle(FillStyle,-TheTextSize.Width / 2,-TheTextSize.Height / 2,TheTextSize.Width,TheTextSize.Height); 
				}

				dc.DrawString(TheText, theFont, new SolidBrush(_TextColor),0,0, format);
				theFont.Dispose();

				dc.ResetTransform();
				dc.Transform = orgTransform;

				float arrowSize = theFontSize * 0.8f;

				// Each arrow runs inward from an end for textOffset, half the world length left
				// beside the text; a 100-unit base with 20-unit text gives 40, so the arrows stop
				// at the text's edges. The pen is cloned so the cap is not set on the shared
				// LineStyle.
				esgLine arrowLeft = new esgLine(lineBase.Start,lineBase.Start.Project(textOffset,lineBase.Angle));
				arrowLeft.LineStyle = (Pen)LineStyle.Clone();
				arrowLeft.LineStyle.CustomStartCap = new  AdjustableArrowCap(arrowSize,arrowSize,false);
				dc.DrawLine(arrowLeft.LineStyle,TheRenderBox.TransWorldToView(arrowLeft.Start),TheRenderBox.TransWorldToView(arrowLeft.End));

				arrowLeft = new esgLine(lineBase.End,lineBase.End.Project(textOffset,180 + lineBase.Angle));
				arrowLeft.LineStyle = (Pen)LineStyle.Clone();
				arrowLeft.LineStyle.CustomStartCap = new  AdjustableArrowCap(arrowSize,arrowSize,false);
				dc.DrawLine(arrowLeft.LineStyle,TheRenderBox.TransWorldToView(arrowLeft.Start),TheRenderBox.TransWorldToView(arrowLeft.End));
			}
		}

		/// <summary>
		/// The bar is offset by −Height, and the handle line lies a pad beyond it: 2 units, or
		/// Height itself when Height is under 2. Height 10 puts bar and handle at −10 and −12,
		/// Height 1 puts them at −1 and −2, and Height 0 makes all three lines coincide.
		/// </summary>
		private void GetDrawReferenceLines(out esgLine lineBase,out esgLine lineBar,out esgLine lineHandle)
		{
			lineBase = new esgLine(Start, End);
			float theHeight = (float)-Height;
			float thePad = -2;
			if (Height < 2)
			{
				thePad = (float)-Height;
			}
			lineBar = lineBase.ParallelLine(theHeight);
			lineHandle = lineBar.ParallelLine(thePad);


		}

		public Color TextColor
		{
			get {return _TextColor;}
			set {_TextColor = value;}
		}

		/// <summary>
		/// Multiplied by 3 in Draw and saved as the Scale attribute.
		/// </summary>
		public float TextScale
		{
			get { return _TextScale;}
			set { _TextScale = value;}
		}
    }
}
