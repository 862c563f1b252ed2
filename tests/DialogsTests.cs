/*
 * Drives the drawing canvas and its dialogs end to end, checking what each user action leaves
 * behind. RenderBox dialogs are opened by clicking private menu items reached through reflection,
 * and each dialog is filled in by an Answer callback from Tests.Ui. Each Answer is wrapped in a
 * using block that spans the call that opens its dialog. The remaining tests cover the expression
 * Calculator, DXF and KXL file import, and whether beam parts reach the canvas layers and show up
 * when the canvas is rendered offscreen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESWedgeGap;
using GalmeRix;
using GalmeRix.ExpressionEvaluator;
using GalmeRix.Utilities;
using GalmeRix.Utilities.DXF;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class DialogsTests
    {
        /// <summary>
        /// Hosts the canvas in a shown 500 by 800 form, which gives its controls window handles and
        /// a real size. The caller owns the returned form and disposes it.
        /// </summary>
        static Form Host(RenderBox box)
        {
            Form form = new Form { ClientSize = new Size(500, 800) };
            box.Dock = DockStyle.Fill;
            form.Controls.Add(box);
            form.Show();
            return form;
        }

        [Fact]
        public void PropertiesDialogPreviewsAppliesAndAccepts()
        {
            // Two shapes are selected so that Apply and OK can be checked against the whole
            // selection, not just the first item.
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                esgLine line = new esgLine(new esgPoint(10, 10), new esgPoint(100, 10));
                esgRectangle rect = new esgRectangle(20, 40, 60, 20);
                box.Redlines.Add(line);
                box.Redlines.Add(rect);
                line.Selected = true;
                rect.Selected = true;
                ToolStripMenuItem menu = (ToolStripMenuItem)typeof(RenderBox)
                    .GetField("cmdRedlineProperties", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                Color applied = Color.Empty, preview = Color.Empty;

                // The callback gets the open properties dialog, and the using block keeps it armed
                // around the menu click that opens it.
                using (Answer<GalmeRix.Tools.frmProperties>(d =>
                {
                    // Issue 13, item 11: red picked from the line colour's palette shows in the preview at once.
                    SYTAREX.Style.StyleColor lineColor = Find<SYTAREX.Style.StyleColor>(d, "LineColor");
                    Raise(lineColor, "OnClick", EventArgs.Empty);
                    // The palette image is replaced with a Bands image of 238 by 101 built from
                    // Color.Red. The mouse move and click at (20, 20) then pick from that image,
                    // and the assertions below expect red.
                    PictureBox palette = Find<PictureBox>(Field<Control>(lineColor, "mobjPalette"), "picPalette");
                    palette.Image = Bands(238, 101, Color.Red);
                    Raise(palette, "OnMouseMove", Mouse(20, 20, MouseButtons.None));
                    Raise(palette, "OnClick", EventArgs.Empty);
                    // Read before Apply, so this shows the preview canvas updates without the
                    // dialog committing anything.
                    preview = Find<RenderBox>(d, "PreviewBox").Redlines[0].LineColor;
                    Find<Button>(d, "cmdApply").PerformClick();
                    // Read from the rectangle, the second selected shape, so that Apply is shown
                    // to reach beyond the first one.
                    applied = rect.LineColor;
                    // Setting blue directly and pressing OK checks that OK commits values changed
                    // after an earlier Apply.
                    Find<SYTAREX.Style.StyleColor>(d, "LineColor").Color = Color.Blue;
                    Find<Button>(d, "cmdOK").PerformClick();
                }))
                    menu.PerformClick();

                Assert.Equal(Color.Red.ToArgb(), preview.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), applied.ToArgb()); // Apply reaches the whole selection
                Assert.Equal(Color.Blue.ToArgb(), line.LineColor.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), rect.LineColor.ToArgb());
            }
        }

        [Fact]
        public void DrawingToolsMenuAcceptsSettingsIntoCanvas()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                // Counts ToolChanged events. OK should raise exactly one, and Cancel none.
                int toolChanged = 0;
                decimal loaded = 0;
                box.ToolChanged += (s, e) => toolChanged++;
                ToolStripMenuItem menu = (ToolStripMenuItem)typeof(RenderBox)
                    .GetField("cmdDrawingTools", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);

                using (Answer<GalmeRix.Tools.frmDrawTools>(d =>
                {
                    // Captures the dialog's starting value, which proves the dialog loads from the
                    // canvas rather than from its own defaults.
                    loaded = Find<NumericUpDown>(d, "GridX").Value;
                    Find<NumericUpDown>(d, "GridX").Value = 5m;
                    Find<NumericUpDown>(d, "TextScale").Value = 2m;
                    Find<ComboBox>(d, "Units").SelectedItem = "IN";
                    Find<SYTAREX.Style.StyleColor>(d, "LineColor").Color = Color.Red;
                    Find<Button>(d, "cmdOK").PerformClick();
                }))
                    menu.PerformClick();

                Assert.Equal(1m, loaded); // read from the canvas
                // The dialog's decimal values come back as float properties on the canvas, so 5m
                // must read as 5f.
                Assert.Equal(5f, box.GridX);
                Assert.Equal(2f, box.TextScale);
                Assert.Equal(ScaleUnits.IN, box.ScaleMode);
                Assert.Equal(Color.Red.ToArgb(), box.DefaultGraphicProperties.LineColor.ToArgb());
                Assert.Equal(1, toolChanged);

                // Cancel leaves the canvas as it was.
                using (Answer<GalmeRix.Tools.frmDrawTools>(d =>
                {
                    Find<NumericUpDown>(d, "GridX").Value = 9m;
                    Find<Button>(d, "cmdCancel").PerformClick();
                }))
                    menu.PerformClick();
                Assert.Equal(5f, box.GridX);
                Assert.Equal(1, toolChanged);
            }
        }

        [Fact]
        public void LocationFieldArithmeticMovesSelection()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                esgLine line = new esgLine(0, 0, 10, 4);
                box.Redlines.Add(line);
                line.Selected = true;
                // The location boxes are private fields of the canvas, reached through reflection.
                TextBox x = (TextBox)typeof(RenderBox).GetField("txtLocationX", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                TextBox y = (TextBox)typeof(RenderBox).GetField("txtLocationY", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                // OnKeyPress is protected on Control, so Enter is simulated by invoking it through
                // reflection.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);

                x.Text = "10+5*2";
                y.Text = "(1+1)*3";
                // One Enter in the X box applies both boxes: X evaluates to 10+5*2 = 20 and Y to
                // (1+1)*3 = 6.
                keyPress.Invoke(x, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
                esgRegion moved = box.Redlines.SelectionRegion;
                // The line spans 0 to 10 in X, so a width of 10 means the selection was moved, not
                // resized.
                Assert.Equal(10, moved.Width, 6);

                // A bad entry is swallowed and nothing moves.
                double left = moved.Left, top = moved.Top;
                x.Text = "10+";
                // Calculator throws FormatException on "10+", so the canvas must catch it and
                // leave the selection where it was.
                keyPress.Invoke(x, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
                Assert.Equal(left, box.Redlines.SelectionRegion.Left, 6);
                Assert.Equal(top, box.Redlines.SelectionRegion.Top, 6);

                // The typed values land on the point the alignment cell picks.
                object align = typeof(RenderBox).GetField("alignSelected", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                // The private alignment cell's Alignment value is read through reflection and
                // picks which point of the region is compared with (20, 6).
                esgPoint at = moved.GetLocation((SYTAREX.Style.StyleAlignment.StyleAlignments)align.GetType().GetProperty("Alignment").GetValue(align));
                Assert.Equal(20, at.X, 6);
                Assert.Equal(6, at.Y, 6);
            }
        }

        [Fact]
        public void CalculatorPrecedenceBracketsAndErrors()
        {
            Calculator c = new Calculator();
            Assert.Equal(20, c.Evaluate("10+5*2"));
            Assert.Equal(30, c.Evaluate(" (10 + 5) * 2 "));
            // Left associativity: (8/4)/2 = 1, where 8/(4/2) would give 4.
            Assert.Equal(1, c.Evaluate("8/4/2"));
            // (10-6)-3 = 1, where 10-(6-3) would give 7.
            Assert.Equal(1, c.Evaluate("10-6-3"));
            // Unary minus in both places: -3 + 2*(1 + -0) = -3 + 2 = -1.
            Assert.Equal(-1, c.Evaluate("-3+2*(1+-0)"));
            // ToString uses the current culture, so Evaluate must accept that culture's decimal
            // separator.
            Assert.Equal(2.5, c.Evaluate((2.5).ToString()));
            // Each case fails to parse: a dangling operator, an unclosed bracket, two numbers with
            // no operator between them, and empty input.
            Assert.Throws<FormatException>(() => c.Evaluate("10+"));
            Assert.Throws<FormatException>(() => c.Evaluate("(1+2"));
            Assert.Throws<FormatException>(() => c.Evaluate("2 3"));
            Assert.Throws<FormatException>(() => c.Evaluate(""));
        }

        /// <summary>
        /// DXF text as group-code and value line pairs. Code 0 starts an entity, 10/20 give a first
        /// X/Y, 11/21 an end point, 40 a radius and 50/51 arc angles. The POLYLINE carries its own
        /// 10/20 before its VERTEX records.
        /// </summary>
        const string Dxf =
            "0\nSECTION\n2\nENTITIES\n" +
            "0\nLINE\n8\n0\n10\n1\n20\n2\n11\n3\n21\n4\n" +
            "0\nLWPOLYLINE\n8\n0\n90\n3\n70\n1\n10\n0\n20\n0\n10\n5\n20\n0\n10\n5\n20\n5\n" +
            "0\nPOLYLINE\n100\nAcDb2dPolyline\n10\n0\n20\n0\n0\nVERTEX\n100\nAcDbVertex\n10\n1\n20\n1\n0\nVERTEX\n100\nAcDbVertex\n10\n2\n20\n1\n0\nSEQEND\n" +
            "0\nCIRCLE\n8\n0\n10\n10\n20\n10\n40\n2\n" +
            "0\nARC\n8\n0\n10\n0\n20\n0\n40\n3\n50\n0\n51\n90\n" +
            "0\nENDSEC\n0\nEOF\n";

        [Fact]
        public void DxfImportAsksUnitsAndBringsShapesIn()
        {
            string file = TempFile("shapes.dxf", Dxf);
            esgLayer layer = new esgLayer();
            bool ok;
            // Accepting with the default units keeps coordinates unscaled, so the line stays at
            // (1, 2) to (3, 4).
            using (Answer<frmDXFImport>(d => d.AcceptButton.PerformClick()))
                ok = new DXF().ImportDXF(layer, file);

            Assert.True(ok);
            // Every imported shape lands in one group, which is the layer's single item.
            esgGroup group = Assert.IsType<esgGroup>(Assert.Single(layer));
            esgGraphic[] shapes = group.Graphics.ToArray();
            Assert.Equal(new[] { typeof(esgLine), typeof(esgPolyline), typeof(esgPolyline), typeof(esgEllipse), typeof(esgArc3pt) },
                shapes.Select(g => g.GetType()));
            Assert.All(shapes, g => Assert.True(g.Reflective));
            esgLine line = (esgLine)shapes[0];
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { line.Start.X, line.Start.Y, line.End.X, line.End.Y });
            // The POLYLINE header's 0,0 is not taken as a vertex, leaving only the VERTEX X values
            // 1 and 2.
            Assert.Equal(new[] { 1.0, 2 }, ((esgPolyline)shapes[2]).Points.Select(p => p.X)); // the header's base point is skipped

            // Inches scale the group by 25.4 about the origin (issue 13, item 12); Cancel imports nothing.
            esgLayer inches = new esgLayer();
            using (Answer<frmDXFImport>(d => { d.Units.SelectedItem = "in"; d.AcceptButton.PerformClick(); }))
                new DXF().ImportDXF(inches, file);
            esgLine inchLine = (esgLine)((esgGroup)inches[0]).Graphics[0];
            // Each coordinate is multiplied by 25.4: 1, 2, 3 and 4 become 25.4, 50.8, 76.2 and
            // 101.6. Rounding to six places removes floating-point noise.
            Assert.Equal(new[] { 25.4, 50.8, 76.2, 101.6 }, new[] { inchLine.Start.X, inchLine.Start.Y, inchLine.End.X, inchLine.End.Y }.Select(v => Math.Round(v, 6)));
            esgLayer cancelled = new esgLayer();
            using (Answer<frmDXFImport>(d => d.CancelButton.PerformClick()))
                Assert.False(new DXF().ImportDXF(cancelled, file));
            Assert.Empty(cancelled);

            // Issue 13, item 13: a missing file is told to the user and imports nothing.
            string told = null;
            Timer message = null;
            // The unit dialog is accepted first. Its callback then arms a second Answer for the
            // message form, because that form can only appear after the unit choice.
            using (Answer<frmDXFImport>(d =>
            {
                d.AcceptButton.PerformClick();
                // The message text is read from the form's private msgbox_text field before the
                // form is closed.
                message = Answer<Form>(m => { told = Field<string>(m, "msgbox_text"); m.Close(); });
            }))
                Assert.False(new DXF().ImportDXF(cancelled, file + ".gone"));
            // The message handler's Timer outlives the using block, so it is disposed here.
            message.Dispose();
            Assert.Contains("cannot be found", told);
            Assert.Empty(cancelled);
        }

        [Fact]
        public void KxlImportAsksOptionAndBringsShapesIn()
        {
            // There are six records, one of which is skipped for its colour. The import still
            // yields exactly the four shapes asserted below, in this order.
            string file = TempFile("shapes.kxl",
                "LINE 0,0,0,10,0,0,0,0,1,1,0,0,0,2\n" +
                "LINE 0,0,0,10,0,0,0,0,99,1,0,0,0,2\n" +   // colour 99 is out of range: skipped
                "ARRAY {0,0,0,10,0,0,10,10,0}\n" +
                "POLYLINE 0,0,1,0,0,7,2,0,0,0,1\n" +
                "POLYLINE 0,0,0,0,0,7,1,0,0,0,1,1,2,3\n" +
                "ARC 5,5,0,3,0,90,0,0,3,1,0,0,0,1\n");
            esgLayer layer = new esgLayer();
            bool ok;
            using (Answer<frmKXLImportOptions>(d =>
            {
                // Single throws unless the options dialog has exactly one check box.
                d.Controls.OfType<CheckBox>().Single().Checked = true;
                d.AcceptButton.PerformClick();
            }))
                ok = new KXL().Import(layer, file);

            Assert.True(ok);
            Assert.Equal(new[] { typeof(esgLine), typeof(esgPolyline), typeof(esgPolygon), typeof(esgArc3pt) }, layer.Select(g => g.GetType()));
            // The first LINE has colour 1, which comes out as pure red.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), layer[0].LineColor.ToArgb());
            Assert.True(layer[0].Reflective);     // solid style 1 with the option ticked
            Assert.False(layer[1].Reflective);    // dashed style 2
            // The polygon's fill is a SolidBrush whose colour comes from the last three values, 1,
            // 2 and 3, of the second POLYLINE record.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), ((SolidBrush)layer[2].FillStyle).Color.ToArgb());

            // Cancelling the options dialog makes Import return false.
            using (Answer<frmKXLImportOptions>(d => d.CancelButton.PerformClick()))
                Assert.False(new KXL().Import(new esgLayer(), file));
        }

        /// <summary>
        /// Checks the 5 by 5 pixel block around the rounded point and returns true at the first
        /// pixel that matches, skipping pixels outside the bitmap. For example, (10.4, 3.6) checks
        /// x from 8 to 12 and y from 2 to 6, which tolerates drawing a pixel or two off the
        /// computed point.
        /// </summary>
        static bool Near(Bitmap bmp, PointF p, Func<Color, bool> match)
        {
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                {
                    int x = (int)Math.Round(p.X) + dx, y = (int)Math.Round(p.Y) + dy;
                    if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height && match(bmp.GetPixel(x, y)))
                        return true;
                }
            return false;
        }

        [Fact]
        public void BeamPartsAddToCanvasLayersDrawAndRaiseChange()
        {
            RenderBox box = new RenderBox { ShowRulers = false, ShowGrid = false };
            using (Form form = Host(box))
            {
                box.ShowToolbar = false;
                myWedge wedge = new myWedge();
                myPipe pipe = new myPipe();
                int changes = 0;
                wedge.Change += (s, r) => { Assert.Same(wedge, s); changes++; };
                pipe.Change += (s, r) => { Assert.Same(pipe, s); changes++; };
                wedge.PartColor = Color.Red;
                wedge.X = 400;
                pipe.PartColor = Color.Blue;
                // Three property sets gave three changes, so each set raises Change exactly once,
                // with the part itself as sender.
                Assert.Equal(3, changes);

                esgLayer parts = new esgLayer(), notes = new esgLayer();
                box.Layers.Add(parts);
                box.Layers.Add(notes);
                wedge.AddToLayer(parts, notes);
                // Shapes go to the first layer and annotations to the second, and the counts
                // confirm the split.
                pipe.AddToLayer(parts, notes, 20);
                Assert.Equal(3, parts.Count);     // wedge arc and outline, pipe circle
                Assert.Equal(3, notes.Count);     // two call-outs and a dimension
                // Fit runs before rendering so that the world-to-view transform used below matches
                // the drawn bitmap.
                box.Fit();

                Bitmap bmp = new Bitmap(box.Width, box.Height);
                // The canvas is drawn into an offscreen bitmap through a private Render overload
                // found by its parameter types.
                using (Graphics dc = Graphics.FromImage(bmp))
                    typeof(RenderBox).GetMethod("Render", BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new[] { typeof(Graphics), typeof(bool), typeof(bool) }, null).Invoke(box, new object[] { dc, false, true });

                // A pixel counts as red only when R beats both G and B by more than 60. Pure red
                // (255, 0, 0) passes, and grey (128, 128, 128) fails.
                Func<Color, bool> red = c => c.R - c.G > 60 && c.R - c.B > 60;
                Func<Color, bool> blue = c => c.B - c.R > 60 && c.B - c.G > 60;
                // The pipe is a full circle of radius 150 about (150, -150).
                foreach (double angle in new[] { 0.0, 90, 180, 270 })
                {
                    double a = angle * Math.PI / 180;
                    // The four probe points are (300, -150), (150, 0), (0, -150) and (150, -300),
                    // the circle's extreme points.
                    Assert.True(Near(bmp, box.TransWorldToView(new esgPoint(150 + 150 * Math.Cos(a), -150 + 150 * Math.Sin(a))), blue), "pipe at " + angle);
                }
                // The wedge's sides run down from (400, 0) and (450, 0).
                Assert.True(Near(bmp, box.TransWorldToView(new esgPoint(400, -wedge.H / 2)), red));
                // Both sides of the wedge are probed halfway down its height, at X = 400 and X =
                // 450.
                Assert.True(Near(bmp, box.TransWorldToView(new esgPoint(450, -wedge.H / 2)), red));
            }
        }
    }
}
