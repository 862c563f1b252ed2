/*
 * Draws a polyline as a dimension. The path is stroked with an arrow cap at its final point, and
 * the polyline's length, formatted by the render box, is written centred on the last segment and
 * rotated to match it. Text colour and a per-shape text scale are kept in two fields, exposed
 * through IGeometryText and saved and loaded as XML alongside the base polyline attributes. Every
 * constructor forwards to the matching polyline constructor and then turns ray tracing off.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using selnoMex;

namespace GalmeRix
{
    public class esgPolyDimension : esgPolyline, IGeometryText
    {
        /// <summary>
        /// These defaults apply until they are set through the properties or replaced by
        /// XMLNodeLoad; _TextScale multiplies the render box's own TextScale.
        /// </summary>
        protected Color _TextColor = Color.Green;
        protected float _TextScale = 1.0F;

        public esgPolyDimension()
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(esgPoint StartPoint) : base(StartPoint)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(esgLine StartLine) : base(StartLine)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(Color Color, float Weight, esgPoint StartPoint) : base(Color, Weight, StartPoint)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(double X, double Y) : base(X, Y)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(Color Color, float Weight, double X, double Y) : base(Color, Weight, X, Y)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(Color Color, float Weight, esgPoint[] ThePoints) : base(Color, Weight, ThePoints)
        {
            CanRayTrace = false;
        }

        public esgPolyDimension(esgPoint[] ThePoints) : base(ThePoints)
        {
            CanRayTrace = false;
        }

        /// <summary>
        /// A blank instance is built and filled by Copy so that the clone is an esgPolyDimension
        /// rather than a plain polyline.
        /// </summary>
        public override esgGraphic Clone()
        {
            esgPolyDimension copy = new esgPolyDimension();
            copy.Copy(this);
            copy._TextColor = _TextColor;
            copy._TextScale = _TextScale;
            return copy;
        }

        public override string GeometryTypeName
        {
            get
            {
                return "Poly Dimension";
            }
        }

        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            // draw a vectored Dimension with angled handles
            using (Pen tmpPen = (Pen)LineStyle.Clone())
            {
                tmpPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;

                // View width over world width gives pixels per world unit, so the arrow grows with
                // zoom: an 800 px box showing 400 units gives 2 × 1.8 = 3.6.
                float CapSize = (float)((TheRenderBox.Width / TheRenderBox.Extents.Width) * 1.8F);
                tmpPen.CustomEndCap = new AdjustableArrowCap(CapSize, CapSize, false);

                PointF[] DrawPoints = TheRenderBox.TransWorldToView(Points);
                if (DrawPoints.Length > 1)
                {
                    dc.DrawLines(tmpPen, DrawPoints);
                }
            }

            // The label is the Length of the whole polyline, even though it is placed on the last
            // segment only.
            string TextString = TheRenderBox.GetPolyDimensionFormat(Length);
            {
                if (Points.Count > 1)
                {
                    PointF ptLastSegmentCenter = TheRenderBox.TransWorldToView(LastSegment().Center);
                    // The font size in pixels uses the same zoom factor: with 2 px per unit and
                    // both text scales at 1, the text is 2 px tall.
                    float sngFontSize = (float)(TheRenderBox.Width / TheRenderBox.Extents.Width) * this._TextScale * TheRenderBox.TextScale;

                    Font TextFont = new Font("Arial Unicode MS", sngFontSize, GraphicsUnit.Pixel);
                    // The current transform is kept so the translation and rotation below can be
                    // undone after the label is drawn.
                    Matrix matOld = dc.Transform;
                    dc.TranslateTransform(ptLastSegmentCenter.X, ptLastSegmentCenter.Y);
                    float fAngle = LastSegment().Angle;

                    // Angles from 90 to 270 would draw the text upside down, so they get a further
                    // half turn: 180 gives -360, which is level text. Exactly 270 is caught first
                    // and rotated by 90.
                    if (fAngle == 270F)
                    {
                        dc.RotateTransform(90F);
                    }
                    else if ((fAngle >= 90F) && (fAngle <= 270F))
                    {
                        dc.RotateTransform(-fAngle - 180F);
                    }
                    else
                    {
                        dc.RotateTransform(-fAngle);
                    }

                    using (StringFormat format = new StringFormat())
                    using (SolidBrush TextBrush = new SolidBrush(this._TextColor))
                    {
                        format.Alignment = StringAlignment.Center;
                        // Center and Far put the text's horizontal middle and its bottom edge on
                        // the segment centre, so in the rotated frame the text sits above the
                        // segment instead of across it.
                        format.LineAlignment = StringAlignment.Far;

                        dc.DrawString(TextString,
                                      TextFont,
                                      TextBrush,
                                      0.0f,
                                      0.0f,
                                      format);
                    }
                    dc.ResetTransform();
                    dc.Transform = matOld;
                    matOld.Dispose();
                    TextFont.Dispose();
                }
            }
        }

        public override void XMLNodeSave(System.Xml.XmlElement Node)
        {
            base.XMLNodeSave(Node);

            // Scale and TextColor are written after the base attributes and are read back under
            // the same names in XMLNodeLoad.
            sytarexXML.AddAttribute(Node, "Scale", _TextScale);

            sytarexXML.AddAttribute(Node, "TextColor", _TextColor);
        }

        public override void XMLNodeLoad(System.Xml.XmlElement Node)
        {
            base.XMLNodeLoad(Node);

            this._TextScale = sytarexXML.GetAttributeFloat(Node, "Scale");

            this._TextColor = sytarexXML.GetAttributeColor(Node, "TextColor");
        }

        #region IGeometryText Members

        public Color TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                _TextColor = value;
            }
        }

        public float TextScale
        {
            get
            {
                return _TextScale;
            }
            set
            {
                _TextScale = value;
            }
        }
        #endregion
    }
}
