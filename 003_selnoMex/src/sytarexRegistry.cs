/*
 * Keeps application settings in the current user's registry, under Software\<product name>.
 * AppSetting reads and writes named strings, falling back to a default for a missing value.
 * FormSetting keeps a window's place and size under the form's name.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace selnoMex {
public static class sytarexRegistry {

	private static RegistryKey OpenKey(string SubKey)
	{
		return Registry.CurrentUser.CreateSubKey("Software\\" + Application.ProductName + "\\" + SubKey);
	}

	public static class AppSetting {
		public static string Load(string Name, string Default)
		{
			using (RegistryKey key = OpenKey("Settings")) {
				return key.GetValue(Name, Default).ToString();
			}
		}

		public static void Save(string Name, string Value)
		{
			using (RegistryKey key = OpenKey("Settings")) {
				key.SetValue(Name, Value);
			}
		}
	}

	public static class FormSetting {
		/// <summary>
		/// A form that was never saved keeps the place and size it has.
		/// </summary>
		public static void Load(Form theForm)
		{
			using (RegistryKey key = OpenKey("Forms\\" + theForm.Name)) {
				if (key.GetValue("Location") == null) return;
				Point location = theForm.Location;
				Size size = theForm.Size;
				sytarexXML.PointParse(key.GetValue("Location").ToString(), ref location);
				sytarexXML.SizeParse(key.GetValue("Size").ToString(), ref size);
				theForm.StartPosition = FormStartPosition.Manual;
				theForm.Bounds = new Rectangle(location, size);
			}
		}

		public static void Save(Form theForm)
		{
			Rectangle bounds = (theForm.WindowState == FormWindowState.Normal) ? theForm.Bounds : theForm.RestoreBounds;
			using (RegistryKey key = OpenKey("Forms\\" + theForm.Name)) {
				key.SetValue("Location", sytarexXML.PointFormat(bounds.Location));
				key.SetValue("Size", sytarexXML.SizeFormat(bounds.Size));
			}
		}
	}
}
}
