/*
 * Draws a callout: a line from Start to End with an arrowhead at Start and text beside End. Line
 * geometry, pen, fill, hit path and base XML come from esgLine, and this class adds text, text
 * colour and text scale. The text goes to the right of End, or to the left when End lies left of
 * Start. BoundingPoints measures the text on a scratch 1x1 bitmap to estimate world-space bounds.
 * Draw and GetTextBoundingRectangle build the same view-space font and padding, so a change to one
 * has to be matched in the other.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using selnoMex;
using System.Text;

namespace GalmeRix
{
	/// <summary>
	/// A CALLOUT is used to define text at a point with a line linking the coordinates and the text.
	/// </summary>
	public class esgCallOut : esgLine, IGeometryText, IGeometryFill
	{
		/// <summary>
		/// Color of the text.
		/// </summary>
		protected Color _TextColor = Color.Green;
		/// <summary>
		/// Scale for text.
		/// </summary>
		protected internal float _TextScale = 1;

		public string Text = "Text";

		#region Constructor Methods
		/// <summary>
		/// Constructs a new CALLOUT object.
		/// </summary>
		public esgCallOut()
		{
			// Every constructor clears CanRayTrace, and any new constructor should do the same.
			CanRayTrace = false;
		}
		/// <summary>
		/// Constructs a new CALLOUT object.
		/// </summary>
		/// <param name="StartX">The X ordinate for the start of the callout line.</param>
		/// <param name="StartY">The Y ordinate for the start of the callout line.</param>
		/// <param name="EndX">The X ordinate for the end of the callout line.</param>
		/// <param name="EndY">The Y ordinate for the end of the callout line.</param>
		/// <param name="Text">The text to be displayed at the END point.</param>
		public esgCallOut(double StartX, double StartY, double EndX,
			double EndY, string Text)
			: base(StartX, StartY, EndX, EndY)
		{
			this.Text = Text;
			CanRayTrace = false;
		}
		/// <summary>
		/// Constructs a new CALLOUT object.
		/// </summary>
		/// <param name="Start">The WorldPoint indicating the starting point for the line.</param>
		/// <param name="End">The WorldPoint indicating the ending point for the line.</param>
		/// <param name="Text">The text to be displayed at the END point.</param>
		public esgCallOut(esgPoint Start, esgPoint End, string Text)
			: base(Start, End)
		{
			this.Text = Text;
			CanRayTrace = false;
		}
		/// <summary>
		/// Constructs a new CALLOUT object.
		/// </summary>
		/// <param name="Pen">The Pen object to draw the line with.</param>
		/// <param name="Start">The WorldPoint indicating the starting point for the line.</param>
		/// <param name="End">The WorldPoint indicating the ending point for the line.</param>
		/// <param name="Text">The text to be displayed at the END point.</param>
		public esgCallOut(Pen Pen, esgPoint Start, esgPoint End, string Text)
			: base(Pen, Start, End)
		{
			this.Text = Text;
			CanRayTrace = false;
		}
		#endregion
 
		#region Overrides
		public override esgGraphic Clone()
		{
			esgCallOut newCallOut = new esgCallOut();

			// Clone starts from a default instance and relies on Copy to bring over both the line
			// state and the text fields.
			newCallOut.Copy(this);

			return newCallOut;
		}

		internal void Copy(esgCallOut Source)
		{
			// The base state is copied first, then the three text fields that only this class
			// holds.
			base.Copy(Source);

			_TextColor = Source._TextColor;
			_TextScale = Source._TextScale;
			Text = Source.Text;
		}

		public override esgPoint[] BoundingPoints()
		{
			using (StringFormat fmt = new StringFormat())
			{
				using (Bitmap bmp = new Bitmap(1, 1))
				{
					using (Graphics dc = Graphics.FromImage(bmp))
					{
						// The text is measured with a font of 2*scale pixels and the result is
						// treated directly as world units. Draw uses 3*scale world units converted
						// to pixels, so these bounds are only an estimate.
						using (Font fnt = new Font("Arial Unicode MS", (2F * _TextScale), GraphicsUnit.Pixel))
						{
							if (this.End.X < this.Start.X)
							{
								fmt.Alignment = StringAlignment.Far;
							}
							else
							{
								fmt.Alignment = StringAlignment.Near;
							}
							fmt.LineAlignment = StringAlignment.Center;

							//---get the size of the string.
							SizeF sz = dc.MeasureString(this.Text, fnt, new PointF(0, 0), fmt);
							float scalePad = 1.5f;
							//---determine the area for the string at the end.
							esgRectangle rect = new esgRectangle(End.X, this.End.Y + sz.Height, this.End.X + (sz.Width * scalePad), this.End.Y - sz.Height);
							if (this.End.X < this.Start.X)
							{
								rect.Move(-sz.Width * scalePad, 0);
							}
							//---return the bounding points
							return new esgPoint[] { Start, rect.TopLeft, rect.TopRight, rect.BottomLeft, rect.BottomRight };
						}
					}
				}
			}
		}

		public override string GeometryTypeName
		{
			get { return "CallOut"; }
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc)
		{
			// The arrow cap grows with TransformScale. The pen is cloned so that setting caps does
			// not change LineStyle.
			float arrowSize = TheRenderBox.TransformScale * 1.2F;
			Pen pen = (Pen)this.LineStyle.Clone();
			using (AdjustableArrowCap cap = new AdjustableArrowCap(arrowSize, arrowSize, false)) pen.CustomStartCap = cap;
			pen.EndCap = LineCap.Flat;
			esgPoint pointStart = (esgPoint)TheRenderBox.TransWorldToView(Start);
			esgPoint pointEnd = (esgPoint)TheRenderBox.TransWorldToView(End);
			dc.DrawLine(pen, (Point)pointStart, (Point)pointEnd);

			//Draw string centered on the end point.
			if (this.Length < 1) return;
			// A callout shorter than 1 unit in Length returns before this block, so it shows the
			// line but no text.
			using (StringFormat fmt = new StringFormat())
			{
				// The pad is 3*scale pixels and is negated for left-side text, so the text always
				// moves away from End.
				float textPad = 3 * _TextScale;
				if (this.End.X < this.Start.X)
				{
					fmt.Alignment = StringAlignment.Far;
					textPad *= -1;
				}
				else
				{
					fmt.Alignment = StringAlignment.Near;
				}
				fmt.LineAlignment = StringAlignment.Center;
				PointF p = TheRenderBox.TransWorldToView(End);
				// Font pixel size is the view width divided by the extents width, times 3*scale,
				// which is 3*scale world units in pixels. For example, 800 px showing 400 units at
				// scale 1 gives a 6 px font.
				using (Font fnt = new Font("Arial Unicode MS",
					(float)(TheRenderBox.Width / TheRenderBox.Extents.Width) * (3F * _TextScale), GraphicsUnit.Pixel))
				{
					SizeF sz = dc.MeasureString(this.Text, fnt, new PointF(p.X, p.Y), fmt);
					using (Pen outlinePen = new Pen(pen.Color, pen.Width))
					{
						// Without a fill, a vertical tick as tall as the text marks End. With a
						// fill, a filled and outlined box goes behind the text.
						if (this.FillStyle == null)
						{
							dc.DrawLine(outlinePen
								, (float)pointEnd.X
								, (float)pointEnd.Y - (sz.Height / 2)
								, (float)pointEnd.X
								, (float)pointEnd.Y + (sz.Height / 2));
						}
						else
						{
							Rectangle rect = new Rectangle((int)p.X
								, (int)(p.Y - (sz.Height / 2))
								, (int)(sz.Width + (textPad * 2))
								, (int)sz.Height);
							if (this.End.X < this.Start.X)
							{
								// For left-side text the box is shifted left by the text width so
								// it sits under the right-aligned string.
								rect.X -= (int)sz.Width;
							}
							dc.FillRectangle(this.FillStyle, rect);
							dc.DrawRectangle(outlinePen, rect);
						}
					}
					// With Far alignment, the string's right edge sits at p.X + textPad, which is
					// negative on the left side.
					dc.DrawString(this.Text
						, fnt
						, new SolidBrush(this._TextColor)
						, p.X + textPad, p.Y, fmt);
				}
			}
			pen.Dispose();
		}

		/// <summary>
		/// Uses the same font, alignment and side rule as Draw but no pad. The measured width is
		/// doubled, and the result is a view-space rectangle centred vertically on End.
		/// </summary>
		public Rectangle GetTextBoundingRectangle(RenderBox TheRenderBox, Graphics dc)
		{
			using (StringFormat fmt = new StringFormat())
			{
				float textPad = 3 * _TextScale;
				if (this.End.X < this.Start.X)
				{
					fmt.Alignment = StringAlignment.Far;
					textPad *= -1;
				}
				else
				{
					fmt.Alignment = StringAlignment.Near;
				}
				fmt.LineAlignment = StringAlignment.Center;
				PointF p = TheRenderBox.TransWorldToView(End);
				using (Font fnt = new Font("Arial Unicode MS",
					(float)(TheRenderBox.Width / TheRenderBox.Extents.Width) * (3F * _TextScale), GraphicsUnit.Pixel))
				{
					SizeF sz = dc.MeasureString(this.Text, fnt, new PointF(p.X, p.Y), fmt);
					sz.Width *= 2;
					Rectangle rect = new Rectangle((int)p.X, (int)(p.Y - sz.Height / 2),
						(int)sz.Width, (int)sz.Height);
					if (this.End.X < this.Start.X)
					{
						rect.X -= (int)sz.Width;
					}
					return rect;
				}
			}
		}
		/// <summary>
		/// Creates Path and Region items for callout line and handle.
		/// </summary>
		/// <param name="TheRenderBox">The instance of the drawing area.</param>
		protected override void CreateObjects(RenderBox TheRenderBox)
		{
			//---convert start and end points to view
			esgPoint fromPt = (esgPoint)TheRenderBox.TransWorldToView(Start);
			esgPoint toPt = (esgPoint)TheRenderBox.TransWorldToView(End);
			esgPoint center = (esgPoint)TheRenderBox.TransWorldToView(Center);

			AreaPath = new GraphicsPath();
			// The path runs Start to Center to End, which is the same straight line split in two.
			AreaPath.AddLine((float)fromPt.X, (float)fromPt.Y, (float)center.X, (float)center.Y);
			AreaPath.AddLine((float)center.X, (float)center.Y, (float)toPt.X, (float)toPt.Y);
			try
			{
				// If Widen throws, the exception is swallowed and the region is built from the
				// unwidened path.
				AreaPath.Widen(AreaPen);
			}
			catch { }
			AreaRegion = new Region(AreaPath);
		}
		/// <summary>
		/// Saves the CALLOUT properties to a supplied XMLNode.
		/// </summary>
		/// <param name="Node">The XmlElement to set the property values of.</param>
		public override void XMLNodeSave(XmlElement Node)
		{
			// The base attributes are written first, then the three callout attributes.
			// XMLNodeLoad reads the same names.
			base.XMLNodeSave(Node);

			sytarexXML.AddAttribute(Node, "Text", Text);
			sytarexXML.AddAttribute(Node, "TextScale", _TextScale);
			sytarexXML.AddAttribute(Node, "TextColor", _TextColor);
		}
		/// <summary>
		/// Loads the CALLOUT properties from a supplied XMLNode.
		/// </summary>
		/// <param name="Node">The XmlElement to load the property values from.</param>
		public override void XMLNodeLoad(XmlElement Node)
		{
			base.XMLNodeLoad(Node);

			// The attribute names must match those written by XMLNodeSave.
			Text = sytarexXML.GetAttribute(Node, "Text");
			_TextScale = sytarexXML.GetAttributeFloat(Node, "TextScale");
			_TextColor = sytarexXML.GetAttributeColor(Node, "TextColor");
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the color to draw the text with.
		/// </summary>
		public Color TextColor
		{
			get { return _TextColor; }
			set { _TextColor = value; }
		}
		/// <summary>
		/// Gets or sets the current text scale.
		/// </summary>
		public float TextScale
		{
			get { return _TextScale; }
			set { _TextScale = value; }
		}
		#endregion

		/// <summary>
		/// Export writes nothing for callouts.
		/// </summary>
		public override void DxfExport(StringBuilder Buffer)
		{
		}
	}

}
