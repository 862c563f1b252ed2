/*
 * Holds a 2D coordinate in double precision and converts it implicitly to and from the GDI+ PointF
 * and Point types. It adds arithmetic and equality operators and geometry helpers for offset,
 * projection, distance, bearing and scaling. A point whose coordinates are NaN counts as null.
 * IsValid tests for it, Invalidate and NullPoint produce it, and Validate turns NaN back into
 * zero. The value constructor calls Validate, so any point built from coordinates, including every
 * result of the operators and Offset, is valid. XMLString writes and reads the pair as "x,y" text
 * in esgMath.NeutralNumberFormat.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.ComponentModel;

namespace GalmeRix
{
	/// <summary>
	/// Provides base sturucture for generic 2D points with X and Y only.
	/// </summary>
	public struct esgPoint : IEquatable<esgPoint>
	{
		/// <summary>
		/// Horizontal coordinate.
		/// </summary>
		private double _X;
		/// <summary>
		/// Vertical coordinate.
		/// </summary>
		private double _Y;
		/// <summary>
		/// Construct a esgPoint with the given coordinates.
		/// </summary>
		/// <param name="X">The horizontal location.</param>
		/// <param name="Y">The vertical location.</param>
		public esgPoint(double X, double Y)
		{
			this._X = X;
			this._Y = Y;

			// NaN arguments become 0, so new esgPoint(double.NaN, 5) gives (0,5) and IsValid is
			// true.
			Validate();
		}
		/// <summary>
		/// Construct a esgPoint with the given coordinates.
		/// </summary>
		/// <param name="Empty">True if NULL</param>
		public esgPoint(bool Empty)
		{
			// This constructor skips Validate, which is why it can store NaN. true gives the null
			// point and false gives the origin.
			if (Empty)
			{
				this._X = double.NaN;
				this._Y = double.NaN;
			}
			else
			{
				this._X = 0;
				this._Y = 0;
			}
		}
		/// <summary>
		/// Horizontal coordinate.
		/// </summary>
		[Description("The horizontal location of the point.")]
		public double X
		{
			get { return _X; }
			set { _X = value; }
		}
		/// <summary>
		/// Vertical coordinate.
		/// </summary>
		[Description("The vertical location of the point.")]
		public double Y
		{
			get { return _Y; }
			set { _Y = value; }
		}
		/// <summary>
		/// True if Not NaN
		/// </summary>
		[Browsable(false)]
		public bool IsValid
		{
			// One NaN coordinate is enough to make the point invalid.
			get { return !(double.IsNaN(this._X) || double.IsNaN(this._Y)); }
		}
		/// <summary>
		/// Returns a new null point.
		/// </summary>
		/// <returns></returns>
		public static esgPoint NullPoint()
		{
			// Built from zeros and then invalidated, because passing NaN to the value constructor
			// would be turned back into zero by Validate.
			esgPoint nullPoint = new esgPoint(0, 0);
			nullPoint.Invalidate();
			return nullPoint;
		}
		/// <summary>
		/// Gets if the give point equals this point.
		/// </summary>
		public bool Equals(esgPoint esgPoint)
		{
			// This is exact double comparison with no tolerance. Because NaN never equals NaN, two
			// null points are unequal, and an invalid point is not even equal to itself.
			return (this._X == esgPoint._X)
				&& (this._Y == esgPoint._Y);
		}
		/// <summary>
		/// Implicit conversion operator from PointF to esgPoint.
		/// </summary>
		/// <param name="Value">The PointF value to convert.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator esgPoint(PointF Value)
		{
			return new esgPoint(Value.X, Value.Y);
		}
		/// <summary>
		/// Implicit conversion operator from esgPoint to PointF.
		/// </summary>
		/// <param name="Value">The esgPoint value to convert.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator PointF(esgPoint Value)
		{
			// Narrowing to float can drop digits on large or very precise coordinates.
			return new PointF((float)Value.X, (float)Value.Y);
		}
		/// <summary>
		/// Implicit conversion operator from Point to esgPoint.
		/// </summary>
		/// <param name="Value">The Point value to convert.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator esgPoint(Point Value)
		{
			return new esgPoint(Value.X, Value.Y);
		}
		/// <summary>
		/// Implicit conversion operator from esgPoint to Point.
		/// </summary>
		/// <param name="Value">The esgPoint value to convert.</param>
		/// <returns>The result of the implicit conversion.</returns>
		public static implicit operator Point(esgPoint Value)
		{
			// The int cast truncates toward zero, so (2.9, -2.9) becomes (2, -2). Draw uses this
			// conversion for its line ends.
			return new Point((int)Value.X, (int)Value.Y);
		}

		/// <summary>
		/// Compares two Point objects. The result specifies whether the values of the X
		/// and Y properties of the two Point objects are equal.
		/// </summary>
		/// <param name="left">A Point to compare.</param>
		/// <param name="right">A Point to compare.</param>
		/// <returns>This operator returns true if the X and Y values of left and right are
		/// equal; otherwise, false.</returns>
		public static bool operator ==(esgPoint left, esgPoint right)
		{
			// Same exact test as Equals, so 0.1 + 0.2 and 0.3 compare unequal.
			return (left.X == right.X) && (left.Y == right.Y);
		}

		/// <summary>
		/// Compares two Point objects. The result specifies whether the values of the X or
		/// Y properties of the two Point objects are unequal.
		/// </summary>
		/// <param name="left">A Point to compare.</param>
		/// <param name="right">A Point to compare.</param>
		/// <returns>true if the values of either the X properties or the Y properties of
		/// left and right differ; otherwise, false.</returns>
		public static bool operator !=(esgPoint left, esgPoint right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Subtracts the specified Point from another Point.
		/// </summary>
		/// <param name="left">A Point to be subtracted from.</param>
		/// <param name="right">A Point to subtract from the first Point.</param>
		/// <returns></returns>
		public static esgPoint operator -(esgPoint left, esgPoint right)
		{
			// NaN in an operand becomes 0 in the result: NullPoint() - (1,1) gives NaN - 1 = NaN,
			// which Validate turns into (0,0).
			return new esgPoint(left.X - right.X, left.Y - right.Y);
		}

		/// <summary>
		/// Adds the specified Point to another Point.
		/// </summary>
		/// <param name="left">A Point to be added to.</param>
		/// <param name="right">A Point to add to the first Point.</param>
		/// <returns></returns>
		public static esgPoint operator +(esgPoint left, esgPoint right)
		{
			return new esgPoint(left.X + right.X, left.Y + right.Y);
		}

		/// <summary>
		/// Gets if the give point equals this point.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is esgPoint)) return false;
			return this.Equals((esgPoint)obj);
		}

		/// <summary>
		/// Returns an object hash code for the point.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// Equals compares exactly, so points that are equal always produce the same hash.
			return this._X.GetHashCode() + 29 * this._Y.GetHashCode();
		}
		/// <summary>
		/// Produces the string representation of the point.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			// Formats with the current culture and two decimals, so the text can differ from
			// XMLString and is not read back anywhere here.
			return string.Format("({0},{1})", _X.ToString("0.00"), _Y.ToString("0.00"));
		}
		/// <summary>
		/// Returns a new esgPoint with X and Y offset by the given amount.
		/// </summary>
		/// <param name="Point"></param>
		/// <returns></returns>
		public esgPoint Offset(esgPoint Point)
		{
			// Gives the same result as the + operator. NaN in the result is zeroed the same way.
			return new esgPoint(this.X + Point.X, this.Y + Point.Y);
		}
		/// <summary>
		/// Returns a new ZenroTixPoint with X and Y offset by the given amount.
		/// </summary>
		public esgPoint Offset(double X, double Y)
		{
			return new esgPoint(this._X + X, this._Y + Y);
		}
		/// <summary>
		/// Returns a new WorldPoint from the given location, projected along the given angle.
		/// </summary>
		public esgPoint Project(double Distance, double Angle)
		{
			//---test for bearings which do not need trig
			if (Angle == 0)
				return new esgPoint((this._X + Distance), this._Y);
			else if (Angle == 180)
				return new esgPoint((this._X - Distance), this._Y);
			else if (Angle == 90)
				return new esgPoint(this._X, (this._Y + Distance));
			else if (Angle == 270)
				return new esgPoint(this._X, (this._Y - Distance));

			//---return new currentPoint
			return new esgPoint(this._X + (Distance * Math.Cos(((Angle * Math.PI) / 180))),
				(this._Y + (Distance * Math.Sin(((Angle * Math.PI) / 180)))));
		}
		/// <summary>
		/// Returns a new point from the given location, projected along the given angle.
		/// </summary>
		public static esgPoint Project(double X, double Y, double Distance, float Angle)
		{
			//---test for bearings which do not need trig
			if (Angle == 0)
				return new esgPoint((X + Distance), Y);
			else if (Angle == 180)
				return new esgPoint((X - Distance), Y);
			else if (Angle == 90)
				return new esgPoint(X, (Y + Distance));
			else if (Angle == 270)
				return new esgPoint(X, (Y - Distance));

			//---return new point
			return new esgPoint(X + (Distance * Math.Cos(((Angle * Math.PI) / 180))),
				(Y + (Distance * Math.Sin(((Angle * Math.PI) / 180)))));
		}
		/// <summary>
		/// Returns a new point from the given location, projected along the given angle.
		/// </summary>
		public static esgPoint Project(esgPoint Point, double Distance, float Angle)
		{
			//---test for bearings which do not need trig
			if (Angle == 0)
				return new esgPoint((Point.X + Distance), Point.Y);
			else if (Angle == 180)
				return new esgPoint((Point.X - Distance), Point.Y);
			else if (Angle == 90)
				return new esgPoint(Point.X, (Point.Y + Distance));
			else if (Angle == 270)
				return new esgPoint(Point.X, (Point.Y - Distance));

			//---return new point
			return new esgPoint(Point.X + (Distance * Math.Cos(((Angle * Math.PI) / 180))),
				(Point.Y + (Distance * Math.Sin(((Angle * Math.PI) / 180)))));
		}
		/// <summary>
		/// Returns the xy dimensional distance between two points.
		/// </summary>
		/// <param name="RefPoint"></param>
		/// <returns></returns>
		public double Distance(esgPoint RefPoint)
		{
			//---returns the xy distance between this and the RefPoint.
			return Math.Sqrt(Math.Pow(RefPoint.X - this._X, 2) + Math.Pow(RefPoint.Y - this._Y, 2));
		}
		/// <summary>
		/// Returns the xy dimensional distance between two points.
		/// </summary>
		public double Distance(ref esgPoint RefPoint)
		{
			// Euclidean distance, with the same result as the by-value overload: (0,0) to (3,4)
			// gives 5.
			return Math.Sqrt(Math.Pow(RefPoint.X - this._X, 2) + Math.Pow(RefPoint.Y - this._Y, 2));
		}
		/// <summary>
		/// Returns the angle between two points about the z-axis.
		/// </summary>
		/// <param name="RefPoint"></param>
		/// <returns></returns>
		public double Angle(ref esgPoint RefPoint)
		{
			//---returns the angle between this and the RefPoint about the z-axis
			double dblRateX = Math.Abs(_X - RefPoint.X);
			// Both differences are taken as absolute values, so Atan2 gives a base angle of 0 to
			// 90 degrees. The branches then turn it into a counterclockwise bearing from +X. From
			// (0,0): Ref (1,1) matches no branch and stays 45. Ref (-1,1) gives 180-45 = 135, and
			// Ref (1,-1) gives 360-45 = 315. When the points coincide, the first branch matches
			// and the result is 180.
			double dblRateY = Math.Abs(_Y - RefPoint.Y);
			double dblBearing = (((180 / Math.PI) * Math.Atan2(dblRateY, dblRateX)));

			//---adjust dblBearing based on octant
			if ((RefPoint.X <= _X) && (RefPoint.Y >= _Y)) dblBearing = 180 - dblBearing;
			else if ((RefPoint.X <= _X) && (RefPoint.Y <= _Y)) dblBearing = 180 + dblBearing;
			else if ((RefPoint.X >= _X) && (RefPoint.Y <= _Y)) dblBearing = 360 - dblBearing;

			//---return dblBearing
			return dblBearing;
		}
		/// <summary>
		/// Gets the angle between two points.
		/// </summary>
		public float Angle(esgPoint RefPoint)
		{
			//---returns the angle between this and the RefPoint
			double dblRateX = Math.Abs(_X - RefPoint.X);
			// Same quadrant logic as the ref overload, with the result narrowed to float.
			double dblRateY = Math.Abs(_Y - RefPoint.Y);
			double dblBearing = (180 / Math.PI) * (Math.Atan2(dblRateY, dblRateX));

			//---adjust dblBearing based on octant
			if ((RefPoint.X <= _X) && (RefPoint.Y >= _Y)) dblBearing = 180 - dblBearing;
			else if ((RefPoint.X <= _X) && (RefPoint.Y <= _Y)) dblBearing = 180 + dblBearing;
			else if ((RefPoint.X >= _X) && (RefPoint.Y <= _Y)) dblBearing = 360 - dblBearing;

			//---return dblBearing
			return (float)dblBearing;
		}
		/// <summary>
		/// Insures that any NaN values are set to be zero.
		/// </summary>
		public void Validate()
		{
			// Only NaN is replaced. Infinities stay as they are.
			if (double.IsNaN(this._X)) this._X = 0;
			if (double.IsNaN(this._Y)) this._Y = 0;
		}
		/// <summary>
		/// Sets both values to NaN.
		/// </summary>
		public void Invalidate()
		{
			// Changes this instance in place. Calling it on a copy, such as one returned by a
			// property, leaves the original unchanged.
			_X = double.NaN;
			_Y = double.NaN;
		}
		/// <summary>
		/// Returns true if this point lies within the given RectangleF.
		/// </summary>
		public bool InRectangle(RectangleF rect)
		{
			// All four edges count as inside. RectangleF computes Right as X + Width and Bottom as
			// Y + Height, so a rectangle with negative width or height contains no point.
			return this.X >= rect.Left && this.X <= rect.Right && this.Y >= rect.Top && this.Y <= rect.Bottom;
		}
		/// <summary>
		/// scales the point from the reference point.
		/// </summary>
		public void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
		{
			//ingore the scale of this point is the reference point.
			if (this._X != RefPoint.X)
				this._X = RefPoint.X + (this.X - RefPoint.X) * ScaleX;

			// Scales in place about RefPoint, skipping an axis that already matches the reference.
			// With Ref (1,1), point (3,5), ScaleX 2 and ScaleY 0.5: X = 1+(3-1)*2 = 5 and Y =
			// 1+(5-1)*0.5 = 3, giving (5,3).
			if (this._Y != RefPoint.Y)
				this._Y = RefPoint.Y + (this.Y - RefPoint.Y) * ScaleY;
		}
		/// <summary>
		/// The comma is the separator between the two values, so the number format must not use a
		/// comma as its decimal mark.
		/// </summary>
		internal string XMLString
		{
			get
			{
				return _X.ToString(esgMath.NeutralNumberFormat)
					+ ","
					+ _Y.ToString(esgMath.NeutralNumberFormat);
			}
			set
			{
				// With fewer than two parts, Values[1] throws IndexOutOfRangeException. Text that
				// is not a number throws FormatException from Parse, and parts after the second
				// are ignored.
				string[] Values = value.Split(',');
				_X = double.Parse(Values[0], esgMath.NeutralNumberFormat);
				_Y = double.Parse(Values[1], esgMath.NeutralNumberFormat);
			}
		}
	}
}
