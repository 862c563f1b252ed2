/*
 * Holds a text label anchored at Point, with a nine-way alignment, a rotation Angle and a size
 * Scale. The anchor and the alignment drive both BoundingPoints, which measures the string to
 * build a world-space box, and Draw, which moves and rotates the view transform to the anchor and
 * lets StringFormat place the text around it. Both size the font from 3 × Scale, which Draw turns
 * into pixels by multiplying with the view's pixels per world unit.
 */
using System.Drawing;
using System.Windows.Forms;
using GalmeRix;

namespace GalmeRix
{
    public class esgText : esgGraphic
    {
        /// <summary>
        /// Picks where Point sits on the text. BL, the default, puts Point at the lower left of the
        /// box that BoundingPoints measures.
        /// </summary>
        public TextAlignmentEnum Alignment = TextAlignmentEnum.BL;
        /// <summary>
        /// Rotation in degrees. Draw negates it because RotateTransform turns clockwise on screen.
        /// </summary>
        public float Angle = 0.0f;
        /// <summary>
        /// When set, Draw turns text whose Angle lies from 90 to 270 by a further 180 degrees, so
        /// that it does not read upside down.
        /// </summary>
        public bool AutoOrient = false;
        public esgPoint Point;
        /// <summary>
        /// Multiplies the base text height of 3 units, in both BoundingPoints and Draw.
        /// </summary>
        public float Scale = 1.0f;
        public string Text;

        /// <summary>
        /// Each constructor clears CanRayTrace, so text is left out of ray tracing.
        /// </summary>
        public esgText()
        {
            this.CanRayTrace = false;
        }

        public esgText(Color Color, double X, double Y, string Text, TextAlignmentEnum Alignment, float Angle,
            float Scale)
        {
            base.Color = Color;
            this.Text = Text;
            Point = new esgPoint(X, Y);
            this.Alignment = Alignment;
            this.Angle = Angle;
            this.Scale = Scale;
            Point.Validate();
            this.CanRayTrace = false;
        }

        /// <summary>
        /// Leaves Scale at its field default of 1.
        /// </summary>
        public esgText(Color Color, double X, double Y, string Text, TextAlignmentEnum Alignment, float Angle)
        {
            base.Color = Color;
            this.Text = Text;
            Point = new esgPoint(X, Y);
            this.Alignment = Alignment;
            this.Angle = Angle;
            Point.Validate();
            this.CanRayTrace = false;
        }

        /// <summary>
        /// Chains to the seven-argument constructor with BL, angle 0 and scale 1.
        /// </summary>
        public esgText(Color Color, double X, double Y, string Text) : this(Color, X, Y, Text, TextAlignmentEnum.BL, 0.0f, 1.0f)
        {
            this.CanRayTrace = false;
        }

        public esgText(Color Color, double X, double Y, string Text, TextAlignmentEnum Alignment) :
            this(Color, X, Y, Text, Alignment, 0.0f, 1.0f)
        {
            this.CanRayTrace = false;
        }

        public override esgGraphic Clone()
        {
            esgText newText = new esgText();
            newText.Copy(this);
            return newText;
        }

        public void Copy(esgText Source)
        {
            base.Copy(Source);
            this.Point = Source.Point;
            this.Text = Source.Text;
            this.Angle = Source.Angle;
            this.Alignment = Source.Alignment;
            this.Scale = Source.Scale;
            this.AutoOrient = Source.AutoOrient;
        }

        public override string GeometryTypeName
        {
            get { return "Text"; }
        }

        /// <summary>
        /// Measures Text on a throwaway 1×1 bitmap with a font 3 × Scale pixels high, so the
        /// measured size matches the world units that Draw's font scaling assumes. Height is added
        /// upward: BL with Point (10, 10) and a 20 × 3 string gives TopLeft (10, 13) and
        /// BottomRight (30, 10). Angle is not applied, so the box covers the unrotated string.
        /// </summary>
        public override esgPoint[] BoundingPoints()
        {
            esgPoint TopLeft = new esgPoint();
            esgPoint BottomRight = new esgPoint();
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics dc = Graphics.FromImage(bmp))
            using (Font TheFont = new Font("Arial Unicode MS", 3.0f*Scale, GraphicsUnit.Pixel))
            {
                SizeF sz = dc.MeasureString(Text, TheFont);

                // calculate the matrix based on the TextAlignment that is currently selected.
                switch (Alignment)
                {
                    case TextAlignmentEnum.TL:
                        TopLeft = Point;
                        BottomRight = Point.Offset(sz.Width, -sz.Height);
                        break;
                    case TextAlignmentEnum.TC:
                        TopLeft = Point.Offset(-sz.Width/2.0f, 0);
                        BottomRight = Point.Offset(sz.Width/2.0f, -sz.Height);
                        break;
                    case TextAlignmentEnum.TR:
                        TopLeft = Point.Offset(-sz.Width, 0);
                        BottomRight = Point.Offset(0, -sz.Height);
                        break;
                    case TextAlignmentEnum.CL:
                        TopLeft = Point.Offset(0, sz.Height/2.0f);
                        BottomRight = Point.Offset(sz.Width, -sz.Height/2.0f);
                        break;
                    case TextAlignmentEnum.CC:
                        TopLeft = Point.Offset(-sz.Width/2.0f, sz.Height/2.0f);
                        BottomRight = Point.Offset(sz.Width/2.0f, -sz.Height/2.0f);
                        break;
                    case TextAlignmentEnum.CR:
                        TopLeft = Point.Offset(-sz.Width, sz.Height/2.0f);
                        BottomRight = Point.Offset(0, -sz.Height/2.0f);
                        break;
                    case TextAlignmentEnum.BL:
                        TopLeft = Point.Offset(0, sz.Height);
                        BottomRight = Point.Offset(sz.Width, 0);
                        break;
                    case TextAlignmentEnum.BC:
                        TopLeft = Point.Offset(-sz.Width/2.0f, sz.Height);
                        BottomRight = Point.Offset(sz.Width/2.0f, 0);
                        break;
                    case TextAlignmentEnum.BR:
                        TopLeft = Point.Offset(-sz.Width, sz.Height);
                        BottomRight = Point.Offset(0, 0);
                        break;
                }
            }

            return new esgPoint[] { TopLeft, BottomRight };
        }

        /// <summary>
        /// Text counts as valid whatever its content.
        /// </summary>
        public override bool IsValid()
        {
            return true;
        }

        public override void Move(double deltaX, double deltaY)
        {
            Point.X += deltaX;
            Point.Y += deltaY;
            Invalidate();
        }

        /// <summary>
        /// Maps the alignment onto StringFormat so GDI+ places the string around the origin. It
        /// then moves the origin to the anchor's view position and rotates about it.
        /// </summary>
        public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            using (StringFormat sf = new StringFormat())
            {
                if ((Alignment == TextAlignmentEnum.TR) || (Alignment == TextAlignmentEnum.CR) ||
                    (Alignment == TextAlignmentEnum.BR))
                {
                    sf.Alignment = StringAlignment.Far;
                }
                else if ((Alignment == TextAlignmentEnum.TC) || (Alignment == TextAlignmentEnum.CC) ||
                         (Alignment == TextAlignmentEnum.BC))
                {
                    sf.Alignment = StringAlignment.Center;
                }
                else
                {
                    sf.Alignment = StringAlignment.Near;
                }

                if ((Alignment == TextAlignmentEnum.BR) || (Alignment == TextAlignmentEnum.BC) ||
                    (Alignment == TextAlignmentEnum.BL))
                {
                    sf.LineAlignment = StringAlignment.Far;
                }
                else if ((Alignment == TextAlignmentEnum.CR) || (Alignment == TextAlignmentEnum.CC) ||
                         (Alignment == TextAlignmentEnum.CL))
                {
                    sf.LineAlignment = StringAlignment.Center;
                }
                else
                {
                    sf.LineAlignment = StringAlignment.Near;
                }

                // backup org transform
                System.Drawing.Drawing2D.Matrix OrgTransform = dc.Transform;

                // Transform to the current point (the text will rotate around that point)
                PointF ptViewPoint = TheRenderBox.TransWorldToView(Point);
                dc.TranslateTransform(ptViewPoint.X, ptViewPoint.Y);

                // Rotate around the point
                if (AutoOrient)
                {
                    // Angle 180 rotates by -360 and stays upright. Angle 270 is special-cased to
                    // 90, which equals the plain -270 rotation, so text at 270 is not flipped.
                    if (Angle == 270)
                    {
                        dc.RotateTransform(90);
                    }
                    else if ((Angle >= 90) && (Angle <= 270))
                    {
                        dc.RotateTransform(-Angle - 180);
                    }
                    else
                    {
                        dc.RotateTransform(-Angle);
                    }
                }
                else
                {
                    dc.RotateTransform(-Angle);
                }

                // Font height in pixels is the view's pixels per world unit times 3 × Scale; a
                // view 800 pixels wide showing an extent 400 wide at Scale 1 gives 6 pixels.
                using (Font TheFont = new Font("Arial Unicode MS",
                                   (float) (TheRenderBox.Width/TheRenderBox.Extents.Width)*(3.0f*Scale),
                                   GraphicsUnit.Pixel))
                {
                    // Display the text.
                    using (System.Drawing.SolidBrush TheBrush = new System.Drawing.SolidBrush(Color))
                        dc.DrawString(Text, TheFont, TheBrush, 0, 0, sf);
                }
                // The transform is reset and then restored from the saved copy, so the translation
                // and rotation do not carry over to later drawing.
                dc.ResetTransform();
                dc.Transform = OrgTransform;
            }
        }
    }
}
