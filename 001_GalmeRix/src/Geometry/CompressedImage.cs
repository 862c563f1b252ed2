/*
 * Holds an image as its encoded bytes in a memory stream and decodes it into a Bitmap only when
 * Image is first read, caching that bitmap until the bytes change. Bytes arrive from a file or a
 * Base64 string. The Base64 setter may re-encode the image as JPEG when the stored data is large
 * for its pixel size, and RotateFlip always re-encodes as JPEG. Base64 reads back whatever bytes
 * are currently stored.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GalmeRix.Geometry
{
	internal class CompressedImage
	{
		private MemoryStream _stream;
		private Image _decompressed;
		private ImageFormat format = ImageFormat.Png;

		public Image Image
		{
			get
			{
				// With no bytes loaded there is nothing to decode, so null is returned.
				if (_stream == null)
				{
					return (null);
				}

				if (_decompressed == null)
				{
					// Rewinding matters after a JPEG save into a new stream, which leaves the
					// position at the end.
					_stream.Seek(0, SeekOrigin.Begin);
					_decompressed = new Bitmap(_stream);
				}

				return (_decompressed);
			}
		}

		public void LoadFromFile(string FileName)
		{
			FileStream fs = File.OpenRead(FileName);

			_stream = new MemoryStream();
			_stream.SetLength(fs.Length);
			fs.Read(_stream.GetBuffer(), 0, (int)fs.Length);
			_stream.Flush();

			fs.Close();
			// Clearing the cache makes the next Image read decode the new bytes.
			_decompressed = null;
		}

		/// <summary>
		/// Reading Image forces a decode. Pixel formats not listed count as one byte. Example: a
		/// 100 by 50 Format24bppRgb image gives 100*50*3 = 15000.
		/// </summary>
		private int RAWImageSize()
		{
			Image Img = Image;

			int pixelBytes = 1;

			if ((Img.PixelFormat == PixelFormat.Format16bppArgb1555) |
			    (Img.PixelFormat == PixelFormat.Format16bppGrayScale) |
			    (Img.PixelFormat == PixelFormat.Format16bppRgb555) |
			    (Img.PixelFormat == PixelFormat.Format16bppRgb565))
			{
				pixelBytes = 2;
			}

			if (Img.PixelFormat == PixelFormat.Format24bppRgb)
			{
				pixelBytes = 3;
			}

			if ((Img.PixelFormat == PixelFormat.Format32bppArgb) |
			    (Img.PixelFormat == PixelFormat.Format32bppPArgb) |
			    (Img.PixelFormat == PixelFormat.Format32bppRgb))
			{
				pixelBytes = 4;
			}

			if (Img.PixelFormat == PixelFormat.Format48bppRgb)
			{
				pixelBytes = 6;
			}

			if ((Img.PixelFormat == PixelFormat.Format64bppArgb) |
			    (Img.PixelFormat == PixelFormat.Format64bppPArgb))
			{
				pixelBytes = 8;
			}

			return (Img.Width * Img.Height * pixelBytes);
		}

		public string Base64
		{
			get { return (Convert.ToBase64String(_stream.ToArray())); }
			set
			{
				_decompressed = null;
				_stream = new MemoryStream(Convert.FromBase64String(value));

                // This looks strange, but the image sometimes fails to compress
                // properly and this is the fail-safe for it.
			    if (_stream.Length > RAWImageSize() * 0.4F)
			    {
			        // Example: with a raw size of 15000, this runs above 6000 stored bytes. The
			        // JPEG copy replaces the stream only when it is smaller.
			        Image Img = Image;
			        MemoryStream Stream2 = new MemoryStream();
			        Img.Save(Stream2, ImageFormat.Jpeg);

			        if (_stream.Length > Stream2.Length)
			        {
			            _stream = Stream2;
			        }
			    }
			}
		}

		public CompressedImage Clone()
		{
			CompressedImage NewImg = new CompressedImage();
			// Only the encoded bytes are copied, so the clone decodes its own bitmap on first
			// access.
			NewImg._stream = new MemoryStream(_stream.ToArray());
			return (NewImg);
		}

		public void RotateFlip(RotateFlipType flipType)
		{
			// Rotating the cached image and saving it as JPEG replaces the stored format, which
			// loses any transparency. The image is decoded afresh first: libgdiplus ignores a flip
			// of a bitmap that has already been drawn.
			this._decompressed = null;
			// Reading Image decodes the current stream and fills _decompressed, which is what gets
			// saved below.
			this.Image.RotateFlip(flipType);
			this._stream = new MemoryStream();
			this._decompressed.Save(this._stream, ImageFormat.Jpeg);
		}
	}
}
