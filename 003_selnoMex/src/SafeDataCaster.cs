/*
 * Turns loosely typed values, such as database fields that may hold DBNull, into strings, numbers,
 * flags, colours and dates, returning an empty or zero result where a cast or parse fails instead
 * of throwing. The colour helpers convert between Color and packed integers in ARGB order or in
 * BGR order. Dates are packed as yyyyMMdd integers.
 */
using System;
using System.Drawing;

namespace selnoMex {
public static class SafeDataCaster {
	public static string ToString(object Value)
	{
		// Both null and DBNull give an empty string rather than null.
		if (Value is DBNull || Value == null) {
			return "";
		}
		try {
			return Value.ToString();
		} catch {
		}
		return "";
	}

	public static float ToFloat(object Value)
	{
		if (Value is DBNull) {
			return 0;
		} else if (Value is float) {
			return (float)Value;
		}

		// Anything else, including null, goes through its text. A parse failure or the null
		// reference lands in the catch and yields 0.
		try {
			return float.Parse(Value.ToString());
		} catch {
		}
		return 0;
	}

	public static int ToInt(object Value)
	{
		if (Value is DBNull) {
			return 0;
		} else if (Value is int) {
			return (int)Value;
		} else if (Value is short) {
			return (short)Value;
		} else if (Value is long) {
			return (int)(long)Value;
		}

		try {
			return int.Parse(Value.ToString());
		} catch {
		}
		return 0;
	}

	public static bool IsInt(object Value)
	{
		return (Value is int | Value is short | Value is long);
	}

	public static bool IsInt(Type Value)
	{
		return (Value == typeof(int) | Value == typeof(short) | Value == typeof(long));
	}

	public static double ToDouble(object Value)
	{
		if (Value is DBNull) {
			return 0;
		} else if (Value is double) {
			return (double)Value;
		}

		try {
			return double.Parse(Value.ToString());
		} catch {
		}
		return 0;
	}

	public static bool ToBool(object Value)
	{
		if (Value is bool) {
			return (bool)Value;
		} else if (Value is long) {
			// Any non-zero integer counts as true, so -1 (True in VB and Access data) gives true.
			return (long)Value != 0;
		} else if (Value is int) {
			return (int)Value != 0;
		} else if (Value is DBNull) {
			return false;
		}

		// The text must read "true" or "false" in any case; "1" or "yes" fail to parse and give
		// false.
		try {
			return bool.Parse(Value.ToString());
		} catch {
		}
		return false;
	}

	public static Color ToColor(object Value)
	{
		if (IsInt(Value)) {
			// ToInt returns an int, so the int overload of UIntToColor is chosen and the result is
			// opaque. For example, 0x00FF8000 gives R 255, G 128, B 0.
			return UIntToColor(ToInt(Value));
		}
		return Color.Empty;
	}

	//Convert VB color into .Net Color object.  VB's value is in BGR order
	public static Color ToColorVB(object Value)
	{
		if (IsInt(Value)) {
			int vb = ToInt(Value);
			// The low byte is red: 0x0000FF gives pure red, and 0xFF0000 gives pure blue.
			byte R = (byte)vb;
			byte G = (byte)(vb >> 8);
			byte B = (byte)(vb >> 16);
			return Color.FromArgb(R, G, B);
		}
		return Color.Empty;
	}

	public static DateTime ToDateTime(object Value)
	{
		if (Value is DateTime) {
			return (DateTime)Value;
		} else if (Value is int) {
			try {
				return DateFromValue((int)Value);
			} catch {
			}
		}
		return DateTime.MinValue;
	}

	public static int DateToValue(DateTime value)
	{
		return int.Parse(value.ToString("yyyyMMdd"));
	}

	public static DateTime DateFromValue(int value)
	{
		// The first eight digits are read as yyyyMMdd. Zeros are appended so that short inputs
		// still have eight characters. Fields that form no valid date, such as those from 0, make
		// DateTime throw.
		string tStr = value + "00000000";
		int Year = int.Parse(tStr.Substring(0, 4));
		int Month = int.Parse(tStr.Substring(4, 2));
		int Day = int.Parse(tStr.Substring(6, 2));
		return new DateTime(Year, Month, Day);
	}

	//All NetC color funcations expect colors in ARGB format

	public static uint ColorToUInt(Color color)
	{
		return (uint)((color.A << 24) | (color.R << 16) | (color.G << 8) | color.B);
	}

	//returns color as integer in BGR order as VB requires
	public static int ColorToVBInt(Color color)
	{
		// Alpha is dropped, and the byte order matches what ToColorVB unpacks.
		return (color.R | (color.G << 8) | (color.B << 16));
	}

	public static Color UIntToColor(uint color)
	{
		byte a = (byte)(color >> 24);
		byte r = (byte)(color >> 16);
		byte g = (byte)(color >> 8);
		byte b = (byte)(color >> 0);
		return Color.FromArgb(a, r, g, b);
	}
	public static Color UIntToColor(int color)
	{
		byte r = (byte)(color >> 16);
		byte g = (byte)(color >> 8);
		byte b = (byte)(color >> 0);
		return Color.FromArgb(r, g, b);
	}

}
}
