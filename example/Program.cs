/* The example host of the GalmeRix canvas: a window holding a docked RenderBox with its toolbar,
   copy/paste and the selection box on, an editable Redlines layer, and an optional drawing
   (a layer saved as XML) given on the command line. */
using System;
using System.Windows.Forms;
using System.Xml;
using GalmeRix;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form();
        form.Text = "GalmeRix";
        form.ClientSize = new System.Drawing.Size(1240, 860);
        RenderBox canvas = new RenderBox();
        canvas.Dock = DockStyle.Fill;
        canvas.ShowToolbar = true;
        canvas.AllowCopyPaste = true;
        canvas.SelectionBox = true;
        canvas.Redlines = new esgLayer();
        canvas.Redlines.Name = "Redlines";
        // The default Extents are zero: start on an empty 300 x 200 sheet, or fit the drawing.
        canvas.Extents = new esgRegion(new esgPoint[] { new esgPoint(0, 0), new esgPoint(300, 200) });
        if (args.Length > 0)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(args[0]);
            canvas.Redlines.XMLLoad(doc.DocumentElement);
            form.Shown += delegate { canvas.Fit(); };
        }
        form.Controls.Add(canvas);
        Application.Run(form);
    }
}
