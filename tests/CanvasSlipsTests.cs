using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ESWedgeGap;
using GalmeRix;
using GalmeRix.Utilities;
using GalmeRix.Utilities.DXF;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>Issue 9 (canvas and beam part slips), issue 10 (click selection under Mono) and issue 13.</summary>
    public class CanvasSlipsTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        static Form Host(RenderBox box)
        {
            Form form = new Form { ClientSize = new Size(700, 600) };
            box.Dock = DockStyle.Fill;
            form.Controls.Add(box);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static MouseEventArgs At(PointF p)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0);
        }

        // A click (down and up) on the drawing surface at a world point, as the mouse gives it.
        static void Click(RenderBox box, esgPoint world)
        {
            Control surface = Field<Control>(box, "surface");
            MouseEventArgs e = At(box.TransWorldToView(world));
            Call(box, "surface_MouseDown", surface, e);
            Call(box, "surface_MouseUp", surface, e);
        }

        // Sets the world point the last mouse event reported, which the context menu commands read.
        static void LastMouse(RenderBox box, esgPoint world)
        {
            Type type = typeof(RenderBox).Assembly.GetType("GalmeRix.Tools.ToolEventArgs");
            object args = Activator.CreateInstance(type, MouseButtons.Left, 1, 0, 0, 0, world, world);
            typeof(RenderBox).GetField("_LastToolEventArgs", Any).SetValue(box, args);
        }

        static void Near(esgPoint expected, esgPoint actual, double tolerance = 1e-6)
        {
            Assert.True(expected.Distance(actual) <= tolerance, "expected " + expected + " got " + actual);
        }

        // Runs an edit command on the painted canvas: the change is drawn again at once (issue 13, item 6).
        static void Redrawn(RenderBox box, Action command)
        {
            Field<Control>(box, "surface").Refresh();
            Assert.False(Field<bool>(box, "_blnBackBufferDirty"));
            command();
            Assert.True(Field<bool>(box, "_blnBackBufferDirty"), "the change is redrawn");
        }

        // Items 1, 2, 4, 13, 14, 15: edit commands of the context menu and the edit toolbar.
        [Fact]
        public void EditCommandsFlipGroupSplitAndCloseAsCaptioned()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                List<string> captions = new List<string>();
                box.RedlineChanged += (s, caption, geometry) => captions.Add(caption);

                // 1, 4: each Flip item and button flips as its caption or tip says, about the selection's own centre.
                esgLine line = new esgLine(100, 100, 200, 150);
                box.Redlines.Add(line);
                line.Selected = true;
                Redrawn(box, () => Field<ToolStripMenuItem>(box, "cmdRedlineFlipVertically").PerformClick());
                Near(new esgPoint(100, 150), line.Start);
                Near(new esgPoint(200, 100), line.End);
                Redrawn(box, () => Field<ToolStripMenuItem>(box, "cmdRedlineFlipHorizontally").PerformClick());
                Near(new esgPoint(200, 150), line.Start);
                Field<SYTAREX.Plastic.ToolButton>(box, "editRedlineFlipH").PerformClick();   // tip: Flip Vertical
                Near(new esgPoint(200, 100), line.Start);
                Field<SYTAREX.Plastic.ToolButton>(box, "editRedlineFlipV").PerformClick();   // tip: Flip Horizontal
                Near(new esgPoint(100, 100), line.Start);
                Near(new esgPoint(200, 150), line.End);
                Assert.Equal(new[] { "Flip Vertically", "Flip Horizontally", "Flip Vertically", "Flip Horizontally" }, captions);

                // 2: Close Polyline reports itself.
                box.Redlines.Clear();
                esgPolyline open = new esgPolyline(new[] { new esgPoint(0, 0), new esgPoint(100, 0), new esgPoint(100, 50) });
                box.Redlines.Add(open);
                open.Selected = true;
                Redrawn(box, () => Call(box, "cmdRedlineClosePolyline_Click", null, EventArgs.Empty));
                Assert.IsType<esgPolygon>(box.Redlines[0]);
                Assert.Equal("Close Polyline", captions.Last());
                box.Redlines[0].Selected = true;
                Redrawn(box, () => Call(box, "cmdToggleDefect_Click", null, EventArgs.Empty));
                Assert.True(box.Redlines[0].Reflective);
                box.Fit();
                LastMouse(box, new esgPoint(100, 50));
                Redrawn(box, () => Call(box, "mnuRedlinePolylineRemovePoint_Click", null, EventArgs.Empty));
                Redrawn(box, () => Call(box, "cmdRedlineToLines_Click", null, EventArgs.Empty));
                Assert.All(box.Redlines, g => Assert.IsType<esgLine>(g));

                // 14: Split Segment puts the new point on the line, not at the raw click beside it.
                box.Redlines.Clear();
                esgPolyline pl = new esgPolyline(new[] { new esgPoint(0, 0), new esgPoint(100, 0) });
                box.Redlines.Add(pl);
                pl.Selected = true;
                LastMouse(box, new esgPoint(50, 0.5));
                Redrawn(box, () => Call(box, "mnuRedlineSplitSegment_Click", null, EventArgs.Empty));
                Assert.Equal(3, pl.Points.Count);
                Near(new esgPoint(50, 0), pl.Points[1]);

                // 15: opening the menu on a handle of a two-point polyline still refreshes the later items.
                pl.Points.RemoveAt(1);
                LastMouse(box, pl.Points[0]);
                Field<ToolStripMenuItem>(box, "cmdRedlineToLines").Enabled = false;
                Field<ToolStripMenuItem>(box, "cmdRedlineGroup").Enabled = true;
                Call(box, "menuRedlines_Opening", null, new CancelEventArgs());
                Assert.True(Field<ToolStripMenuItem>(box, "cmdRedlineToLines").Enabled);
                Assert.False(Field<ToolStripMenuItem>(box, "cmdRedlineGroup").Enabled);

                // 13: Group then Un-Group keeps the text above the filled rectangle.
                box.Redlines.Clear();
                esgRectangle rect = new esgRectangle(0, 50, 100, 0) { FillStyle = Brushes.Yellow };
                esgText text = new esgText(Color.Black, 10, 10, "on top");
                box.Redlines.AddRange(new esgGraphic[] { rect, text });
                rect.Selected = text.Selected = true;
                Redrawn(box, () => Call(box, "cmdRedlineGroup_Click", null, EventArgs.Empty));
                Assert.IsType<esgGroup>(Assert.Single(box.Redlines));
                box.Redlines[0].Selected = true;
                Redrawn(box, () => Call(box, "cmdRedlineUnGroup_Click", null, EventArgs.Empty));
                Assert.Equal(new esgGraphic[] { rect, text }, box.Redlines);
            }
        }

        // Items 8, 9, 10, 17, 27: groups, clones and the style toolbar.
        [Fact]
        public void GroupsClonesAndStyleToolbarKeepEachMember()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                List<string> captions = new List<string>();
                box.RedlineChanged += (s, caption, geometry) => captions.Add(caption);

                // 9: cloning a group keeps each member's own pen.
                esgGroup group = new esgGroup();
                group.Add(new esgLine(0, 0, 100, 0) { LineStyle = new Pen(Color.Red) });
                group.Add(new esgRectangle(0, 50, 100, 10) { LineStyle = new Pen(Color.Blue) });
                box.Redlines.Add(group);
                group.Selected = true;
                Call(box, "cloneSelectedToolStripMenuItem_Click", null, EventArgs.Empty);
                esgGroup copy = (esgGroup)box.Redlines[1];
                Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, copy.Graphics.Select(g => g.LineColor.ToArgb()));

                // 8: a pasted (loaded) group and a flipped group know their bounds.
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("Redlines"));
                box.Redlines.XMLSave(doc.DocumentElement, new esgGraphic[] { group });
                esgLayer loaded = new esgLayer();
                loaded.XMLLoad(doc.DocumentElement);
                esgRegion bounds = loaded[0].MBR();
                Assert.Equal(new[] { 0.0, 100, 0, 50 }, new[] { bounds.Left, bounds.Right, bounds.Bottom, bounds.Top });
                group.FlipV(new esgPoint(0, 0));
                Assert.Equal(-50, group.MBR().Bottom, 6);

                // 10: text colour and size reach the text member of a group that also holds a line.
                box.Redlines.Clear();
                esgDimension note = new esgDimension(0, 20, 50, 20);
                esgGroup mixed = new esgGroup();
                mixed.Add(new esgLine(0, 0, 100, 0));
                mixed.Add(note);
                box.Redlines.Add(mixed);
                mixed.Selected = true;
                Field<SYTAREX.Style.StyleColor>(box, "textColor").Color = Color.Red;
                Call(box, "textColor_Changed", null, EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), note.TextColor.ToArgb());

                // 17: a cloned poly-dimension keeps its text colour and scale.
                esgPolyDimension dim = new esgPolyDimension(new[] { new esgPoint(0, 0), new esgPoint(50, 0) }) { TextColor = Color.Red, TextScale = 2 };
                esgPolyDimension dimCopy = (esgPolyDimension)dim.Clone();
                Assert.Equal(Color.Red.ToArgb(), dimCopy.TextColor.ToArgb());
                Assert.Equal(2f, dimCopy.TextScale);

                // 27: dash style and end cap changes report themselves.
                Call(box, "lineStyle_Changed", null, EventArgs.Empty);
                Call(box, "lineCapEnd_Changed", null, EventArgs.Empty);
                Assert.Equal(new[] { "Edit Line Style", "Edit Cap End" }, captions.Skip(captions.Count - 2));

                // 19: the properties dialog writes an angle's text colour and size back.
                box.Redlines.Clear();
                esgAngle angle = new esgAngle(0, 50, 0, 0, 50, 0);
                box.Redlines.Add(angle);
                angle.Selected = true;
                using (Answer<GalmeRix.Tools.frmProperties>(d =>
                {
                    Field<SYTAREX.Style.StyleColor>(d, "TextColor").Color = Color.Red;
                    Field<Control>(d, "TextScale").Text = "20";
                    Call(d, "cmdOK_Click", null, EventArgs.Empty);
                }))
                    Call(box, "cmdRedlineProperties_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), angle.TextColor.ToArgb());
                Assert.Equal(2f, angle.TextScale);

                // 27: the poly-dimension tool reports a poly-dimension.
                box.ActiveTool = esgTools.DrawPolyDimension;
                Click(box, new esgPoint(10, 10));
                Click(box, new esgPoint(60, 10));
                Call(box, "surface_DoubleClick", null, EventArgs.Empty);
                Assert.Equal("Add Poly Dimension", captions.Last());
            }
        }

        // Items 3, 5, 12, 16, 18, 20, 21: snapping, fit, arc conversion and dimension geometry.
        [Fact]
        public void SnapsFitArcsAndDimensionsLandWhereAsked()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                esgLine frame = new esgLine(0, 0, 200, 200);
                box.Redlines.Add(frame);
                box.Fit();
                box.SnapGrid = box.SnapMidPoint = box.SnapNearest = false;
                Func<esgPoint, esgPoint> snap = w => Field<esgPoint>(Call(box, "ProcessSnap", At(box.TransWorldToView(w))), "Snap");

                // 3: ortho rounds a 50 degree drag to 45 degrees.
                box.SnapOrtho = true;
                box.ActiveTool = esgTools.DrawLine;
                Click(box, new esgPoint(50, 50));
                esgPoint from = new esgPoint(50, 50);
                Assert.Equal(45, from.Angle(snap(from.Project(60, 50))), 0);
                box.ActiveTool = esgTools.Arrow;

                // 18: the dimension being drawn does not snap to its own end.
                box.SnapOrtho = false;
                box.SnapPoint = true;
                box.ActiveTool = esgTools.DrawDimension;
                Click(box, new esgPoint(100, 50));
                Assert.True(snap(new esgPoint(103, 50)).X > 102);
                box.ActiveTool = esgTools.Arrow;

                // 5: Fit with top alignment keeps the view's aspect ratio for a wide drawing.
                box.Redlines.Clear();
                box.Redlines.Add(new esgLine(0, 0, 1000, 10));
                box.Fit(FitAlignment.Top);
                Control surface = Field<Control>(box, "surface");
                Assert.Equal((double)surface.Width / surface.Height, box.Extents.Width / box.Extents.Height, 2);

                // 12: Convert to Lines keeps a counter-clockwise arc on its own side.
                box.Redlines.Clear();
                esgArc3pt arc = new esgArc3pt(new esgPoint(0, 0), new esgPoint(100, 0), 20) { ArcDirection = ArcDirections.CounterClockwise };
                double side = Math.Sign(arc.CenterArc.Y);
                box.Redlines.Add(arc);
                arc.Selected = true;
                Call(box, "cmdRedlineToLines_Click", null, EventArgs.Empty);
                double[] ys = box.Redlines.Cast<esgLine>().SelectMany(l => new[] { l.Start.Y, l.End.Y }).ToArray();
                Assert.Equal(20, ys.Max(y => y * side), 1);
                Assert.True(ys.Min(y => y * side) > -1e-6, string.Join(",", ys));

                // 16: a dimension from (10,0) to (0,5) puts its extension lines on those points.
                esgLayer layer = new esgLayer();
                layer.AddDimenstion("d", new esgPoint(10, 0), new esgPoint(0, 5), 0f, 0f, TextAlignmentEnum.CC, Color.Black, Color.Black);
                Near(new esgPoint(0, 5), ((esgLine)layer[1]).Start);
                Near(new esgPoint(10, 0), ((esgLine)layer[2]).Start);

                // 20: the arc dimension's height handle follows the cursor on both sides; 21: its label grip is in its bounds.
                esgArc3pt dim = (esgArc3pt)Activator.CreateInstance(typeof(RenderBox).Assembly.GetType("GalmeRix.esgArc3ptDimension"));
                dim.Start = new esgPoint(0, 0);
                dim.End = new esgPoint(100, 0);
                dim.Height = 20;
                dim.MoveHandleTo(new esgPoint(50, 30), 2);
                Near(new esgPoint(50, 30), dim.GetHandle(2));
                dim.MoveHandleTo(new esgPoint(50, -10), 2);
                Near(new esgPoint(50, -10), dim.GetHandle(2));
                dim.GetType().GetField("HandleHeight").SetValue(dim, 20.0);
                Assert.True(new esgLayer { dim }.RefreshExtents().Bottom <= dim.GetHandle(4).Y);   // as Zoom Fit measures it
            }
        }

        // Issue 10 and item 11: a click selects each outline shape; hits follow zoom.
        [Fact]
        public void ClickSelectsOutlinesAndFollowsZoom()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                esgLine line = new esgLine(0, 0, 100, 0);
                esgPolyline poly = new esgPolyline(new[] { new esgPoint(0, 50), new esgPoint(50, 80), new esgPoint(100, 50) });
                esgArc3pt arc = new esgArc3pt(new esgPoint(0, 150), new esgPoint(100, 150), 20);
                esgDimension dim = new esgDimension(0, 250, 100, 250) { Height = 20 };
                esgCallOut note = new esgCallOut(0, 350, 100, 380, "note");
                esgAngle angle = new esgAngle(0, 450, 50, 400, 100, 450);
                box.Redlines.AddRange(new esgGraphic[] { line, poly, arc, dim, note, angle });
                box.Fit();
                box.ActiveTool = esgTools.Arrow;

                esgPoint arcCenter = arc.CenterCircle;
                double arcAngle = (arcCenter.Angle(arc.Start) + arcCenter.Angle(arc.CenterArc)) / 2;
                esgLine bar = new esgLine(dim.Start, dim.End).ParallelLine(-20);
                Func<esgPoint, esgPoint, esgPoint> quarter = (a, b) => new esgPoint(a.X + (b.X - a.X) / 4, a.Y + (b.Y - a.Y) / 4);
                var targets = new Dictionary<esgGraphic, esgPoint>
                {
                    { line, new esgPoint(25, 0) },
                    { poly, quarter(poly.Points[0], poly.Points[1]) },
                    { arc, arcCenter.Project(arc.Radius, arcAngle) },
                    { dim, quarter(bar.Start, bar.End) },
                    { note, quarter(note.Start, note.End) },
                };
                foreach (var t in targets)
                {
                    Click(box, t.Value);
                    Assert.Equal(new[] { t.Key }, box.Redlines.Selection);
                }
                Click(box, new esgPoint(25, 25));   // beside the line
                Assert.Empty(box.Redlines.Selection);

                // Issue 13, item 10: a right-to-left band across the middle of an outline, away from its handles, selects it.
                double d = 8 / box.TransWorldToView(1.0);
                foreach (esgGraphic g in new esgGraphic[] { line, poly, arc })
                {
                    esgPoint p = targets[g];
                    box.Redlines.SelectInRectangle(new esgLine(p.X + d, p.Y + d, p.X - d, p.Y - d), box);
                    Assert.Equal(new[] { g }, box.Redlines.Selection);
                }

                // 11: after a zoom, the call-out and the angle are hit at their new place, not the old one.
                esgPoint onNote = quarter(note.Start, note.End), onAngle = quarter(angle.Start, angle.Center);
                PointF oldNote = box.TransWorldToView(onNote), oldAngle = box.TransWorldToView(onAngle);
                Assert.True(note.PointInObject((esgPoint)oldNote, box) && angle.PointInObject((esgPoint)oldAngle, box));
                box.Zoom(0.5f);
                Assert.True(note.PointInObject((esgPoint)box.TransWorldToView(onNote), box));
                Assert.True(angle.PointInObject((esgPoint)box.TransWorldToView(onAngle), box));
                Assert.False(note.PointInObject((esgPoint)oldNote, box) || angle.PointInObject((esgPoint)oldAngle, box));
            }
        }

        // The x positions of a bitmap (on one row, or anywhere for row -1) with pixels darker than threshold.
        static int[] DarkColumns(Bitmap bmp, int row, int threshold)
        {
            return Enumerable.Range(0, bmp.Width).Where(x => (row < 0 ? Enumerable.Range(0, bmp.Height) : new[] { row })
                .Any(y => bmp.GetPixel(x, y).R < threshold)).ToArray();
        }

        static Bitmap Paint(RenderBox box, Action<Graphics> draw, int width = 0, int height = 0)
        {
            Bitmap bmp = new Bitmap(width > 0 ? width : box.Width, height > 0 ? height : box.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                draw(g);
            }
            return bmp;
        }

        // Items 6, 28: dimension text size and printed rulers.
        [Fact]
        public void DimensionTextAndPrintedRulersDrawToScale()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                box.Redlines.Add(new esgLine(0, 0, 200, 100));
                box.Fit();
                box.FormatDimension += (s, m) => "8888";
                box.TextScale = 5;

                // 6: text that does not fit its dimension shrinks just until it fits, not to half.
                Func<double, esgDimension> dimension = l => new esgDimension(0, 50, l, 50) { LineStyle = new Pen(Color.White), TextColor = Color.Black };
                int full = DarkColumns(Paint(box, g => dimension(200).Draw(box, g)), -1, 200).Length;
                double length = 200 * full / box.TransWorldToView(new esgLine(0, 0, 200, 0)).Length / 1.2;
                int shrunk = DarkColumns(Paint(box, g => dimension(length).Draw(box, g)), -1, 200).Length;
                Assert.True(shrunk > 0.75 * box.TransWorldToView(length), shrunk + " px for " + box.TransWorldToView(length));

                // 28: printed rulers have the printed drawing's scale: a tick every 10 units, one at x = 0.
                box.Redlines.Clear();
                box.Redlines.Add(new esgLine(0, 0, 0, 100));
                box.Redlines.Add(new esgLine(50, 0, 50, 100));
                box.ShowRulers = true;
                Rectangle margins = new Rectangle(0, 0, 300, 200);
                Bitmap page = Paint(box, g => Call(box, "PrintDocument_PrintPage", null,
                    new System.Drawing.Printing.PrintPageEventArgs(g, margins, margins, box.PrintDocument.DefaultPageSettings)), 300, 200);
                int[] lines = DarkColumns(page, 150, 60).Where(x => x > 24).ToArray();
                int x0 = lines.First(), step = (lines.Last() - x0) / 5;
                int[] ticks = DarkColumns(page, 18, 150).Where(x => x > 24).ToArray();
                Assert.Contains(ticks, x => Math.Abs(x - x0) <= 1);
                Assert.Contains(ticks, x => Math.Abs(x - x0 - step) <= 1);
            }
        }

        // Items 22-26: colour blend, ray tracing and imports.
        [Fact]
        public void RayTraceImportsAndBlendKeepTheDrawing()
        {
            // 22: a blend runs in even steps to the end colour.
            Assert.Equal(new[] { 0, 63, 127, 191, 255 }, ColorSpectrum.BlendColors(Color.Black, Color.White, 5).Select(c => (int)c.R));

            // 23: tracing a ray leaves a line drawn right to left as drawn; 24: an arc-centre pipe reflects.
            esgLine mirror = new esgLine(100, 0, 0, 0) { Reflective = true };
            esgPolyline ray = new esgRayTrace().ProjectRay(new esgPoint(50, 50), 270, 2, new esgLayer { mirror }, new esgLayer());
            Near(new esgPoint(50, 0), ray.Points[1]);
            Near(new esgPoint(100, 0), mirror.Start);
            esgArcCenter pipe = new esgArcCenter(new esgPoint(0, 0), 50, 0, 180, ArcDirections.CounterClockwise) { Reflective = true };
            ray = new esgRayTrace().ProjectRay(new esgPoint(0, 0), 90, 1, new esgLayer { pipe }, new esgLayer());
            Near(new esgPoint(0, 50), ray.Points[1]);

            // Issue 13, item 14: a rectangle reflects off its near side and a polyline off its segment, straight back.
            foreach (esgGraphic mirrorShape in new esgGraphic[] { new esgRectangle(50, 20, 90, -20), new esgPolyline(new[] { new esgPoint(50, -20), new esgPoint(50, 20), new esgPoint(60, 40) }) })
            {
                mirrorShape.Reflective = true;
                esgRayTrace tracer = new esgRayTrace();
                ray = tracer.ProjectRay(new esgPoint(0, 0), 0, 1, new esgLayer { mirrorShape }, new esgLayer());
                Near(new esgPoint(50, 0), ray.Points[1]);
                Assert.Equal(180, tracer._fltAngle, 6);
            }

            // Issue 39: a circle as DXF import gives it bounces a ray, head on and off centre.
            foreach (Tuple<double, esgPoint, double> hit in new[] { Tuple.Create(0.0, new esgPoint(80, 0), 180.0), Tuple.Create(10.0, new esgPoint(100 - Math.Sqrt(300), 10), 120.0) })
            {
                esgRayTrace tracer = new esgRayTrace();
                ray = tracer.ProjectRay(new esgPoint(0, hit.Item1), 0, 5, new esgLayer { new esgEllipse(new esgPoint(100, 0), 20f) { Reflective = true } }, new esgLayer());
                Near(hit.Item2, ray.Points[1]);
                Assert.Equal(hit.Item3, tracer._fltAngle, 3);
            }

            // 25: a filled KXL polygon is traced once.
            string kxl = TempFile(".kxl", "ARRAY {0,0,0,10,0,0,10,10,0}\nPOLYLINE 0,0,0,0,0,7,1,0,0,0,1,1,2,3\n");
            esgLayer layer = new esgLayer();
            using (Answer<frmKXLImportOptions>(d => d.AcceptButton.PerformClick()))
                new KXL().Import(layer, kxl);
            Assert.Equal(3, ((esgPolygon)Assert.Single(layer)).Points.Count);

            // 26: a closed vertex POLYLINE comes in with its closing side.
            string dxf = TempFile(".dxf", "0\nSECTION\n2\nENTITIES\n0\nPOLYLINE\n8\n0\n66\n1\n70\n1\n" +
                "0\nVERTEX\n8\n0\n10\n0\n20\n0\n70\n0\n0\nVERTEX\n8\n0\n10\n10\n20\n0\n70\n0\n0\nVERTEX\n8\n0\n10\n10\n20\n10\n70\n0\n" +
                "0\nSEQEND\n0\nENDSEC\n0\nEOF\n");
            layer = new esgLayer();
            using (Answer<frmDXFImport>(d => d.AcceptButton.PerformClick()))
                new DXF().ImportDXF(layer, dxf);
            esgPolyline closed = (esgPolyline)((esgGroup)layer[0]).Graphics[0];
            Assert.Equal(4, closed.Points.Count);
            Near(closed.Points[0], closed.Points[3]);
        }

        // Issue 13, items 7, 8: a picture shows the file it is changed to, and a flip mirrors its pixels.
        [Fact]
        public void PictureShowsItsNewFileAndFlipsItsPixels()
        {
            Func<Color, Color, string> png = (top, bottom) =>
            {
                string file = TempFile("picture.png", "");
                Bands(10, 5, top, bottom).Save(file, System.Drawing.Imaging.ImageFormat.Png);
                return file;
            };
            esgGraphic picture = (esgGraphic)Activator.CreateInstance(typeof(RenderBox).Assembly.GetType("GalmeRix.esgBitmap"), true);
            object image = Field<object>(picture, "Bitmap");
            Func<Bitmap> shown = () => (Bitmap)Call(image, "get_Image");
            Call(image, "LoadFromFile", png(Color.Blue, Color.Blue));
            Assert.Equal(Color.Blue.ToArgb(), shown().GetPixel(0, 0).ToArgb());
            Call(image, "LoadFromFile", png(Color.Red, Color.Blue));
            Assert.Equal(Color.Red.ToArgb(), shown().GetPixel(0, 0).ToArgb());

            using (Bitmap screen = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(screen))
                g.DrawImage(shown(), 0, 0);
            picture.FlipV(new esgPoint(0, 0));
            Color mirrored = shown().GetPixel(0, 0);   // stored as JPEG after the flip
            Assert.True(mirrored.B > 200 && mirrored.R < 60, mirrored.ToString());
        }

        // Item 29: a wedge part can be painted twice and recoloured after painting.
        [Fact]
        public void WedgePartKeepsItsPenAfterPainting()
        {
            myWedge wedge = new myWedge();
            using (Bitmap bmp = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                wedge.Draw(g);
                wedge.PartColor = Color.Red;
                wedge.Draw(g);
            }
            Assert.Equal(Color.Red.ToArgb(), wedge.PartColor.ToArgb());
        }

        // Issue 19 items 4, 5 and issue 25 item 31: tools end cleanly on Escape before a point, and a window needs a drag.
        [Fact]
        public void ToolsEndOnEscapeAndWindowZoomNeedsADrag()
        {
            RenderBox box = new RenderBox();
            using (Form form = Host(box))
            {
                box.Redlines.Add(new esgLine(0, 0, 200, 100));
                box.Fit();
                Control surface = Field<Control>(box, "surface");
                foreach (esgTools tool in new[] { esgTools.DrawPolyDimension, esgTools.DrawPolygon })
                {
                    box.ActiveTool = tool;
                    Call(box, "RenderSurface_KeyUp", surface, new KeyEventArgs(Keys.Escape));
                    Assert.Equal(esgTools.Arrow, box.ActiveTool);
                    Assert.Single(box.Redlines);
                }
                double width = box.Extents.Width;
                box.ActiveTool = esgTools.Window;
                Click(box, new esgPoint(50, 50));
                Assert.Equal(width, box.Extents.Width, 6);
            }
        }

        // Issues 19, 25: shapes keep what they hold through clone and save, and their geometry answers where they now lie.
        [Fact]
        public void ShapesKeepTheirSettingsAndGeometry()
        {
            // 33, 49: a pie-filled arc and a dimension's alignment, sign and handle flags come back from XML.
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("Arc");
            new esgArc3pt(new esgPoint(0, 0), new esgPoint(10, 0), 3) { FillMode = esgArc3pt.ArcFillMode.Radius }.XMLNodeSave(node);
            esgArc3pt arcLoaded = new esgArc3pt();
            arcLoaded.XMLNodeLoad(node);
            Assert.Equal(esgArc3pt.ArcFillMode.Radius, arcLoaded.FillMode);
            node = doc.CreateElement("Dimension");
            new esgDimension { Start = new esgPoint(0, 0), End = new esgPoint(10, 0), Alignment = TextAlignmentEnum.TL, NegativeValue = true, HideEndHandle = true }.XMLNodeSave(node);
            esgDimension dimLoaded = new esgDimension();
            dimLoaded.XMLNodeLoad(node);
            Assert.Equal(TextAlignmentEnum.TL, dimLoaded.Alignment);
            Assert.True(dimLoaded.NegativeValue && dimLoaded.HideEndHandle && !dimLoaded.HideStartHandle);

            // 34, 38, 39: clones keep the override label, the weight and auto orientation.
            Assert.Equal("R5", ((esgArcDimension)new esgArcDimension(new esgPoint(0, 0), 5, 0, 90, ArcDirections.CounterClockwise) { OverrideLabel = "R5" }.Clone()).OverrideLabel);
            Assert.Equal(3f, ((esgPolyline)new esgPolyline(Color.Black, 3, new esgPoint(0, 0)).Clone()).Weight);
            Assert.True(((esgText)new esgText(Color.Black, 1, 1, "up") { AutoOrient = true }.Clone()).AutoOrient);

            // 57, 63: a cloned, then moved, line tests points where it lies; 37: LeftSide tells the two sides apart.
            esgLine line = (esgLine)new esgLine(0, 0, 10, 10).Clone();
            esgPoint on = new esgPoint(5, 5), off = new esgPoint(5, 0), above = new esgPoint(0, 10);
            Assert.True(line.OnLine(ref on));
            Assert.False(line.OnLine(ref off));
            Assert.NotEqual(line.LeftSide(ref off), line.LeftSide(ref above));
            line.Move(0, 10);
            Assert.False(line.OnLine(ref on));
            Assert.True(line.OnSegment(ref above));

            // 48: an arc over 180 degrees stays the major arc, also when its start angle changes.
            esgArc3pt major = new esgArc3pt(new esgPoint(0, 0), 10, 0, 270);
            Assert.Equal(270, major.Sweep, 1);
            Near(new esgPoint(0, 0), major.CenterCircle, 1e-3);
            major.StartAngle = 260;
            Assert.Equal(260, major.Sweep, 1);

            // 52: appending to an empty polyline copies the points; 11: a RectangleF converts to a region.
            Assert.Equal(2, new esgPolyline().Append(new esgPolyline(Color.Black, 1, new[] { new esgPoint(0, 0), new esgPoint(1, 1) })).Points.Count);
            esgRegion region = new RectangleF(1, 5, 4, 3);
            Assert.Equal(new[] { 1.0, 5, 5, 2 }, new[] { region.Left, region.Top, region.Right, region.Bottom });

            // 10: DebugLayer marks each graphic; 47: a point converts to a constructor call for the designer.
            esgLayer marked = new esgLayer { new esgLine(0, 0, 1, 1) };
            marked.DebugLayer();
            Assert.True(marked.Count > 1);
            object ctor = new GalmeRix.Geometry.PointPConverter().ConvertTo(new esgPoint(1.5, 2), typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor));
            Assert.Equal(new esgPoint(1.5, 2), ((System.ComponentModel.Design.Serialization.InstanceDescriptor)ctor).Invoke());
        }

        // Issues 19, 25, 26: exchange files read and write whole, and a failed export is told.
        [Fact]
        public void ExchangeFilesReadAndWriteWhole()
        {
            // 46, 56, 62: DXF values are written with a dot under a comma-decimal culture.
            RenderBox box = new RenderBox();
            box.Redlines.Add(new esgLine(0.5, 0, 10, 0));
            box.Redlines.Add(new esgEllipse(new esgPoint(0, 0), 2.5f));
            box.Redlines.Add(new esgArc3pt(new esgPoint(0, 0), new esgPoint(10, 0), 2.5));
            string dxf = TempFile("out.dxf", "");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { box.ExportDXF(dxf); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            string[] lines = File.ReadAllLines(dxf);
            Assert.Contains("0.5", lines);
            Assert.DoesNotContain(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l.Trim(), @"^-?\d+,\d+$"));

            // 66: an export to a folder that is not there fails at the caller.
            Assert.ThrowsAny<Exception>(() => box.ExportToFile("/no/such/folder/out.png", 100, 100));

            // 55: a DXF ellipse whose major axis points along Y comes in tall.
            esgLayer layer = new esgLayer();
            string ellipse = TempFile("ellipse.dxf", "0\nSECTION\n2\nENTITIES\n0\nELLIPSE\n8\n0\n10\n0\n20\n0\n11\n0\n21\n4\n40\n0.5\n41\n0\n42\n6.28\n0\nENDSEC\n0\nEOF\n");
            using (Answer<frmDXFImport>(d => d.AcceptButton.PerformClick()))
                new DXF().ImportDXF(layer, ellipse);
            esgEllipse tall = (esgEllipse)((esgGroup)layer[0]).Graphics[0];
            Assert.Equal(new[] { 4.0, 8 }, new[] { Math.Abs(tall.End.X - tall.Start.X), Math.Abs(tall.End.Y - tall.Start.Y) });

            // 32: a KXL file ending in a continuation imports; 21: the file is closed afterwards.
            string kxl = TempFile("end.kxl", "LINE 0,0,0,10,0,0,0,0,1,1,0,0,0,2\nLINE 0,0,\\\n");
            layer = new esgLayer();
            using (Answer<frmKXLImportOptions>(d => d.AcceptButton.PerformClick()))
                Assert.True(new KXL().Import(layer, kxl));
            Assert.Single(layer);
            using (File.Open(kxl, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }
    }
}
