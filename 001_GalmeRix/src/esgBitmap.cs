/*
 * Draws a picture as a resizable rectangle on the canvas. The picture is held as a CompressedImage
 * that can be loaded from a file, round-tripped through an XML attribute as Base64 text, and drawn
 * into the view rectangle with optional transparency. The rectangle geometry comes from the base
 * class. Flips, drags and clones keep the pixels in step with that geometry: the base transform
 * runs first, then the image is mirrored or copied to match.
 */
namespace GalmeRix
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using selnoMex;
	using System.Xml;
    using GalmeRix.Geometry;

	internal class esgBitmap : esgRectangle
	{
        /// <summary>
        /// Transparency used by Draw: 0 and 1 draw opaque, and higher values up to 255 fade the
        /// picture out.
        /// </summary>
        public int Alpha;
        /// <summary>
        /// The picture itself; Draw shows a hatched placeholder while its Image is null.
        /// </summary>
        public CompressedImage Bitmap = new CompressedImage();

        public esgBitmap() 
		{
            // Bitmaps are excluded from ray tracing, and every constructor sets this.
            CanRayTrace = false;
		}

        public esgBitmap(double StartX, double StartY,
            double EndX, double EndY) : base(StartX, StartY, EndX, EndY)
        {
            CanRayTrace = false;
		}

        public esgBitmap(esgPoint Start, esgPoint End): base(Start, End)
        {
            CanRayTrace = false;
        }

		// **************************************************************
		// MEMBER FUNCTIONS
		// **************************************************************
		public override esgGraphic Clone()
		{
			esgBitmap Dest = new esgBitmap();
			// Copy is called on the new empty object so that both geometry and image come from the
			// source.
			Dest.Copy(this);
			return Dest;
		}

        public void Copy(esgBitmap Source)
        {
            base.Copy(Source);
            // The image goes through CompressedImage.Clone rather than sharing the reference, so a
            // flip on one copy does not change the other.
            Bitmap = Source.Bitmap.Clone();
            Alpha = Source.Alpha;
        }

		public override void FlipH(esgPoint Center)
		{
			base.FlipH(Center);
			// The base call mirrors the rectangle, and this mirrors the pixels to match it.
			Bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
			Invalidate();
		}

		public override void FlipV(esgPoint Center)
		{
			base.FlipV(Center);
			// Rotating 180 degrees and then mirroring in X gives a vertical mirror, which matches
			// base.FlipV.
			Bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
			Invalidate();
		}
		
		public override esgLine[] Lines()
		{
			// The shape has no line segments, so this returns null rather than an empty array.
			return null;
		}

        public bool PickPicture()
        {
            try
            {
                OpenFileDialog fileDlg = new OpenFileDialog();
                fileDlg.Title = "Select Image";
                fileDlg.Filter = "All Supported|*.jpg;*.gif;*.bmp;*.png|JPEG (*.jpg)|*.jpg|" +
                                  "GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|PNG (*.png)|*.png";

                // Cancelling leaves the current image unchanged and reports false.
                if (fileDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                Bitmap.LoadFromFile(fileDlg.FileName);

                if (Bitmap == null)
                {
                    return false;
                }

                return true;

            }
            catch (System.Exception)
            {
                // Any exception from the dialog or the load is swallowed and reported as false.
                return false;
            }
        }

		public override bool PointInObject(esgPoint PointView, RenderBox TheRenderBox)
		{
			PointView = TheRenderBox.TransViewToWorld(PointView);
			// The test is done in world coordinates and includes the edges; Top must be the larger
			// Y for a point to hit.
			return PointView.X >= Left && PointView.X <= Right && PointView.Y <= Top && PointView.Y >= Bottom;
		}
		
		public override void XMLNodeSave(XmlElement Node)
		{
			base.XMLNodeSave (Node);
            sytarexXML.AddAttribute(Node, "Bitmap", Bitmap.Base64);
            sytarexXML.AddAttribute(Node, "Alpha", Alpha);
		}
		
		public override void XMLNodeLoad(XmlElement Node)
        {
			base.XMLNodeLoad (Node);
            Bitmap.Base64 = sytarexXML.GetAttribute(Node, "Bitmap");
            // Missing attributes fall back to 0 for Alpha, which means opaque.
            Alpha = sytarexXML.GetAttributeInt(Node, "Alpha", 0);
        }
		
		public override void Draw(RenderBox TheRenderBox, Graphics dc)
        {
            System.Drawing.Image Source;

			PointF ViewPointStart = TheRenderBox.TransWorldToView(Start);
			PointF ViewPointEnd = TheRenderBox.TransWorldToView(End);
            Source = Bitmap.Image;
            PointF PointStart = new PointF();

			// Start and End may be in any order, so the top-left corner takes the smaller X and
			// the smaller Y. For example, view start (50,10) and end (20,40) give (20,10) with a
			// size of 30x30.
			if (ViewPointStart.X < ViewPointEnd.X)
			{
                PointStart.X = ViewPointStart.X;
			}
			else
			{
                PointStart.X = ViewPointEnd.X;
			}
			
			if (ViewPointStart.Y < ViewPointEnd.Y)
			{
                PointStart.Y = ViewPointStart.Y;
			}
			else
			{
                PointStart.Y = ViewPointEnd.Y;
            }

            SizeF Size = new SizeF(Math.Abs(ViewPointEnd.X - ViewPointStart.X), Math.Abs(ViewPointEnd.Y - ViewPointStart.Y));
            // A diamond-hatched box marks the area when no image is loaded.
            if (Source == null)
            {
                dc.FillRectangle(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.OutlinedDiamond, Color.Black, Color.White), PointStart.X, PointStart.Y, Size.Width, Size.Height);
                return;
            }

            // Values of 0 and 1 both take the plain draw path. Above 1 the transparency, up to 255,
            // lowers the alpha scale of the matrix from 1 towards 0.
            if (this.Alpha > 1)
            {
                var imageAttributes = new System.Drawing.Imaging.ImageAttributes();
                var colorMatrix = new System.Drawing.Imaging.ColorMatrix();
                // This is the alpha scale of an otherwise identity matrix; for example, Alpha 128
                // gives 127/255, about 0.5. The target rectangle is truncated to whole pixels.
                colorMatrix.Matrix33 = (255 - Alpha) / 255f;
                imageAttributes.SetColorMatrix(colorMatrix);
                dc.DrawImage(Source, new Rectangle((int)PointStart.X, (int)PointStart.Y, (int)Size.Width, (int)Size.Height),
                         0, 0, Source.Width, Source.Height, GraphicsUnit.Pixel, imageAttributes);
                return;
            }

            dc.DrawImage(Source, PointStart.X, PointStart.Y, Size.Width, Size.Height);
		}

		public override void MoveHandleTo(esgPoint point, int handleNumber)
		{
			esgPoint Anchor = default(esgPoint);
			double X = 1;
			double Y = 1;

			// Each handle scales about its opposite number (1↔5, 2↔6, 3↔7, 4↔8), and handle 9
			// moves the shape.
			switch (handleNumber)
			{
				case 1:
				{
					Anchor = GetHandle(5);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(1));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					// Corner drags use the larger of the two ratios on both axes, so the picture
					// keeps its proportions. For example, old 100x50 and new 150x60 give X 1.5 and
					// Y 1.2, so both become 1.5.
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 2:
				{
					Anchor = GetHandle(6);
					// Edge handles scale one axis by a ratio of distances. Distance is unsigned,
					// so the factor is never negative.
					Y = Anchor.Distance(point) / Anchor.Distance(GetHandle(2));
					break;
				}

				case 3:
				{
					Anchor = GetHandle(7);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(3));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 4:
				{
					Anchor = GetHandle(8);
					X = Anchor.Distance(point) / Anchor.Distance(GetHandle(4));
					break;
				}

				case 5:
				{
					Anchor = GetHandle(1);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(5));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 6:
				{
					Anchor = GetHandle(2);
					Y = Anchor.Distance(point) / Anchor.Distance(GetHandle(6));
					break;
				}

				case 7:
				{
					Anchor = GetHandle(3);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(7));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 8:
				{
					Anchor = GetHandle(4);
					X = Anchor.Distance(point) / Anchor.Distance(GetHandle(8));
					break;
				}

				case 9:
				{
					// Handle 9 moves the shape by the offset between the pointer and that handle,
					// with no scaling.
					esgPoint delta = point - GetHandle(9);
					Move(delta.X, delta.Y);
					Invalidate();
					return;
				}
			}
			// A handle number outside 1–9 leaves both factors at 1.
			Scale(Anchor, X, Y);
			Invalidate();		
		}
    }
}
