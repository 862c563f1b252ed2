/*
 * Reads and writes XML attributes and elements, formatting floating-point values, points and sizes
 * with a fixed '.' decimal separator so they read back the same under any user culture. The typed
 * setters store bools as "1"/"0", colours as signed ARGB integers, and points or sizes as "x,y"
 * text. The matching getters parse these back and fall back to a default when the attribute is
 * missing, empty or unreadable. The object save and load methods walk an object's public fields
 * and then its properties by reflection, moving values through Munger by member name. Images can
 * be carried as Base64 text.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace selnoMex {
//Used to isolate the controls from underlying data structure
public static class sytarexXML {
	/// <summary>
	/// This number format is shared by every float, double, point and size conversion here. With
	/// '.' fixed as the decimal separator, 1.5 is written "1.5" and not "1,5", which would also
	/// break the comma split in PointParse.
	/// </summary>
	private static NumberFormatInfo _NumFormat;

	/// <summary>
	/// Runs once, before first use. The CultureInfo is a new instance, so changing its separators
	/// leaves the process culture untouched.
	/// </summary>
	static sytarexXML()
	{
		CultureInfo ci = new CultureInfo("en-US");
		ci.NumberFormat.NumberDecimalSeparator = ".";
		ci.NumberFormat.CurrencyDecimalSeparator = ".";
		_NumFormat = ci.NumberFormat;
	}

	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, string Value)
	{
		// An existing attribute of that name is reused and overwritten, so repeated calls don't
		// create duplicates. Only a missing attribute is created through the owner document and
		// attached.
		XmlAttribute attrib = Parent.Attributes[Name];

		if ((attrib == null)) {
			attrib = Parent.OwnerDocument.CreateAttribute(Name);
			Parent.SetAttributeNode(attrib);
		}
		attrib.Value = Value;
		return attrib;
	}

	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, int Value)
	{
		return AddAttribute(Parent, Name, Value.ToString());
	}

	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, bool Value)
	{
		// Written as "0" or "1", which GetAttributeBool accepts alongside "true" and "false".
		string tStr = "0";
		if (Value) {
			tStr = "1";
		}
		return AddAttribute(Parent, Name, tStr);
	}

	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, double Value)
	{
		return AddAttribute(Parent, Name, Value.ToString(_NumFormat));
	}
	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, float Value)
	{
		return AddAttribute(Parent, Name, Value.ToString(_NumFormat));
	}

	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, Color Value)
	{
		// ToArgb puts alpha in the top byte, so opaque colours come out negative: opaque red is
		// written as -65536, which GetAttributeColor parses back.
		return AddAttribute(Parent, Name, Value.ToArgb().ToString());
	}
	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, Point Value)
	{
		return AddAttribute(Parent, Name, PointFormat(Value));
	}
	public static XmlAttribute AddAttribute(XmlElement Parent, string Name, Size Value)
	{
		return AddAttribute(Parent, Name, SizeFormat(Value));
	}

	public static bool AttributeExists(XmlElement Parent, string Name)
	{
		return Parent.HasAttribute(Name);
	}

	public static string GetAttribute(XmlNode Parent, string Name)
	{
		// A missing attribute gives an empty string. The catch also turns a null Parent, or a node
		// without an attribute collection, into an empty result.
		string ret = "";

		try {
			if ((Parent.Attributes[Name] != null)) {
				ret = Parent.Attributes[Name].Value;
			}
		} catch {
		}
		return ret;
	}
	public static string GetAttribute(XmlNode Parent, string Name, string Default)
	{
		string ret = GetAttribute(Parent, Name);

		// An attribute that is present but empty is treated the same as a missing one.
		if ((ret.Length == 0)) {
			return Default;
		}

		return ret;
	}

	public static bool GetAttributeBool(this XmlNode Parent, string Name)
	{
		return GetAttributeBool(Parent, Name, false);
	}
	public static bool GetAttributeBool(XmlNode Parent, string Name, bool Default)
	{
		string val = GetAttribute(Parent, Name);

		bool ret = Default;
		// Both comparisons ignore case. Text that matches neither pair, such as "yes", keeps
		// Default, and "0" or "false" still overrides a true Default.
		if (string.Compare(val, "true", true) == 0 | (val == "1")) {
			ret = true;
		}
		if (string.Compare(val, "false", true) == 0 | (val == "0")) {
			ret = false;
		}
		return ret;
	}

	public static int GetAttributeInt(this XmlNode Parent, string Name)
	{
		return GetAttributeInt(Parent, Name, 0);
	}
	public static int GetAttributeInt(XmlNode Parent, string Name, int Default)
	{
		string val = GetAttribute(Parent, Name);

		// Empty text skips the parse. Text that int.Parse rejects, such as "1.5" or a value beyond
		// int range, also falls back to Default.
		if ((val.Length == 0)) {
			return Default;
		}

		try {
			return int.Parse(val);
		} catch {
		}
		return Default;
	}

	public static int GetAttributeInt32(XmlNode Parent, string Name)
	{
		return GetAttributeInt32(Parent, Name, 0);
	}
	public static int GetAttributeInt32(XmlNode Parent, string Name, int Default)
	{
		string val = GetAttribute(Parent, Name);

		if ((val.Length == 0)) {
			return Default;
		}

		try {
			return int.Parse(val);
		} catch {
		}
		return Default;
	}

	public static float GetAttributeFloat(this XmlNode Parent, string Name)
	{
		return GetAttributeFloat(Parent, Name, 0);
	}
	public static float GetAttributeFloat(XmlNode Parent, string Name, float Default)
	{
		string val = GetAttribute(Parent, Name);

		if ((val.Length == 0)) {
			return Default;
		}

		try {
			// Parsed with the '.'-decimal format, so a value saved by AddAttribute(float) reads
			// back under any current culture.
			return float.Parse(val, _NumFormat);
		} catch {
		}
		return Default;
	}

	public static double GetAttributeDouble(XmlNode Parent, string Name)
	{
		return GetAttributeDouble(Parent, Name, 0);
	}
	public static double GetAttributeDouble(XmlNode Parent, string Name, double Default)
	{
		string val = GetAttribute(Parent, Name);

		if ((val.Length == 0)) {
			return Default;
		}

		try {
			return double.Parse(val, _NumFormat);
		} catch {
		}
		return Default;
	}

	public static Color GetAttributeColor(this XmlNode Parent, string Name)
	{
		return GetAttributeColor(Parent, Name, Color.Black);
	}
	public static Color GetAttributeColor(XmlNode Parent, string Name, Color Default)
	{
		// Starts from Default, so a missing, empty or non-integer value leaves it in place. The
		// overload without a default uses Black.
		Color ret = Default;
		string val = GetAttribute(Parent, Name);
		if ((val.Length > 0)) {
			try {
				ret = Color.FromArgb(int.Parse(val));
			} catch {
			}
		}
		return ret;
	}

	public static Point GetAttributePoint(XmlNode Parent, string Name, Point Default)
	{
		string val = GetAttribute(Parent, Name);

		if ((val.Length == 0)) {
			return Default;
		}

		try {
			// PointParse only assigns when the text has exactly two comma parts, so "10" leaves p
			// as Default, while "a,b" throws and is caught. For example, "10,20" gives (10,20).
			Point p = Default;
			PointParse(val, ref p);
			return p;
		} catch {
		}
		return Default;
	}

	public static Size GetAttributeSize(XmlNode Parent, string Name, Size Default)
	{
		string val = GetAttribute(Parent, Name);

		if ((val.Length == 0)) {
			return Default;
		}

		try {
			Size p = Default;
			SizeParse(val, ref p);
			return p;
		} catch {
		}
		return Default;
	}

	public static XmlElement FindNode(XmlNode Parent, string Name)
	{
		// Returns the first child element whose name equals Name, ignoring case, so "Item" finds
		// <item>; comments and text are passed over. Returns null when none match.
		foreach (XmlNode e in Parent.ChildNodes) {
			if (e is XmlElement && string.Compare(Name, e.Name, true) == 0) {
				return (XmlElement)e;
			}
		}
		return null;
	}

	public static XmlElement AddElement(XmlNode Parent, string Name)
	{
		XmlElement ret = null;
		// An XmlDocument has no OwnerDocument, so the document creates the element itself. The new
		// element is appended after any existing children.
		if (Parent is XmlDocument) {
			ret = ((XmlDocument)Parent).CreateElement(Name);
		} else {
			ret = Parent.OwnerDocument.CreateElement(Name);
		}
		Parent.AppendChild(ret);
		return ret;
	}

	public static XmlElement AddElement(XmlNode Parent, string Name, string Text)
	{
		XmlElement ret = AddElement(Parent, Name);
		// An empty Text leaves the element without a text node.
		if ((Text.Length > 0)) {
			ret.InnerText = Text;
		}
		return ret;
	}

	public static XmlElement AddElement(XmlNode Parent, string Name, string Text, params string[] Attribs)
	{
		XmlElement ret = AddElement(Parent, Name, Text);
		// Attribs is read as name, value pairs: ("id", "3", "tag", "x") sets id="3" and tag="x".
		for (int i = 0; i < Attribs.Length; i += 2) {
			AddAttribute(ret, Attribs[i], Attribs[i + 1]);
		}
		return ret;
	}

	public static string SizeFormat(Size size)
	{
		// Width comes first, then height, separated by a comma: Size(640, 480) becomes "640,480".
		return size.Width.ToString(_NumFormat) + "," + size.Height.ToString(_NumFormat);
	}
	public static string SizeFormat(SizeF size)
	{
		return size.Width.ToString(_NumFormat) + "," + size.Height.ToString(_NumFormat);
	}

	public static string PointFormat(Point Location)
	{
		return Location.X.ToString(_NumFormat) + "," + Location.Y.ToString(_NumFormat);
	}

	public static string PointFormat(PointF Location)
	{
		return Location.X.ToString(_NumFormat) + "," + Location.Y.ToString(_NumFormat);
	}

	public static string PointFormat(int X, int Y)
	{
		return X.ToString(_NumFormat) + "," + Y.ToString(_NumFormat);
	}

	public static string PointFormat(float X, float Y)
	{
		return X.ToString(_NumFormat) + "," + Y.ToString(_NumFormat);
	}

	public static void SizeParse(string PointString, ref Size size)
	{
		int X = size.Width;
		int Y = size.Height;
		PointParse(PointString, ref X, ref Y);
		size.Width = X;
		size.Height = Y;
	}

	public static void SizeParse(string PointString, ref SizeF size)
	{
		float X = size.Width;
		float Y = size.Height;
		PointParse(PointString, ref X, ref Y);
		size.Width = X;
		size.Height = Y;
	}

	public static void PointParse(string PointString, ref Point Location)
	{
		int X = Location.X;
		int Y = Location.Y;
		PointParse(PointString, ref X, ref Y);
		Location.X = X;
		Location.Y = Y;
	}

	public static void PointParse(string PointString, ref PointF Location)
	{
		float X = Location.X;
		float Y = Location.Y;
		PointParse(PointString, ref X, ref Y);
		Location.X = X;
		Location.Y = Y;
	}

	public static void PointParse(string PointString, ref int X, ref int Y)
	{
		// Text without exactly one comma leaves X and Y unchanged. A part that doesn't parse
		// throws, and the attribute getters catch that.
		string[] vals = PointString.Split(',');
		if ((vals.Length == 2)) {
			X = int.Parse(vals[0], _NumFormat);
			Y = int.Parse(vals[1], _NumFormat);
		}
	}
	public static void PointParse(string PointString, ref float X, ref float Y)
	{
		string[] vals = PointString.Split(',');
		if ((vals.Length == 2)) {
			X = float.Parse(vals[0], _NumFormat);
			Y = float.Parse(vals[1], _NumFormat);
		}
	}
	public static string BitmapToBase64(Bitmap image)
	{
		return BitmapToBase64(image, System.Drawing.Imaging.ImageFormat.Png);
	}
	public static string BitmapToBase64(Image image, System.Drawing.Imaging.ImageFormat Format)
	{
		// Any failure while encoding gives an empty string.
		try {
			MemoryStream ms = new MemoryStream();
			image.Save(ms, Format);
			string ret = Convert.ToBase64String(ms.ToArray());
			ms.Close();
			return ret;
		} catch (Exception) {
			return "";
		}
	}
	public static Image BitmapFromBase64(string base64)
	{
		// Empty text, bad Base64 or undecodable image data all give null, so callers test for null
		// instead of catching.
		if ((base64.Length == 0)) {
			return null;
		}

		try {
			MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64));
			Bitmap decoded = (Bitmap)Image.FromStream(ms);
			// A copy holds its own pixels; the decoded image goes on reading the stream closed below.
			Bitmap ret = new Bitmap(decoded);
			decoded.Dispose();
			ms.Close();
			return ret;
		} catch {
			return null;
		}
	}

	//Handle the methods to auto save and auto load objects to XML streams
	public static void ElementObjectSave(XmlElement element, object SourceObject)
	{
		// Fields are written first, then properties. Each becomes one attribute on the same
		// element, named after the member.
		ElementObjectSaveFields(element, SourceObject);
		ElementObjectSaveProperties(element, SourceObject);
	}

	public static void ElementObjectSaveProperties(XmlElement element, object SourceObject)
	{
		Type t = SourceObject.GetType();
		// GetProperties returns only public properties, so non-public state isn't saved. Each
		// value is read through Munger.GetValue by name.
		foreach (System.Reflection.PropertyInfo pi in t.GetProperties()) {
			SetElementAttribute(element, SourceObject, pi.PropertyType, pi.Name);
		}
	}

	public static void ElementObjectSaveFields(XmlElement element, object SourceObject)
	{
		Type t = SourceObject.GetType();
		foreach (System.Reflection.FieldInfo fi in t.GetFields()) {
			SetElementAttribute(element, SourceObject, fi.FieldType, fi.Name);
		}
	}

	private static void SetElementAttribute(XmlElement element, object SourceObject, Type type, string Name)
	{
		// The member's declared type picks the encoding: bool as "1"/"0", Color as an ARGB
		// integer, Point and Size as "x,y", and float and double with the '.' decimal separator.
		if (type == typeof(bool)) {
			AddAttribute(element, Name, (bool)(Munger.GetValue(SourceObject, Name)));
		} else if (type == typeof(Color)) {
			AddAttribute(element, Name, (Color)(Munger.GetValue(SourceObject, Name)));
		} else if (type == typeof(Point)) {
			AddAttribute(element, Name, (Point)(Munger.GetValue(SourceObject, Name)));
		} else if (type == typeof(Size)) {
			AddAttribute(element, Name, (Size)(Munger.GetValue(SourceObject, Name)));
		} else if (type == typeof(float) || type == typeof(double)) {
			element.SetAttribute(Name, Convert.ToString(Munger.GetValue(SourceObject, Name), _NumFormat));
		} else {
			// Every other type is stored as its ToString text, and null becomes an empty
			// attribute.
			element.SetAttribute(Name, SafeDataCaster.ToString(Munger.GetValue(SourceObject, Name)));
		}
	}



	public static void ElementObjectLoad(XmlElement element, object SourceObject)
	{
		ElementObjectLoadFields(element, SourceObject);
		ElementObjectLoadProperties(element, SourceObject);
	}

	public static void ElementObjectLoadProperties(XmlElement element, object SourceObject)
	{
		Type t = SourceObject.GetType();
		foreach (System.Reflection.PropertyInfo pi in t.GetProperties()) {
			// Only members with a matching attribute are assigned, so anything absent from the
			// element keeps its current value.
			if (element.HasAttribute(pi.Name)) {
				GetElementAttribute(element, SourceObject, pi.PropertyType, pi.Name);
			}
		}
	}

	public static void ElementObjectLoadFields(XmlElement element, object SourceObject)
	{
		Type t = SourceObject.GetType();
		foreach (System.Reflection.FieldInfo fi in t.GetFields()) {
			if (element.HasAttribute(fi.Name)) {
				GetElementAttribute(element, SourceObject, fi.FieldType, fi.Name);
			}
		}
	}

	private static void GetElementAttribute(XmlElement element, object SourceObject, Type type, string Name)
	{
		// The declared type chooses the parser, and that parser's default applies when the text
		// won't parse. For example, a bad Point becomes (0,0) and a bad Color becomes Black.
		if (type == typeof(bool)) {
			Munger.SetValue(SourceObject, Name, GetAttributeBool(element, Name));
		} else if (type == typeof(Color)) {
			Munger.SetValue(SourceObject, Name, GetAttributeColor(element, Name));
		} else if (type == typeof(Point)) {
			Munger.SetValue(SourceObject, Name, GetAttributePoint(element, Name, new Point()));
		} else if (type == typeof(Size)) {
			Munger.SetValue(SourceObject, Name, GetAttributeSize(element, Name, new Size()));
		} else if (type == typeof(int)) {
			Munger.SetValue(SourceObject, Name, GetAttributeInt(element, Name));
		} else if (type == typeof(float)) {
			Munger.SetValue(SourceObject, Name, GetAttributeFloat(element, Name));
		} else if (type == typeof(double)) {
			Munger.SetValue(SourceObject, Name, GetAttributeDouble(element, Name));
		} else {
			// Any other type is handed the raw attribute text.
			Munger.SetValue(SourceObject, Name, GetAttribute(element, Name));
		}
	}
}
}
