/*
 * Tests custom controls from the Plastic, Style, Graphite, ralreTix and galneLia namespaces, each
 * hosted on a shown form at the screen origin. Input is raised through the controls' protected
 * handlers with Raise or through public calls, and the tests check raised events, state and
 * painted pixels. Many buttons get a skin made by Bands, and a single pixel read with Pixel shows
 * which state the control painted. With Five the tests expect blue for normal, green for pressed,
 * yellow for checked and gray for disabled. Hidden parts such as popups and edit boxes are reached
 * through Field and Find by their member names.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SYTAREX.Style;
using Xunit;
using static Tests.Ui;
using Plastic = SYTAREX.Plastic;
using Graphite = SYTAREX.Graphite;

namespace Tests
{
    // Controls of 004 (Plastic), 005 (Style) and 006 (Graphite, ralreTix), each shown on a form
    // and driven through its own handlers.
    public class ControlsTests
    {
        /// <summary>
        /// Placed manually at (0, 0) so screen coordinates used by the tests are predictable;
        /// showing and pumping messages creates handles and runs the first paint.
        /// </summary>
        static Form Host(params Control[] controls)
        {
            Form form = new Form { ClientSize = new Size(400, 300), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Read near a control's left edge: libgdiplus stretches a one-pixel skin column only part way.
        static Color Pixel(Control c, int x, int y)
        {
            using (Bitmap bmp = new Bitmap(c.Width, c.Height))
            {
                // Renders the whole control into a bitmap of its own size and reads one pixel; the
                // bitmap is disposed after the read.
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                return bmp.GetPixel(x, y);
            }
        }

        /// <summary>
        /// Skin colours whose order the state checks below rely on.
        /// </summary>
        static readonly Color[] Five = { Color.Blue, Color.Red, Color.Green, Color.Yellow, Color.Gray };

        [Fact]
        public void PlasticToolButton_ClickToggleAndDropDowns()
        {
            var btn = new Plastic.ToolButton { ButtonType = Plastic.ToolButton.ToolButtonType.Toggle, CustomDraw = Bands(22, 22, Five), Width = 60 };
            var list = new ListBox();
            using (Form form = Host(btn))
            {
                int clicks = 0;
                btn.Click += (s, e) => clicks++;
                // The cursor is moved off the form, which spans 0..400 by 0..300, so hover plays
                // no part in the painted band.
                Cursor.Position = new Point(600, 450);
                // A click on a Toggle button checks it, and the checked band is yellow.
                btn.PerformClick();
                Assert.Equal(1, clicks);
                Assert.True(btn.Checked);
                Assert.Equal(Color.Yellow.ToArgb(), Pixel(btn, 8, 10).ToArgb());

                var menu = new ContextMenuStrip();
                menu.Items.Add("One");
                btn.DropDownMenu = menu;
                bool before = false;
                btn.BeforeDropDownMenu += (s, e) => before = true;
                // With a menu set, a press raises BeforeDropDownMenu and then shows the menu.
                Raise(btn, "OnMouseDown", Mouse(5, 5));
                Assert.True(before);
                Assert.True(menu.Visible);
                menu.Close();

                btn.DropDownMenu = null;
                btn.Checked = false;
                btn.DropDownControl = list;
                // With a drop-down control instead, the press opens the button's popup, which
                // becomes the list's parent.
                Raise(btn, "OnMouseDown", Mouse(5, 5));
                var popup = Field<SYTAREX.Popups.Popup>(btn, "_Popup");
                Assert.True(popup.Visible);
                Assert.Same(popup, list.Parent);
                // While its popup is open the button paints the yellow band though Checked is
                // false; it paints blue again once the popup closes.
                Assert.Equal(Color.Yellow.ToArgb(), Pixel(btn, 8, 10).ToArgb());
                popup.Close();
                Assert.Equal(Color.Blue.ToArgb(), Pixel(btn, 8, 10).ToArgb());

                // Issue 22, find 16: clearing the menu keeps the drop-down control's popup.
                btn.DropDownMenu = null;
                Raise(btn, "OnMouseDown", Mouse(5, 5));
                Assert.True(popup.Visible);
                popup.Close();
            }
        }

        [Fact]
        public void CustomAndPictureButton_PaintTheirStates()
        {
            var custom = new Plastic.CustomButton { ButtonImage = Bands(10, 10, Five) };
            var picture = new Plastic.PictureButton { Picture = Bands(8, 8, Color.Red), Location = new Point(50, 0) };
            using (Form form = Host(custom, picture))
            {
                // The button takes the size of its 10 by 10 image.
                Assert.Equal(new Size(10, 10), custom.Size);
                Assert.Equal(Color.Blue.ToArgb(), Pixel(custom, 5, 5).ToArgb());
                custom.Checked = true;
                Assert.Equal(Color.Yellow.ToArgb(), Pixel(custom, 5, 5).ToArgb());
                Raise(custom, "OnMouseEnter", EventArgs.Empty);
                // Mouse enter then press gives the green band.
                Raise(custom, "OnMouseDown", Mouse(5, 5));
                Assert.Equal(Color.Green.ToArgb(), Pixel(custom, 5, 5).ToArgb());
                custom.Enabled = false;
                Assert.Equal(Color.Gray.ToArgb(), Pixel(custom, 5, 5).ToArgb());

                Assert.Equal(Color.Red.ToArgb(), Pixel(picture, 12, 11).ToArgb());
                picture.Enabled = false;
                // Disabled, the picture is not painted in its own colour.
                Assert.NotEqual(Color.Red.ToArgb(), Pixel(picture, 12, 11).ToArgb());
                picture.AutoSize = true;
                picture.Caption = "A long caption";
                // With AutoSize and a long caption the minimum width grows well past the picture
                // alone.
                Assert.True(picture.MinimumSize.Width > 8 + 9 + 20);
                // Issue 22, finds 43 and 64: a wider picture widens the button and stays left of the caption.
                int width = picture.MinimumSize.Width;
                picture.Enabled = true;
                picture.Picture = Bands(20, 8, Color.Red);
                // Widening the picture from 8 to 20 pixels adds exactly 12 to the minimum width.
                Assert.Equal(width + 12, picture.MinimumSize.Width);
                Assert.Equal(Color.Red.ToArgb(), Pixel(picture, 6, 11).ToArgb());

                // Issue 14, item 4: a right click raises RightClick, not Click, when it is handled.
                custom.Enabled = true;
                int clicks = 0, rightClicks = 0;
                custom.Click += (s, e) => clicks++;
                custom.RightClick += (s, e) => rightClicks++;
                // A right press followed by Click counts as a right click; a left press then Click
                // counts as Click, so the button is read per press.
                Raise(custom, "OnMouseDown", Mouse(5, 5, MouseButtons.Right));
                Raise(custom, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { 0, 1 }, new[] { clicks, rightClicks });
                Raise(custom, "OnMouseDown", Mouse(5, 5));
                Raise(custom, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { 1, 1 }, new[] { clicks, rightClicks });
            }
        }

        [Fact]
        public void LockBar_TogglesOnlyWhenPressedAndReleasedOnTheLock()
        {
            var bar = new Plastic.LockBar();
            using (Form form = Host(bar))
            {
                int changed = 0;
                bar.Changed += (s, e) => changed++;
                // The lock sits 7 pixels in from the right edge at mid height.
                Point lockPt = new Point(bar.Width - 7, bar.Height / 2);
                Raise(bar, "OnMouseDown", Mouse(lockPt.X, lockPt.Y));
                Raise(bar, "OnMouseUp", Mouse(lockPt.X, lockPt.Y));
                Assert.True(bar.Checked);
                Raise(bar, "OnMouseDown", Mouse(lockPt.X, lockPt.Y));
                // A press on the lock released elsewhere leaves Checked unchanged, so Changed was
                // raised only by the first full click.
                Raise(bar, "OnMouseUp", Mouse(5, 5));
                Assert.True(bar.Checked);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void ToolGroup_OptionsGlyphAndRename()
        {
            var group = new Plastic.ToolGroup { ShowOptionButton = true, AllowRename = true, Text = "Old" };
            using (Form form = Host(group))
            {
                int options = 0, renamed = 0;
                group.OptionsClicked += (s, e) => options++;
                group.CaptionChanged += (s, e) => renamed++;
                // A release near the bottom-right corner hits the options glyph; one at x 50 on
                // the same row does not, so the count is 1.
                Raise(group, "OnMouseUp", Mouse(group.Width - 10, group.Height - 5));
                Raise(group, "OnMouseUp", Mouse(50, group.Height - 5));
                Assert.Equal(1, options);

                Raise(group, "OnMouseDown", Mouse(50, group.Height - 5));
                // A press in the caption row then a double click opens the edit box; Return
                // commits the text, raises CaptionChanged once and hides the box.
                Raise(group, "OnDoubleClick", EventArgs.Empty);
                TextBox box = Field<TextBox>(group, "txtEditBox");
                Assert.True(box.Visible);
                box.Text = "New";
                Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("New", group.Text);
                Assert.Equal(1, renamed);
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void ProgressSpinner_TurnsUntilDisabled()
        {
            var spinner = new Plastic.ProgressSpinner { Size = new Size(32, 32) };
            using (Form form = Host(spinner))
            {
                // Reads the spinner's private frame counter named current.
                Func<int> current = () => Field<int>(spinner, "current");
                int start = current();
                DateTime until = DateTime.Now.AddMilliseconds(300);
                while (DateTime.Now < until) Application.DoEvents();
                Assert.NotEqual(start, current());

                spinner.Enabled = false;
                start = current();
                until = DateTime.Now.AddMilliseconds(200);
                while (DateTime.Now < until) Application.DoEvents();
                // Disabled, the counter stays put over 200 ms of pumping.
                Assert.Equal(start, current());
            }
        }

        [Fact]
        public void PlasticStrips_RenderAndClickThroughTheRenderer()
        {
            var strip = new Plastic.PlasticToolStrip();
            var menu = new Plastic.PlasticMenuStrip();
            var button = new ToolStripButton("Go") { Checked = true };
            var file = new ToolStripMenuItem("File");
            strip.Items.Add(button);
            menu.Items.Add(file);
            file.DropDownItems.Add("Open");
            using (Form form = Host(strip, menu))
            {
                // The menu strip paints through PlasticToolStripRenderer.
                Assert.IsType<Plastic.PlasticToolStripRenderer>(menu.Renderer);
                strip.ShowButtonAlways = true;
                // ShowButtonAlways set on the strip must reach its renderer.
                Assert.True(((Plastic.PlasticToolStripRenderer)strip.Renderer).ShowButtonAlways);
                int clicks = 0;
                button.Click += (s, e) => clicks++;
                button.PerformClick();
                Assert.Equal(1, clicks);
                // Painting to a bitmap must complete without throwing.
                using (Bitmap bmp = new Bitmap(strip.Width, strip.Height))
                    strip.DrawToBitmap(bmp, new Rectangle(Point.Empty, strip.Size));
                file.ShowDropDown();
                Assert.True(file.DropDown.Visible);
                file.HideDropDown(); // left open, it closes the next test's form under Mono

                // Issue 22, find 26: a failure while the strip handles a message is not dropped.
                strip.MouseMove += (s, e) => { throw new InvalidOperationException(); };
                // 0x0200 is WM_MOUSEMOVE; invoking WndProc by reflection wraps the handler's
                // exception in TargetInvocationException, whose inner exception must be the one
                // thrown.
                object[] move = { Message.Create(strip.Handle, 0x0200, IntPtr.Zero, IntPtr.Zero) };
                MethodInfo wndProc = strip.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                var ex = Assert.Throws<TargetInvocationException>(() => wndProc.Invoke(strip, move));
                Assert.IsType<InvalidOperationException>(ex.InnerException);
            }
        }

        // Issue 14, item 1: the drop-down shows each of its MenuItems in order, with picture and caption.
        [Fact]
        public void DescriptionDropDown_ShowsItsButtonsInOrder()
        {
            var drop = new galneLia.DescriptionDropDown.DescriptionDropDown();
            var open = new Plastic.DescriptionButton { Picture = Bands(16, 16, Color.Red), Size = new Size(120, 24) };
            var save = new Plastic.DescriptionButton { Caption = "Save", Size = new Size(120, 24) };
            drop.MenuItems.Add(open);
            drop.MenuItems.Add(save);
            using (Form form = Host())
            {
                // Shown at (10, 10) from the form, its bounds must hold both buttons' screen
                // rectangles with the first above the second.
                drop.Show(form, new Point(10, 10));
                Assert.True(drop.Visible);
                Rectangle shown = drop.Bounds;
                Rectangle first = open.RectangleToScreen(open.ClientRectangle), second = save.RectangleToScreen(save.ClientRectangle);
                Assert.True(open.Visible && save.Visible);
                Assert.Equal(new Size(120, 24), save.Size);   // the caption is not cut
                Assert.True(shown.Contains(first) && shown.Contains(second), shown + " holds " + first + " and " + second);
                Assert.True(first.Bottom <= second.Top);
                Assert.Equal(Color.Red.ToArgb(), Pixel(open, open.Width / 2, open.Height / 2).ToArgb());
                drop.Close();
            }
        }

        [Fact]
        public void StyleColor_PicksColourAlphaAndNone()
        {
            var color = new StyleColor { ShowAlpha = true, ShowNone = true, Color = Color.Blue };
            using (Form form = Host(color))
            {
                int changed = 0;
                color.Changed += (s, e) => changed++;
                var palette = Field<sytarexColorPickerPalette>(color, "mobjPalette");
                var popup = Field<SYTAREX.Popups.Popup>(color, "mobjPopup");
                PictureBox pic = Find<PictureBox>(palette, "picPalette");
                // The palette picture is made all red, so any point hovered on picks red.
                pic.Image = Bands(238, 101, Color.Red);

                Raise(color, "OnClick", EventArgs.Empty);
                Assert.True(popup.Visible);
                // The popup opens 131 pixels tall and the palette fills its height.
                Assert.Equal(131, popup.Height);
                Assert.Equal(popup.Height, palette.Height);
                // Hovering already sets the control's colour; the click then closes the popup and
                // keeps red, with Changed counted once by this point.
                Raise(pic, "OnMouseMove", Mouse(20, 20, MouseButtons.None));
                Assert.Equal(Color.Red.ToArgb(), color.Color.ToArgb());
                Raise(pic, "OnClick", EventArgs.Empty);
                Assert.False(popup.Visible);
                Assert.Equal(Color.Red.ToArgb(), color.Color.ToArgb());
                Assert.Equal(1, changed);

                Raise(color, "OnClick", EventArgs.Empty);
                StyleLevelSlider alpha = Field<StyleLevelSlider>(palette, "Alpha");
                int change = 0;
                alpha.Change += (s, e) => change++;
                // A press at the slider's middle then a move to its right end raises Change twice
                // and sets the value to 255, which leaves the colour's alpha at 0.
                Raise(alpha, "OnMouseDown", Mouse(alpha.Width / 2, 7));
                Raise(alpha, "OnMouseMove", Mouse(alpha.Width, 7));
                Assert.Equal(2, change);
                Assert.Equal(255f, alpha.Value);
                Assert.Equal(0, color.Color.A);
                Raise(alpha, "OnMouseMove", Mouse(alpha.Width / 2, 7));
                popup.Close();
                // Back at the middle the alpha lands in 100..150 while red stays unchanged.
                Assert.InRange(color.Color.A, 100, 150);
                Assert.Equal(Color.Red.R, color.Color.R);

                Raise(color, "OnClick", EventArgs.Empty);
                Label none = Find<Label>(palette, "lblNone");
                Assert.True(none.Visible);
                // Issue 14, item 2: the palette starts at the popup's top, so "None" lies inside it.
                Rectangle noneShown = none.RectangleToScreen(none.ClientRectangle);
                Assert.True(noneShown.Top >= popup.Top && noneShown.Bottom <= popup.Bottom, popup.Bounds + " holds " + noneShown);
                Raise(none, "OnMouseMove", Mouse(5, 5, MouseButtons.None));
                Raise(none, "OnClick", EventArgs.Empty);
                // "None" sets Color.Empty, bringing Changed to three.
                Assert.Equal(Color.Empty, color.Color);
                Assert.Equal(3, changed);
            }
        }

        [Fact]
        public void StyleLineWeight_PicksAWeightFromItsMenu()
        {
            var weight = new StyleLineWeight();
            using (Form form = Host(weight))
            {
                int changed = 0;
                weight.Changed += (s, e) => changed++;
                Raise(weight, "OnClick", EventArgs.Empty);
                ContextMenuStrip menu = Field<ContextMenuStrip>(weight, "menuPopup");
                Assert.True(menu.Visible);
                // The popup menu holds nine weights, and its fifth item sets a weight of 5.
                Assert.Equal(9, menu.Items.Count);
                menu.Items[4].PerformClick();
                Assert.Equal(5f, weight.LineWeight);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void StyleSymbolCombo_PicksAFontAndASymbol()
        {
            var combo = new StyleSymbolCombo();
            using (Form form = Host(combo))
            {
                combo.FontNames = new[] { "Wingdings", "Symbol" };
                int changed = 0;
                combo.Changed += (s, e) => changed++;
                var popup = Field<SYTAREX.Popups.Popup>(combo, "mobjPopup");
                var picker = Field<sytarexSymbolPicker>(combo, "ctlSymbolPicker");

                Raise(combo, "OnClick", EventArgs.Empty);
                Assert.True(popup.Visible);
                // Choosing a font in the picker's combo sets SelectedFont and closes the popup.
                Find<ComboBox>(picker, "cboFont").SelectedIndex = 1;
                Assert.Equal("Symbol", combo.SelectedFont);
                Assert.False(popup.Visible);

                Raise(combo, "OnClick", EventArgs.Empty);
                // A press at (40, 5) in the symbol grid picks '"', closes the popup and brings
                // Changed to two.
                Raise(Find<PictureBox>(picker, "boxSymbols"), "OnMouseDown", Mouse(40, 5));
                Assert.Equal('"', combo.SelectedChar);
                Assert.False(popup.Visible);
                Assert.Equal(2, changed);

                // Issue 23, find 17: scrolled to the end, the empty last box picks nothing.
                Raise(combo, "OnClick", EventArgs.Empty);
                VScrollBar scroll = Find<VScrollBar>(picker, "Scroll");
                // Maximum - LargeChange + 1 is the highest value the scroll bar's thumb can reach,
                // so the picker shows its last rows.
                scroll.Value = scroll.Maximum - scroll.LargeChange + 1;
                int cols = Field<int>(picker, "intCols"), rows = Field<int>(picker, "intVisibleRows");
                // The point is 20 pixels in from the far corner of the last visible cell, taking
                // cells 34 pixels apart as the test does; the empty cell leaves the symbol and the
                // count unchanged.
                Raise(Find<PictureBox>(picker, "boxSymbols"), "OnMouseDown", Mouse(cols * 34 - 20, rows * 34 - 20));
                Assert.Equal('"', combo.SelectedChar);
                Assert.Equal(2, changed);
                popup.Close();
            }
        }

        [Fact]
        public void GraphiteToolButton_ClicksTogglesAndKeepsHoverAfterAClick()
        {
            var btn = new Graphite.ToolButton { ButtonType = Graphite.ToolButton.ToolButtonType.Toggle, CustomDraw = Bands(16, 21, Color.Blue, Color.Red, Color.Green, Color.Gray), Width = 60 };
            using (Form form = Host(btn))
            {
                int clicks = 0;
                btn.Click += (s, e) => clicks++;
                // The cursor is placed over the button so it still counts as hovered after the
                // click.
                Cursor.Position = btn.PointToScreen(new Point(30, 10));
                Raise(btn, "OnMouseEnter", EventArgs.Empty);
                Raise(btn, "OnMouseDown", Mouse(30, 10));
                Raise(btn, "OnMouseUp", Mouse(30, 10));
                Raise(btn, "OnClick", EventArgs.Empty);
                Assert.Equal(1, clicks);
                Assert.True(btn.Checked);
                // Still under the pointer, so the hover band shows.
                Assert.Equal(Color.Red.ToArgb(), Pixel(btn, 8, 10).ToArgb());
            }
        }

        // Issue 14, item 3: a press opens the drop-down control below the button; closing it clears the press.
        [Fact]
        public void GraphiteToolButton_ShowsItsDropDownControl()
        {
            var list = new ListBox { Size = new Size(80, 60) };
            var btn = new Graphite.ToolButton { Width = 60, DropDownControl = list };
            using (Form form = Host(btn))
            {
                Raise(btn, "OnMouseDown", Mouse(30, 10));
                Assert.True(list.Visible);
                ToolStripDropDown popup = (ToolStripDropDown)list.Parent;
                // The popup opens at the button's bottom-left corner in screen coordinates.
                Assert.Equal(btn.PointToScreen(new Point(0, btn.Height)), popup.Location);
                popup.Close();
                // Closing the popup clears the button's _blnPopupVisible flag.
                Assert.False(Field<bool>(btn, "_blnPopupVisible"));
            }
        }

        [Fact]
        public void GraphiteGroupBoxAndSlider()
        {
            var group = new Graphite.GroupBox { Style = SYTAREX.Graphite.GroupBoxStyles.Office2007, Size = new Size(100, 80) };
            var inner = new Button { Dock = DockStyle.Fill };
            group.Controls.Add(inner);
            var slider = new Graphite.Slider { Width = 104, Max = 100, Location = new Point(120, 0) };
            using (Form form = Host(group, slider))
            {
                // The Office2007 style puts the docked content 20 pixels down, below a header
                // painted at (235, 235, 235).
                Assert.Equal(20, inner.Top);
                Assert.Equal(Color.FromArgb(235, 235, 235).ToArgb(), Pixel(group, 50, 5).ToArgb());

                int change = 0, changed = 0;
                slider.Change += (s, e) => change++;
                slider.Changed += (s, e) => changed++;
                // The screen x for a value of 50 plus the test's 6-pixel offset, on a slider
                // running to 100.
                int half = slider.ValueToScreen(50) + 6;
                Raise(slider, "OnMouseDown", Mouse(half, 5));
                Raise(slider, "OnMouseMove", Mouse(half, 5));
                Raise(slider, "OnMouseUp", Mouse(half, 5));
                Assert.Equal(50f, slider.Value, 0);
                // Press and move raise Change once each; only the release raises Changed.
                Assert.Equal(2, change);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void SpinLabel_SpinsTypesAndSlidesOnlyFromTheMiddle()
        {
            var spin = new Graphite.SpinLabel { Max = 100, Value = 10, ShowSlider = true, Width = 80 };
            using (Form form = Host(spin))
            {
                int change = 0;
                float seen = -1;
                spin.Change += (s, e) => change++;
                // Records the new value handed to Validate and never cancels.
                spin.Validate += (float o, float n, out bool cancel) => { seen = n; cancel = false; };
                var popup = Field<SYTAREX.Popups.Popup>(spin, "_Popup");

                // A press on the right arrow steps the value and opens no slider.
                Raise(spin, "OnMouseDown", Mouse(spin.Width - 3, 5));
                Assert.Equal(11f, spin.Value);
                Assert.False(popup.Visible);
                Raise(spin, "OnMouseUp", Mouse(spin.Width - 3, 5));

                // A press in the middle opens the slider; dragging below the label moves the value,
                // and the release reports it (issue 24, find 58).
                Raise(spin, "OnMouseDown", Mouse(40, 5));
                Assert.True(popup.Visible);
                // The move to x 200, past the control's 80-pixel width, clamps the value at Max
                // 100.
                Raise(spin, "OnMouseMove", Mouse(200, 30));
                int moved = change;
                Raise(spin, "OnMouseUp", Mouse(200, 30));
                Assert.False(popup.Visible);
                Assert.Equal(100f, spin.Value);
                // The release adds one Change on top of those from the move, and Validate sees
                // 100.
                Assert.Equal(new[] { moved + 1, 100 }, new[] { change, (int)seen });

                // Find 53: a step past Max reaches Validate already clamped.
                Raise(spin, "OnMouseDown", Mouse(spin.Width - 3, 5));
                // At Max a step reaches Validate as 100, not 101.
                Assert.Equal(100f, seen);
                Raise(spin, "OnMouseUp", Mouse(spin.Width - 3, 5));

                // A click in the middle with no slider opens the edit box; Enter takes the typed value
                // within Max (find 44); Escape drops it, also when the box then loses focus (find 61).
                spin.ShowSlider = false;
                TextBox box = Field<TextBox>(spin, "txtEditBox");
                // With no slider, a middle click opens the edit box; the text is typed and ended
                // with the given key.
                Action<string, Keys> type = (text, key) =>
                {
                    Raise(spin, "OnMouseDown", Mouse(40, 5));
                    Raise(spin, "OnMouseUp", Mouse(40, 5));
                    Assert.True(box.Visible);
                    box.Text = text;
                    Raise(box, "OnKeyDown", new KeyEventArgs(key));
                };
                type("42.5", Keys.Enter);
                Assert.Equal(42.5f, spin.Value);
                type("500", Keys.Enter);
                // A typed 500 is clamped to Max, giving 100.
                Assert.Equal(100f, spin.Value);
                type("77", Keys.Escape);
                Raise(box, "OnLeave", EventArgs.Empty);
                // Escape, and the box losing focus afterwards, leave the value at 100.
                Assert.Equal(100f, spin.Value);
                Assert.True(change >= 3);

                // Find 65: a format with a unit shows the value and leaves it as set.
                spin.Format = "0.0 mm";
                // With a unit in the format the value set is the value read back.
                spin.Value = 12;
                Assert.Equal(12f, spin.Value);
            }
        }

        [Fact]
        public void RalreTix_AngleSelectorRulerAndTree()
        {
            var angle = new ralreTix.AngleSelector.AngleSelector();
            var ruler = new ralreTix.Ruler { Dock = DockStyle.Top, Height = 20, UnitScale = 5, ZeroLocation = 30 };
            var tree = new ralreTix.Tree.GraphiteTree { Location = new Point(100, 100), Size = new Size(150, 100), HilightBackground = Color.Red, FullRowSelect = true };
            TreeNode parent = tree.Nodes.Add("Parent");
            TreeNode child = parent.Nodes.Add("Child");
            using (Form form = Host(angle, ruler, tree))
            {
                angle.Top = 40;
                // Presses on opposite diagonals of the selector give 45 and then 225 degrees.
                Raise(angle, "OnMouseDown", Mouse(35, 15));
                Assert.Equal(45, angle.Angle);
                Raise(angle, "OnMouseMove", Mouse(15, 35));
                Assert.Equal(225, angle.Angle);
                // Issue 24, find 20: the centre gives no direction, so the angle stays.
                Point centre = Field<Point>(angle, "origin");
                Raise(angle, "OnMouseDown", Mouse(centre.X, centre.Y));
                Assert.Equal(225, angle.Angle);

                // Labelled tics every 10 units of 5 pixels from the zero at x 30: x 80 has one, x 85 not.
                Assert.True(Pixel(ruler, 80, 14).R < 150);
                Assert.True(Pixel(ruler, 85, 14).R > 150);

                parent.Expand();
                tree.SelectedNode = child;
                // Expanding and selecting need a message pump before the row paints; with
                // FullRowSelect the HilightBackground must reach near the right edge.
                Application.DoEvents();
                Assert.Equal(Color.Red.ToArgb(), Pixel(tree, tree.Width - 10, child.Bounds.Top + 2).ToArgb());
            }
        }
    }
}
