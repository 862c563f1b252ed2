using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Reaches into the controls and dialogs under test, as the test classes share it.</summary>
    static class Ui
    {
        // A field of the object or of one of its base types, public or not.
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Answers the next modal dialog of type T from inside its own message loop.
        public static Timer Answer<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { act(dialog); }
                catch (Exception ex) { Console.WriteLine(ex); dialog.DialogResult = DialogResult.Cancel; }
            };
            timer.Start();
            return timer;
        }

        // Calls a protected On* method of a control, e.g. OnMouseDown, so its event handlers run.
        public static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        public static MouseEventArgs Mouse(int x, int y, MouseButtons b = MouseButtons.Left)
        {
            return new MouseEventArgs(b, 1, x, y, 0);
        }

        // A skin of stacked bands, one solid colour per band, to see which band a control paints.
        public static Bitmap Bands(int w, int h, params Color[] colors)
        {
            Bitmap bmp = new Bitmap(w, h * colors.Length);
            using (Graphics g = Graphics.FromImage(bmp))
                for (int i = 0; i < colors.Length; i++)
                    using (Brush b = new SolidBrush(colors[i])) g.FillRectangle(b, 0, i * h, w, h);
            return bmp;
        }

        // A file of that name, holding the text, in a folder of its own.
        public static string TempFile(string name, string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "Tests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }
    }
}
