/*
 * Drives the toolbar and style-picker controls on shown forms, calling their protected handlers by
 * reflection. Each picker fact counts Changed events, sets the value from code and expects no
 * event, then picks a value through the picker's own menu or a mouse press and expects exactly
 * one. Other facts paint a Dock into a bitmap, wait for SuperTooltip windows to appear, and check
 * ToolButton layout, clicking and enum aliases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYTAREX;
using SYTAREX.Plastic;
using SYTAREX.Popups;
using SYTAREX.Style;
using Xunit;

namespace Tests
{
    public class ToolbarControlsTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so protected On* methods and private
        /// fields can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static void Call(object target, string method, params object[] args)
        {
            // The method is matched on the runtime types of the arguments, so a null argument
            // cannot be passed, because a.GetType() would throw.
            target.GetType().GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        static Form Show(params Control[] controls)
        {
            // Showing the form creates the handles, and DoEvents lets pending layout and paint
            // messages run before the test goes on; the form is returned for disposal in a using
            // block.
            Form form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Counts the picker's Changed events in count[0].
        static int[] CountChanged(Control picker)
        {
            // A one-element array lets the lambda increment a value the caller still holds. The
            // event is looked up by name so one helper serves every picker type.
            int[] count = { 0 };
            picker.GetType().GetEvent("Changed").AddEventHandler(picker, (EventHandler)((s, e) => count[0]++));
            return count;
        }

        // Opens the picker's menu through its own Click and picks the item with the given text.
        static void Pick(Control picker, string item)
        {
            // OnClick opens the picker's menu. The menu is then read from the private field
            // menuPopup, and Single throws unless exactly one item has the given text.
            Call(picker, "OnClick", EventArgs.Empty);
            ContextMenuStrip menu = (ContextMenuStrip)picker.GetType().GetField("menuPopup", Any).GetValue(picker);
            Assert.True(menu.Visible);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            // Closing the menu keeps it from staying open into the next step.
            menu.Close();
        }

        [Fact]
        public void LineEndPickSetsCapAndRaisesChangedButCodeDoesNot()
        {
            StyleLineEnd picker = new StyleLineEnd { PreviewStyle = StyleLineEnd.LineCapModes.End };
            int[] changed = CountChanged(picker);
            using (Show(picker))
            {
                // Setting the value from code should leave the count at 0; only the menu pick
                // below raises Changed.
                picker.LineCapStyle = LineCap.RoundAnchor;
                Assert.Equal(0, changed[0]);
                Pick(picker, "ArrowAnchor");
                Assert.Equal(LineCap.ArrowAnchor, picker.LineCapStyle);
                Assert.Equal(1, changed[0]);
            }
        }

        [Fact]
        public void LineStylePickSetsDashStyleAndRaisesChangedButCodeDoesNot()
        {
            StyleLineStyle picker = new StyleLineStyle();
            int[] changed = CountChanged(picker);
            using (Show(picker))
            {
                picker.LineStyle = DashStyle.Dot;
                Assert.Equal(0, changed[0]);
                Pick(picker, "DashDot");
                Assert.Equal(DashStyle.DashDot, picker.LineStyle);
                Assert.Equal(1, changed[0]);
            }
        }

        [Fact]
        public void FontScalePickSetsScaleAndRaisesChangedButCodeDoesNot()
        {
            StyleFontScale picker = new StyleFontScale();
            int[] changed = CountChanged(picker);
            using (Show(picker))
            {
                picker.FontScale = 6;
                Assert.Equal(0, changed[0]);
                Pick(picker, "24");
                Assert.Equal(24, picker.FontScale);
                Assert.Equal(1, changed[0]);
            }
        }

        [Fact]
        public void AlignmentPressPicksTheCellOfEitherGridSize()
        {
            // A 34-pixel square control with the large grid, so the presses below have known cell
            // positions.
            StyleAlignment picker = new StyleAlignment { CellSize = StyleAlignment.StyleAlignmentSize.Large, Size = new Size(34, 34) };
            int[] changed = CountChanged(picker);
            using (Show(picker))
            {
                picker.Alignment = StyleAlignment.StyleAlignments.Center;
                Assert.Equal(0, changed[0]);

                // Large cells are 11 pixels apart: (30, 30) is in the bottom right cell.
                Call(picker, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 30, 0));
                Assert.Equal(StyleAlignment.StyleAlignments.BottomRight, picker.Alignment);
                Assert.Equal(1, changed[0]);

                // Small cells are 7 pixels apart: (20, 12) is the middle row's right cell.
                picker.CellSize = StyleAlignment.StyleAlignmentSize.Small;
                Call(picker, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 12, 0));
                Assert.Equal(StyleAlignment.StyleAlignments.MiddleRight, picker.Alignment);
                Assert.Equal(2, changed[0]);
            }
        }

        [Fact]
        public void DockPaintsGradientWithSeparatorsOrPlasticSkin()
        {
            // The gradient runs from red at the top to blue at the bottom, with separators on and
            // the plastic skin off. The panels end at x = 53 and x = 110, with a gap from 53 to 60
            // between the groups.
            Dock dock = new Dock { Plastic = false, ShowSeperator = true, ColorFrom = Color.Red, ColorTo = Color.Blue, Size = new Size(200, 79) };
            dock.Controls.Add(new Panel { Bounds = new Rectangle(3, 3, 50, 73) });
            dock.Controls.Add(new Panel { Bounds = new Rectangle(60, 3, 50, 73) });
            using (Show(dock))
            using (Bitmap bmp = new Bitmap(200, 79))
            {
                // OnPaint draws straight into a bitmap, so the pixels can be read without
                // capturing the screen.
                using (Graphics g = Graphics.FromImage(bmp))
                    Call(dock, "OnPaint", new PaintEventArgs(g, dock.ClientRectangle));
                // x = 150 lies right of both panels, so it shows the dock's own background; rows 0
                // and 78 are the first and last rows of the 79-pixel height.
                Color top = bmp.GetPixel(150, 0), bottom = bmp.GetPixel(150, 78);
                Assert.True(top.R > 200 && top.B < 50, "top " + top);
                Assert.True(bottom.B > 200 && bottom.R < 50, "bottom " + bottom);
                // A separator right of the first group, none right of the last one.
                Assert.Equal(SystemColors.ControlDark.ToArgb(), bmp.GetPixel(54, 40).ToArgb());
                // x = 111 is just right of the last panel, which ends at 110, so no separator is
                // expected there.
                Assert.NotEqual(SystemColors.ControlDark.ToArgb(), bmp.GetPixel(111, 40).ToArgb());

                dock.Plastic = true;
                dock.ShowSeperator = false;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Clearing the bitmap keeps pixels from the first paint from satisfying the
                    // checks below.
                    g.Clear(Color.Transparent);
                    Call(dock, "OnPaint", new PaintEventArgs(g, dock.ClientRectangle));
                }
                // With the plastic skin the top row is no longer plain red, and x = 54 has no
                // separator now that ShowSeperator is off.
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(150, 0).ToArgb());
                Assert.NotEqual(SystemColors.ControlDark.ToArgb(), bmp.GetPixel(54, 40).ToArgb());
            }
        }

        static Form WaitForTip(string text)
        {
            // Polls up to 200 times, 10 ms apart, pumping messages each time so timers and the tip
            // window can run. It finds the tip by its visible caption and returns null when none
            // appears.
            for (int i = 0; i < 200; i++)
            {
                Application.DoEvents();
                Form tip = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == text);
                if (tip != null) return tip;
                System.Threading.Thread.Sleep(10);
            }
            return null;
        }

        [Fact]
        public void SuperTooltipShowsLocalizedTipsForControlsAndStripItems()
        {
            Container components = new Container();
            // Passing the container lets LocalizeComponents reach the tool tip later.
            SuperTooltip tips = new SuperTooltip(components) { InitialDelay = 1, ShowDelay = 10000 };
            Button button = new Button();
            ToolStrip strip = new ToolStrip();
            ToolStripButton item = new ToolStripButton("x");
            strip.Items.Add(item);
            // Key 1365 is in the English locale below, so the button's tip is expected to read
            // "Gruppe".
            tips.SetToolTip(button, "$1365 Group");
            tips.SetToolTipImage(button, new Bitmap(32, 32));
            tips.SetToolTip(item, "$9 Plain");

            zennoNia locale = new zennoNia();
            locale.LoadLocaleXML("<Locales Default=\"English\"><Locale ID=\"English\"><String ID=\"1365\" Value=\"Gruppe\"/></Locale></Locales>", "English");
            // Localization runs after the tips are stored, through the container, so it must
            // rewrite texts that SuperTooltip already holds.
            locale.LocalizeComponents(components);

            using (Show(button, strip))
            {
                Call(button, "OnMouseEnter", EventArgs.Empty);
                Form tip = WaitForTip("Gruppe");
                Assert.NotNull(tip);
                Assert.True(tip.Height >= 40, "the image sets the height");
                Call(button, "OnMouseLeave", EventArgs.Empty);
                Assert.False(tip.Visible);

                // A key missing from the locale falls back to the text after it.
                Call(item, "OnMouseEnter", EventArgs.Empty);
                Assert.NotNull(WaitForTip("Plain"));
                // The container is disposed while the form still exists, inside the using block.
                components.Dispose();
            }
        }

        [Fact]
        public void ToolButtonDesignerEnumNamesActAsTheirEquals()
        {
            ToolButton first = new ToolButton { Width = 24 };
            ToolButton next = new ToolButton();
            using (Show(first, next))
            {
                // Position leaves a 6-pixel gap only after a button that closes its row.
                foreach (var style in new[] { ToolButton.ToolButtonStyle.none, ToolButton.ToolButtonStyle.top, ToolButton.ToolButtonStyle.Standard })
                {
                    first.ButtonStyle = style;
                    // Position places next relative to first. It is checked for every style
                    // because the gap depends only on first's ButtonStyle.
                    next.Position(first);
                    Assert.Equal(first.Right, next.Left);
                }
                foreach (var style in new[] { ToolButton.ToolButtonStyle.last, ToolButton.ToolButtonStyle.solo, ToolButton.ToolButtonStyle.Class3, ToolButton.ToolButtonStyle.ClassXp })
                {
                    first.ButtonStyle = style;
                    next.Position(first);
                    Assert.Equal(first.Right + 6, next.Left);
                }

                // Only Check toggles on a click.
                first.ButtonType = ToolButton.ToolButtonType.Check;
                first.PerformClick();
                Assert.True(first.Checked);
                // After Check has set Checked, clicks while the type is Click or GenericButton
                // leave it set, so neither of those types toggles it.
                first.ButtonType = ToolButton.ToolButtonType.Click;
                first.PerformClick();
                first.ButtonType = ToolButton.ToolButtonType.GenericButton;
                first.PerformClick();
                Assert.True(first.Checked);
            }
            // Each pair compares two enum names and expects the same value.
            Assert.Equal(ToolButton.ToolButtonStyle.RowStart, ToolButton.ToolButtonStyle.none);
            Assert.Equal(ToolButton.ToolButtonStyle.RowMiddle, ToolButton.ToolButtonStyle.top);
            Assert.Equal(ToolButton.ToolButtonBackground.Normal, ToolButton.ToolButtonBackground.none);
            Assert.Equal(ToolButton.ToolButtonBackground.Invisible, ToolButton.ToolButtonBackground.Transparent);
            Assert.Equal(ToolButton.ToolButtonDropStyle.Always, ToolButton.ToolButtonDropStyle.Standard);
            Assert.Equal(ToolButton.ToolButtonDropStyle.OnArrow, ToolButton.ToolButtonDropStyle.Separate);
            Assert.Equal(StyleColor.ColorPreviewStyles.Solid, StyleColor.ColorPreviewStyles.ShowValue);
        }
    }
}
