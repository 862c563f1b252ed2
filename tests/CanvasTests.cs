/*
 * Drives a RenderBox canvas the way a user would and checks what it draws, selects, exports and
 * saves. Most tests build a shown canvas with Canvas, then send mouse, key and click input through
 * the protected On* methods of its inner surface control or through its toolbar items, and assert
 * on the Redlines layer, Extents and option flags. Points are given in world units and turned into
 * view pixels with TransWorldToView, so assertions read in drawing coordinates. The
 * example-program tests instead call the Example assembly's Main and inspect its canvas from a
 * timer tick once its window is open.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GalmeRix;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>Issue 7: the canvas jobs (JOBS.md 1-8, 11, 12, 15, 17) through RenderBox's own code.</summary>
    public class CanvasTests
    {
        /// <summary>
        /// Instance members of every visibility, so GetMethod can reach the protected On* handlers
        /// of Control and the private event handlers of RenderBox.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // A shown canvas on a 300 x 200 sheet, wide enough for the full toolbar.
        static RenderBox Canvas(out Form form)
        {
            RenderBox box = new RenderBox();
            box.Dock = DockStyle.Fill;
            // The world window is set before the form shows, so the canvas starts on the 0..300 by
            // 0..200 sheet that later tests convert points against.
            box.Extents = new esgRegion(new esgPoint[] { new esgPoint(0, 0), new esgPoint(300, 200) });
            form = new Form { ClientSize = new Size(1240, 700) };
            form.Controls.Add(box);
            // Showing the form creates the handles and DoEvents lets layout and the first paint
            // run, so the docked size is in place before any world point is turned into pixels.
            form.Show();
            Application.DoEvents();
            return box;
        }

        // Sends a mouse event to the drawing surface at a world point, through the control's own On* method.
        static void Mouse(RenderBox box, string name, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            // Input goes to the member named surface, not to the RenderBox, because the drawing
            // tools are driven by the surface's own handlers.
            Control surface = Field<Control>(box, "surface");
            // The view point is rounded to whole pixels below, so the world point the canvas sees
            // can differ from the one asked for by up to half a pixel's worth of world units.
            PointF p = box.TransWorldToView(new esgPoint(x, y));
            // Calls Control.On<name> on the surface with a click count of 1 and a wheel delta of
            // 0, as if the message had come from the window.
            typeof(Control).GetMethod("On" + name, Any).Invoke(surface,
                new object[] { new MouseEventArgs(button, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0) });
        }

        /// <summary>
        /// A button-less move comes first so hover and position state sit on the point before the
        /// press; the position text checked in the drawing test comes from this step.
        /// </summary>
        static void Click(RenderBox box, double x, double y)
        {
            Mouse(box, "MouseMove", x, y, MouseButtons.None);
            Mouse(box, "MouseDown", x, y);
            Mouse(box, "MouseUp", x, y);
        }

        /// <summary>
        /// The drag passes through the midpoint, so a tool sees more than one move while the button
        /// stays held, as in a real drag.
        /// </summary>
        static void Drag(RenderBox box, double x1, double y1, double x2, double y2, MouseButtons button = MouseButtons.Left)
        {
            Mouse(box, "MouseDown", x1, y1, button);
            Mouse(box, "MouseMove", (x1 + x2) / 2, (y1 + y2) / 2, button);
            Mouse(box, "MouseMove", x2, y2, button);
            Mouse(box, "MouseUp", x2, y2, button);
        }

        // Clicks a toolbar button or menu item as the user does.
        static void Press(RenderBox box, string name)
        {
            // ToolStrip items are clicked with PerformClick, which raises Click as the strip does;
            // anything else is taken to be a Control and its OnClick is invoked, so a member of
            // neither kind fails.
            object item = Field<object>(box, name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else typeof(Control).GetMethod("OnClick", Any).Invoke(item, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Sends key down then key up to the surface, so handlers on either edge of the keystroke
        /// run.
        /// </summary>
        static void Key(RenderBox box, Keys key)
        {
            foreach (string name in new[] { "OnKeyDown", "OnKeyUp" })
                typeof(Control).GetMethod(name, Any).Invoke(Field<Control>(box, "surface"), new object[] { new KeyEventArgs(key) });
        }

        static void At(esgPoint p, double x, double y)
        {
            // Each axis must match within 0.001 world units; the message names both the expected
            // and the actual point.
            Assert.True(Math.Abs(p.X - x) < 1e-3 && Math.Abs(p.Y - y) < 1e-3, "expected (" + x + ", " + y + ") got " + p);
        }

        static string Temp(string ext)
        {
            // A GUID in "N" form makes each path unique across calls; the files are left in the
            // temp folder.
            return Path.Combine(Path.GetTempPath(), "CanvasTests" + Guid.NewGuid().ToString("N") + ext);
        }

        // Runs the example program with the arguments; look reads its canvas once the window shows.
        static void RunExample(string[] args, Action<RenderBox> look)
        {
            // Main runs its own message loop and returns only when its form closes, so the check
            // is hooked to a timer that ticks inside that loop every 300 ms.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Until a form holding a RenderBox among its direct controls is open, the tick
                // returns and waits for the next one.
                Form host = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<RenderBox>().Any());
                if (host == null) return;
                // The timer stops before look runs so a later tick cannot enter the check a second
                // time.
                timer.Stop();
                try { look(host.Controls.OfType<RenderBox>().First()); }
                finally { host.Close(); }
            };
            timer.Start();
            // Main is looked up as a static non-public method and gets the arguments as its single
            // string[] parameter; this call returns after the host is closed in the finally block
            // above.
            Assembly.Load("Example").GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { args });
            timer.Dispose();
        }

        [Fact]
        public void ExampleHostsCanvasWithToolbarAndLoadsDrawing()
        {
            // Two shapes are saved under a Drawing root and written to a temp file that becomes
            // the example's only argument.
            esgLayer drawing = new esgLayer();
            drawing.Add(new esgLine(10, 10, 200, 150));
            drawing.Add(new esgRectangle(50, 20, 120, 90));
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Drawing"));
            drawing.XMLSave(doc.DocumentElement);
            string file = Temp(".xml");
            doc.Save(file);

            // look only records what it sees; the assertions run after RunExample returns, once
            // the example window is closed.
            RenderBox seen = null;
            bool editPanel = false, toolbar = false;
            esgRegion extents = new esgRegion();
            RunExample(new[] { file }, box =>
            {
                seen = box;
                toolbar = seen.ShowToolbar;
                editPanel = Field<Control>(seen, "panelEdit").Visible;
                extents = seen.Extents;
            });

            Assert.NotNull(seen);
            Assert.True(toolbar && editPanel, "the full toolbar is shown");
            Assert.True(seen.AllowCopyPaste && seen.SelectionBox);
            Assert.Equal("Redlines", seen.Redlines.Name);
            // The loaded shapes land in the Redlines layer in the order they were saved.
            Assert.Equal(new[] { "esgLine", "esgRectangle" }, seen.Redlines.Select(g => g.GetType().Name).ToArray());
            // Fit() puts the whole drawing in view.
            Assert.True(extents.Left <= 10 && extents.Right >= 200 && extents.Bottom <= 10 && extents.Top >= 150, extents.ToString());
            // The drawing spans 190 by 140 units, so a width under 400 shows the view was fitted
            // to it and not left far wider.
            Assert.True(extents.Width < 400, extents.ToString());
        }

        // Issue 13, items 1 and 4: with no drawing, or an empty one, the example opens on the
        // 300 x 200 sheet, one scale across and down.
        [Fact]
        public void ExampleOpensEmptyDrawingOnTheSheetAtOneScale()
        {
            SheetAtOneScale(new string[0]);
            SheetAtOneScale(new[] { TempFile("empty.xml", "<Layer/>") });
        }

        /// <summary>
        /// Opens the example with the given arguments and checks that its canvas covers the whole
        /// sheet with the same pixels per world unit on both axes.
        /// </summary>
        static void SheetAtOneScale(string[] args)
        {
            double[] scale = new double[2];
            esgRegion[] extents = new esgRegion[1];
            RunExample(args, box =>
            {
                Control surface = Field<Control>(box, "surface");
                // Pixels per world unit across and down; their equality to six places below means
                // neither axis is stretched.
                scale[0] = surface.Width / box.Extents.Width;
                scale[1] = surface.Height / box.Extents.Height;
                extents[0] = new esgRegion(box.Extents);
            });
            Assert.Equal(scale[0], scale[1], 6);
            // The world window must reach at least 0..300 across and 0..200 down.
            Assert.True(extents[0].Left <= 0 && extents[0].Right >= 300 && extents[0].Bottom <= 0 && extents[0].Top >= 200, extents[0].ToString());
        }

        // The world point under the pointer stays under it through a drag of +150, -120 pixels from (x, 300).
        static void FollowsMouse(RenderBox box, int x, MouseButtons button)
        {
            // For x 400 the press is at pixel (400, 300) and the release at (550, 180); the world
            // point first under the press must end up under the release pixel within 0.01 units.
            esgPoint under = box.TransViewToWorld(x, 300), target = box.TransViewToWorld(x + 150, 180);
            Mouse(box, "MouseDown", under.X, under.Y, button);
            Mouse(box, "MouseMove", target.X, target.Y, button);
            Mouse(box, "MouseUp", target.X, target.Y, button);
            esgPoint after = box.TransViewToWorld(x + 150, 180);
            Assert.True(under.Distance(after) < 0.01, "expected " + under + " got " + after);
        }

        [Fact]
        public void NavigatesByWheelMiddleDragPanAndWindowTools()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                double width = box.Extents.Width;
                // One wheel notch forward, a delta of 120, at view point (300, 300), sent to the
                // RenderBox itself.
                typeof(Control).GetMethod("OnMouseWheel", Any).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 300, 300, 120) });
                Assert.True(box.Extents.Width < width, "wheel up zooms in");
                // ZoomOut(2) after the notch in must still end wider than the starting window.
                box.ZoomOut(2);
                Assert.True(box.Extents.Width > width, "zoom out");

                // The middle button pans whatever tool is active, and so does the Pan tool: the
                // drawing follows the mouse on both axes, with the toolbar shown (issue 13, item 3).
                box.ShowToolbar = true;
                FollowsMouse(box, 400, MouseButtons.Middle);
                box.ActiveTool = esgTools.Pan;
                FollowsMouse(box, 420, MouseButtons.Left);

                box.ActiveTool = esgTools.Window;
                // The Window tool is dragged over world (100, 50) to (140, 80), a 40 by 30 box;
                // the new window must hold its 40 units of width yet stay within 90..150.
                Drag(box, 100, 50, 140, 80);
                Assert.True(box.Extents.Left >= 90 && box.Extents.Right <= 150 && box.Extents.Width >= 40, box.Extents.ToString());

                box.Redlines.Add(new esgLine(10, 10, 20, 20));
                // Fit after adding a line from 10 to 20 must zoom to the line, under 40 units
                // wide, instead of showing the sheet.
                box.Fit();
                Assert.True(box.Extents.Left <= 10 && box.Extents.Right >= 20 && box.Extents.Width < 40, box.Extents.ToString());
            }
        }

        [Fact]
        public void DrawsLineRectangleAndTextBoxWithToolbar()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                int toolChanges = 0;
                string position = null;
                float measured = 0;
                box.ToolChanged += (s, e) => toolChanges++;
                box.PositionChanged += m => position = m;
                // The handler records the raw measurement and returns it with " u" appended, so
                // the value handed to FormatDimension can be checked after painting.
                box.FormatDimension += (s, m) => { measured = m; return m + " u"; };
                // Pressing the button must select DrawLine and raise ToolChanged exactly once.
                Press(box, "drawLine");
                Assert.Equal(esgTools.DrawLine, box.ActiveTool);
                Assert.Equal(1, toolChanges);
                Click(box, 10, 20);
                // Position text has two decimals on each axis joined by " , ".
                Assert.Equal("10.00 , 20.00", position);
                // The second click ends the line, so each two-click pair below gives one shape.
                Click(box, 60, 40);
                Press(box, "drawRectangle");
                Click(box, 100, 100);
                Click(box, 150, 130);
                Press(box, "drawText");
                Click(box, 20, 150);
                // The two clicks give the corners of the text box, after which the in-place editor
                // is shown.
                Click(box, 90, 180);
                TextBox editor = Field<TextBox>(box, "txtTextBoxEdit");
                Assert.True(editor.Visible, "text box is edited in place");
                editor.Text = "Hello";
                // The private Leave handler is invoked directly with the editor as sender to
                // commit "Hello" into the text box.
                typeof(RenderBox).GetMethod("txtTextBoxEdit_Leave", Any).Invoke(box, new object[] { editor, EventArgs.Empty });

                Assert.Equal(new[] { "esgLine", "esgRectangle", "esgTextBox" }, box.Redlines.Select(g => g.GetType().Name).ToArray());
                esgLine line = (esgLine)box.Redlines[0];
                At(line.Start, 10, 20);
                At(line.End, 60, 40);
                esgRegion r = box.Redlines[1].MBR();
                // The rectangle was clicked from (100, 100) to (150, 130), so its bounds are 50 by
                // 30.
                Assert.Equal(50, r.Width, 3);
                Assert.Equal(30, r.Height, 3);
                Assert.Equal("Hello", Field<string>(box.Redlines[2], "Text"));
                // Shapes drawn with the ordinary tools are not Reflective; the piece tools are
                // tested below.
                Assert.DoesNotContain(box.Redlines, g => g.Reflective);

                // The dimension menu draws a linear dimension the same way.
                Press(box, "mnuDimLinear");
                Click(box, 200, 20);
                Click(box, 260, 20);
                Assert.IsType<esgDimension>(box.Redlines.Last());
                // measured is only set once the surface repaints, so a synchronous Refresh runs
                // before the check; the clicks 200 and 260 apart give 60.
                Field<Control>(box, "surface").Refresh();
                Assert.Equal(60, measured, 3);
            }
        }

        [Fact]
        public void PieceToolsDrawReflectiveShapes()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                Press(box, "drawPieceLine");
                Click(box, 10, 10);
                Click(box, 50, 10);
                Press(box, "drawPieceEllipse");
                Click(box, 100, 100);
                Click(box, 140, 130);
                Press(box, "drawLine");
                Click(box, 10, 60);
                Click(box, 50, 60);

                // The two piece tools give Reflective shapes and the ordinary line tool does not,
                // in drawing order.
                Assert.Equal(new[] { true, true, false }, box.Redlines.Select(g => g.Reflective).ToArray());
                Assert.IsType<esgEllipse>(box.Redlines[1]);
            }
        }

        [Fact]
        public void ArrowToolSelectsMovesAndDeletes()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                esgRectangle a = new esgRectangle(10, 10, 40, 40);
                esgRectangle b = new esgRectangle(100, 100, 130, 130);
                box.Redlines.Add(a);
                box.Redlines.Add(b);
                int changes = 0;
                box.OnSelectionChanged += (s, e) => changes++;
                box.ActiveTool = esgTools.Arrow;
                // SelectionBox turns on the rubber band used by the drag below.
                box.SelectionBox = true;

                // Rubber band left to right takes only what lies wholly inside.
                Drag(box, 5, 5, 60, 60);
                Assert.True(a.Selected && !b.Selected);
                Assert.True(changes > 0, "OnSelectionChanged is raised");

                // Dragging the selection moves it.
                Drag(box, 25, 25, 45, 35);
                At(a.MBR().BottomLeft, 30, 20);
                // An arrow key nudges the selection by one world unit, from x 30 to 31.
                Key(box, Keys.Right);
                At(a.MBR().BottomLeft, 31, 20);

                // Issue 13, item 9: an arrow key, as the message loop hands it on, leaves the focus
                // on the drawing with the toolbar shown, so its key-up reaches the drawing too.
                Control surface = Field<Control>(box, "surface");
                box.ShowToolbar = true;
                surface.Focus();
                // 0x100 is WM_KEYDOWN with the key code in wParam; PreProcessControlMessage runs
                // the pre-dispatch path before the assertion checks focus.
                Message down = Message.Create(surface.Handle, 0x100, (IntPtr)(int)Keys.Right, IntPtr.Zero);   // WM_KEYDOWN
                surface.PreProcessControlMessage(ref down);
                Assert.True(surface.Focused);

                // Delete removes only the selected square, leaving b.
                Key(box, Keys.Delete);
                Assert.Equal(new esgGraphic[] { b }, box.Redlines.ToArray());
            }
        }

        [Fact]
        public void EditCommandsCloneGroupCopyPasteAndDelete()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                esgRectangle a = new esgRectangle(10, 10, 40, 40);
                esgLine b = new esgLine(60, 10, 90, 40);
                box.Redlines.Add(a);
                box.Redlines.Add(b);
                // Grouping acts on the selection, so both shapes are selected first and become one
                // esgGroup.
                box.Redlines.SelectAll();

                Press(box, "cmdRedlineGroup");
                Assert.IsType<esgGroup>(Assert.Single(box.Redlines));
                Press(box, "cmdRedlineUnGroup");
                Assert.Equal(2, box.Redlines.Count);

                box.Redlines.UnselectAll();
                box.Redlines[0].Selected = true;
                // Cloning the one selected shape adds one, giving three.
                Press(box, "cloneSelectedToolStripMenuItem");
                Assert.Equal(3, box.Redlines.Count);

                box.Redlines.UnselectAll();
                box.Redlines[0].Selected = true;
                Press(box, "cmdEditCopy");
                // Copy then Paste through the canvas's own commands adds one more, giving four.
                Press(box, "cmdEditPaste");
                Assert.Equal(4, box.Redlines.Count);

                box.Redlines.SelectAll();
                // With everything selected, delete must leave the layer empty.
                Press(box, "cmdRedlineDeleteSelected");
                Assert.Empty(box.Redlines);
            }
        }

        [Fact]
        public void StyleToolbarRestylesSelection()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                esgRectangle rect = new esgRectangle(10, 10, 40, 40);
                box.Redlines.Add(rect);
                rect.Selected = true;
                // SelectionChanged tells the canvas about the selection so the style controls act
                // on the rectangle.
                box.SelectionChanged();
                string caption = null;
                box.RedlineChanged += (s, c, g) => caption = c;

                SYTAREX.Style.StyleColor line = Field<SYTAREX.Style.StyleColor>(box, "lineColor");
                line.Color = Color.Blue;
                // The private change handler is invoked directly with the colour control as
                // sender; the rectangle takes the colour and RedlineChanged reports the edit's
                // caption.
                typeof(RenderBox).GetMethod("lineColor_Changed", Any).Invoke(box, new object[] { line, EventArgs.Empty });
                Assert.Equal(Color.Blue.ToArgb(), rect.LineColor.ToArgb());
                Assert.Equal("Edit Line Color", caption);

                SYTAREX.Style.StyleColor fill = Field<SYTAREX.Style.StyleColor>(box, "fillColor");
                fill.Color = Color.Yellow;
                typeof(RenderBox).GetMethod("fillColor_Changed", Any).Invoke(box, new object[] { fill, EventArgs.Empty });
                // A fill colour becomes a SolidBrush on the shape.
                Assert.Equal(Color.Yellow.ToArgb(), ((SolidBrush)rect.FillStyle).Color.ToArgb());
            }
        }

        [Fact]
        public void DrawingAidsSnapToGridAndOrtho()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                // Issue 13, item 2: the first press on a feature that starts on turns it off.
                Press(box, "cmdRedlineRulerVisible");
                Assert.False(box.ShowRulers);
                Press(box, "cmdRedlineVisible");
                Assert.False(box.ShowAnnotations);
                // Snap grid starts on, so two presses turn it off and back on.
                Press(box, "cmdRedlineSnapGrid");
                Assert.False(box.SnapGrid);
                Press(box, "cmdRedlineSnapGrid");
                Assert.True(box.SnapGrid);

                box.GridX = 10;
                box.GridY = 10;
                Press(box, "drawLine");
                // On a grid of 10 the click at (23, 47) snaps to (20, 50).
                Click(box, 23, 47);
                Press(box, "cmdSnapOrtho");
                Assert.True(box.SnapOrtho);
                // With ortho on the end keeps the start's y of 50 while x moves towards 81.
                Click(box, 81, 52);
                esgLine line = (esgLine)box.Redlines[0];
                At(line.Start, 20, 50);
                Assert.Equal(line.Start.Y, line.End.Y, 3);
                Assert.True(line.End.X > 75);

                // Grid and crosshair start off, so the first press turns each on.
                Press(box, "cmdRedlineGridVisible");
                Assert.True(box.ShowGrid);
                Press(box, "cmdRedlineCrosshairVisible");
                Assert.True(box.ShowCrossHair);
            }
        }

        [Fact]
        public void GeometryInspectorShowsSelectedShape()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                esgLine line = new esgLine(10, 10, 40, 40);
                box.Redlines.Add(line);
                // The inspector is opened before the selection changes, so the grid must follow
                // the later SelectionChanged.
                box.GeometryInspectorVisible = true;
                line.Selected = true;
                box.SelectionChanged();
                PropertyGrid grid = Field<GalmeRix.Geometry.frmGeometryInspector>(box, "_GeometryInspector").Properties;
                Assert.Same(line, grid.SelectedObject);
                box.GeometryInspectorVisible = false;

                // The window keeps its place and size for the next time it opens.
                using (GalmeRix.Geometry.frmGeometryInspector first = new GalmeRix.Geometry.frmGeometryInspector())
                using (GalmeRix.Geometry.frmGeometryInspector next = new GalmeRix.Geometry.frmGeometryInspector())
                {
                    first.Show();
                    // Two separate instances: the bounds the first has when it closes must be
                    // where the second opens.
                    first.Bounds = new Rectangle(40, 50, 320, 410);
                    first.Close();
                    next.Show();
                    Assert.Equal(new Rectangle(40, 50, 320, 410), next.Bounds);
                }
            }
        }

        [Fact]
        public void ExportsPictureDxfAndPrints()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                box.Redlines.Add(new esgLine(10, 10, 200, 150));
                box.Fit();
                string png = Temp(".png");
                // A picture export at 320 by 200 pixels must give an image of that width.
                box.ExportToFile(png, 320, 200);
                using (Image img = Image.FromFile(png))
                    Assert.Equal(320, img.Width);

                string dxf = Temp(".dxf");
                box.ExportDXF(dxf);
                // Lines are trimmed because DXF group codes and values may be padded; the file
                // must open with group code 0 SECTION, group code 2 HEADER and end with EOF.
                string[] lines = File.ReadAllLines(dxf).Select(l => l.Trim()).ToArray();
                Assert.Equal(new[] { "0", "SECTION", "2", "HEADER" }, lines.Take(4).ToArray());
                Assert.Contains("LINE", lines);
                Assert.Equal("EOF", lines.Last(l => l.Length > 0));

                using (Bitmap copy = box.CopyBitmap(200, 100))
                    Assert.Equal(200, copy.Width);

                int pages = 0;
                // PreviewPrintController renders the job without a printer; EndPrint runs once for
                // the job.
                box.PrintDocument.PrintController = new PreviewPrintController();
                box.PrintDocument.EndPrint += (s, e) => pages++;
                box.PrintDocument.Print();
                Assert.Equal(1, pages);
            }
        }

        [Fact]
        public void LayerSavesAndLoadsAsXml()
        {
            esgLayer layer = new esgLayer();
            layer.Add(new esgLine(1, 2, 3, 4));
            layer.Add(new esgRectangle(10, 10, 20, 30));
            layer.Add(new esgEllipse(new esgPoint(0, 0), new esgPoint(5, 5)));
            // Only the rectangle is selected, which SelectionXML reflects at the end.
            layer[1].Selected = true;
            // Issue 13, item 5: a text label has no element of its own and is left out, so the file loads back.
            layer.Add(new esgText(Color.Black, 1, 1, "label"));
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Drawing"));
            layer.XMLSave(doc.DocumentElement);

            esgLayer loaded = new esgLayer();
            // The layer already holds a line; after XMLLoad it holds only the three saved shapes,
            // so loading replaces the contents.
            loaded.Add(new esgLine(0, 0, 1, 1));
            loaded.XMLLoad(doc.DocumentElement);
            Assert.Equal(layer.Take(3).Select(g => g.GetType()), loaded.Select(g => g.GetType()));
            At(((esgLine)loaded[0]).End, 3, 4);
            // XMLAppend adds the three shapes again instead of replacing them, giving six.
            loaded.XMLAppend(doc.DocumentElement);
            Assert.Equal(6, loaded.Count);

            XmlDocument selection = new XmlDocument();
            selection.LoadXml(layer.SelectionXML);
            // The selection XML holds just the selected rectangle, as a Rectangle element.
            Assert.Equal(new[] { "Rectangle" }, selection.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToArray());
        }

        [Fact]
        public void CanvasTextsComeFromLocaleData()
        {
            Form form;
            RenderBox box = Canvas(out form);
            using (form)
            {
                SYTAREX.zennoNia locale = Field<SYTAREX.zennoNia>(box, "srvLocale");
                // Strings are looked up by ID in the canvas's srvLocale member.
                Assert.Equal("Draw Annotation Line", locale.GetString("1307"));
                Assert.Equal("OK", locale.GetString("1000"));
                // Every "$ID fallback" tip of the toolbar is rewritten when the canvas loads.
                object tips = Field<object>(Field<object>(box, "superTooltips"), "mTips");
                // mTips is read as an IDictionary whose values each carry a Text member.
                string[] texts = ((System.Collections.IDictionary)tips).Values.Cast<object>().Select(t => Field<string>(t, "Text")).ToArray();
                Assert.Contains("Draw Annotation Line", texts);
                Assert.DoesNotContain(texts, t => t.StartsWith("$"));
            }
        }
    }
}
