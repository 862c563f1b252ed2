using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.Serialization;


namespace GalmeRix {
	/// <summary>
	/// An esgRedline derived class that draws a string.
	/// </summary>
	class esgTextBox : esgRectangle, IGeometryText {
		protected Color _TextColor = Color.Black;
		protected float _TextScale = 1.4f;

		public string Text = "";

		public esgTextBox() {
			//Tell rayTracer not to process
			this.CanRayTrace = false;
		}
		public esgTextBox(System.Drawing.Color Color, float Weight, double StartX, double StartY, double EndX, double EndY)
			: base(Color, Weight, StartX, StartY, EndX, EndY) {
			//Tell rayTracer not to process
			this.CanRayTrace = false;
		}
		public esgTextBox(double StartX, double StartY, double EndX, double EndY)
			: base(StartX, StartY, EndX, EndY) {
			//Tell rayTracer not to process
			this.CanRayTrace = false;
		}
		public esgTextBox(esgPoint Start, esgPoint End)
			: base(Start, End) {
			//Tell rayTracer not to process
			this.CanRayTrace = false;
		}
		public esgTextBox(System.Drawing.Color Color, float Weight, esgPoint Start, esgPoint End)
			: base(Color, Weight, Start, End) {
			//Tell rayTracer not to process
			this.CanRayTrace = false;
		}


		public override esgGraphic Clone() {
			esgTextBox newTextBox = new esgTextBox();
			newTextBox.Copy(this);
			return newTextBox;
		}

		/// <summary>
		/// This extends the base copy with the text fields; Clone relies on it to carry the text,
		/// scale and colour.
		/// </summary>
		public void Copy(esgTextBox Source) {
			base.Copy(Source);
			this.Text = Source.Text;
			this._TextScale = Source._TextScale;
			this._TextColor = Source._TextColor;
		}

		public override string GeometryTypeName {
			get { return "Textbox"; }
		}

		public override esgLine[] Lines() {
			return null;
		}

		public override bool PointInObject(esgPoint PointView, RenderBox TheRenderBox) {
			PointView = TheRenderBox.TransViewToWorld(PointView);
			// The test runs in world space, so Top must be the larger Y value.
			return (PointView.X >= Left && PointView.X <= Right && PointView.Y <= Top && PointView.Y >= Bottom);
		}

		public override void XMLNodeSave(System.Xml.XmlElement Node) {
			base.XMLNodeSave(Node);
			selnoMex.sytarexXML.AddAttribute(Node, "Text", Text);
			selnoMex.sytarexXML.AddAttribute(Node, "Scale", this._TextScale);
			selnoMex.sytarexXML.AddAttribute(Node, "TextColor", this._TextColor);
		}

		public override void XMLNodeLoad(System.Xml.XmlElement Node) {
			base.XMLNodeLoad(Node);
			Text = selnoMex.sytarexXML.GetAttribute(Node, "Text");
			// The scale and colour are read back under the same attribute names that XMLNodeSave
			// writes.
			this._TextScale = selnoMex.sytarexXML.GetAttributeFloat(Node, "Scale");
			this._TextColor = selnoMex.sytarexXML.GetAttributeColor(Node, "TextColor");
		}

		/// <summary>
		/// Draw the esgRedlineText graphic.
		/// </summary>
		/// <param name="dc">The dc to be drawn into.</param>
		/// <param name="TheRenderBox">The esgRenderBox control being drawn to.</param>
		/// <remarks></remarks>
		public override void Draw(RenderBox TheRenderBox, System.Drawing.Graphics dc) {
			PointF Start = TheRenderBox.TransWorldToView(this.Start);
			PointF End = TheRenderBox.TransWorldToView(this.End);
			PointF location = new PointF();
			// The corners can be in any order, so the smaller view coordinates are taken as the
			// top-left.
			if ((Start.X < End.X)) {
				location.X = Start.X;
			} else {
				location.X = End.X;
			}
			if ((Start.Y < End.Y)) {
				location.Y = Start.Y;
			} else {
				location.Y = End.Y;
			}
			SizeF Size = new SizeF(System.Math.Abs(End.X - Start.X), System.Math.Abs(End.Y - Start.Y));
			RectangleF TheRectangle = new RectangleF(location.X, location.Y, Size.Width, Size.Height);
			//Draw the background of the rectangle
			if ((this.FillStyle != null))
				dc.FillRectangle(this.FillStyle, TheRectangle);

			//Draw the text in the rectangle
			using (Font TempFont = new Font("Arial Unicode MS", (float)(TheRenderBox.Width / TheRenderBox.Extents.Width) * (3 * this._TextScale), System.Drawing.GraphicsUnit.Pixel)) {
				dc.DrawString(this.Text, TempFont, new SolidBrush(this._TextColor), TheRectangle);
			}

			//Draw the rectangle around the text
			dc.DrawRectangle(this.LineStyle, location.X, location.Y, Size.Width, Size.Height);

			//If esgRedline is selected then draw a dotted hightlight around it.
			if ((Selected)) {
				using (Pen TempPen = new Pen(Color.Gray)) {
					TempPen.DashStyle = DashStyle.Dash;
					dc.DrawRectangle(TempPen, location.X, location.Y, Size.Width, Size.Height);
				}
			}
		}

		public Color TextColor {
			get { return this._TextColor; }
			set { this._TextColor = value; }
		}

		public float TextScale {
			get { return this._TextScale; }
			set { this._TextScale = value; }
		}


	}


}
