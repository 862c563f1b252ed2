/*
 * Exercises the locale service and the XML, reflection, casting, diagnostics and HTML helpers
 * through xUnit facts. ZennoNiaTests loads one locale document, once from a string and once from a
 * temporary file. It then checks how texts that begin with a "$" key are replaced across a form's
 * controls, menu items and tool tips, falling back to the default locale and then to the text
 * after the key. SelnoMexTests builds its own elements, objects, controls and pages in each fact
 * and expects each helper to read back what it wrote.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using selnoMex;
using SYTAREX;
using Xunit;

namespace Tests
{
    public class ZennoNiaTests
    {
        /// <summary>
        /// English is the default and holds keys 1 and 2, while French holds only key 1, nested
        /// inside a Group element. A French lookup of key 1 therefore checks nested strings, and
        /// key 2 must come from the default locale.
        /// </summary>
        const string Locales =
            "<Locales Default=\"English\">" +
            "<Locale ID=\"English\"><String ID=\"1\" Value=\"Open\"/><String ID=\"2\" Value=\"Close\"/></Locale>" +
            "<Locale ID=\"French\" Default=\"Arial\"><Group><String ID=\"1\" Value=\"Ouvrir\"/></Group></Locale>" +
            "</Locales>";

        [Fact]
        public void LocalizesControlTreeMenusAndToolTips()
        {
            // The second argument of LoadLocaleXML picks French as the active locale, so key 1
            // should resolve to the French text.
            zennoNia service = new zennoNia();
            service.LoadLocaleXML(Locales, "French");
            using (Form form = new Form())
            {
                // Key 1 exists in French, key 2 only in English and key 9 in neither, so these
                // three controls cover the direct, default and fallback paths.
                Button button = new Button { Text = "$1 Open it" };
                Label label = new Label { Text = "$2 Close it" };
                // Key 9 is missing everywhere, so the expected result is "Fallback text", the text
                // with "$9 " removed.
                Label missing = new Label { Text = "$9 Fallback text" };
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem file = new ToolStripMenuItem("$1 Open");
                // The drop-down item and its ToolTipText both carry keys, so the expected results
                // show LocalizeControls descending into menu items and their tool tips, not only
                // into Controls.
                file.DropDownItems.Add(new ToolStripMenuItem("$2 Close") { ToolTipText = "$1 Open" });
                menu.Items.Add(file);
                // The ToolTip is not a child of the form, so it is handed to LocalizeControls as a
                // separate argument; its text for the label is expected to be translated as well.
                ToolTip tip = new ToolTip();
                tip.SetToolTip(label, "$1 Open");
                form.Controls.Add(button);
                form.Controls.Add(label);
                form.Controls.Add(missing);
                form.Controls.Add(menu);
                // One call walks the whole form tree, and every assertion below reads its results.
                service.LocalizeControls(form, tip);

                Assert.Equal("Ouvrir", button.Text);
                Assert.Equal("Close", label.Text); // the default locale fills what French lacks
                Assert.Equal("Fallback text", missing.Text);
                Assert.Equal("Ouvrir", menu.Items[0].Text);
                Assert.Equal("Close", file.DropDownItems[0].Text);
                Assert.Equal("Ouvrir", file.DropDownItems[0].ToolTipText);
                Assert.Equal("Ouvrir", tip.GetToolTip(label));
            }
            // Checked after the form is disposed, which shows that the service's locale list does
            // not depend on the form; the IDs are expected in the order the document declares
            // them.
            Assert.Equal(new[] { "English", "French" }, service.AvailableLocales());
        }

        [Fact]
        public void UnknownLocaleKeepsDefaultsAndFileLoads()
        {
            // GetTempFileName creates an empty file, which is then overwritten with a declaration,
            // a comment and the locales, so loading must skip both of those leading nodes.
            string file = Path.GetTempFileName();
            // Issue 27, item 59: a file that starts with a declaration and a comment.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<!-- locales -->\r\n" + Locales);
            // German is not in the document, so English, the default, is expected to remain in
            // use.
            zennoNia service = new zennoNia(file, "German");
            Assert.Equal(new[] { "English", "French" }, service.AvailableLocales());
            // "$1 x" loses its key and resolves to the English "Open"; a text with no key, as on
            // the next line, passes through unchanged.
            Assert.Equal("Open", service.GetLocalizedString("$1 x"));
            Assert.Equal("plain", service.GetLocalizedString("plain"));
            // GetString takes a bare ID without the "$". For a missing key it returns an empty
            // string, not fallback text.
            Assert.Equal("", service.GetString("9"));
        }
    }

    public class SelnoMexTests
    {
        /// <summary>
        /// Sample mixes public fields of several value types and a string with one property, so the
        /// save and load fact covers both kinds of member.
        /// </summary>
        public class Sample
        {
            public bool Flag;
            public Color Colour;
            public Point Where;
            public Size Extent;
            public int Count;
            public string Name;
            public double Ratio { get; set; }
        }

        /// <summary>
        /// The Child property gives Munger's dotted paths a second level to descend into.
        /// </summary>
        public class Node
        {
            public int Count;
            public string Name;
            public Node Child { get; set; }
        }

        /// <summary>
        /// Gives each fact a fresh document whose root holds one item element made by AddElement,
        /// so no two facts share an element.
        /// </summary>
        static XmlElement NewElement()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("root"));
            return sytarexXML.AddElement(doc.DocumentElement, "item");
        }

        [Fact]
        public void XmlTypedAttributesRoundTrip()
        {
            XmlElement e = NewElement();
            // Typed AddAttribute overloads. The second "b" write replaces the first, which is why
            // four attributes remain further down.
            sytarexXML.AddAttribute(e, "b", true);
            sytarexXML.AddAttribute(e, "c", Color.Red);
            sytarexXML.AddAttribute(e, "p", new Point(3, -4));
            sytarexXML.AddAttribute(e, "f", 1.5f);
            sytarexXML.AddAttribute(e, "b", false); // overwrites, no duplicate

            // Reads use both extension syntax on the element and static calls; the static calls
            // take a default that is returned when the attribute is missing, as with "missing"
            // below.
            Assert.False(e.GetAttributeBool("b"));
            // Colours are compared by ToArgb because Color equality also compares whether a colour
            // is named, and the value read back is not expected to be the named Color.Red.
            Assert.Equal(Color.Red.ToArgb(), e.GetAttributeColor("c").ToArgb());
            Assert.Equal(new Point(3, -4), sytarexXML.GetAttributePoint(e, "p", Point.Empty));
            Assert.Equal(1.5f, e.GetAttributeFloat("f"));
            Assert.Equal(7, sytarexXML.GetAttributeInt(e, "missing", 7));
            Assert.Equal("x", sytarexXML.GetAttribute(e, "missing", "x"));
            Assert.Equal(4, e.Attributes.Count);

            // Issue 21, item 15: a comment among the children is passed over.
            e.AppendChild(e.OwnerDocument.CreateComment("note"));
            // FindNode is asked for "child" in lower case and is expected to return the "Child"
            // element, so the lookup ignores case and passes over the comment added before it.
            sytarexXML.AddElement(e, "Child");
            Assert.Equal("Child", sytarexXML.FindNode(e, "child").Name);
        }

        [Fact]
        public void XmlObjectSaveAndLoad()
        {
            Sample source = new Sample { Flag = true, Colour = Color.Blue, Where = new Point(1, 2), Extent = new Size(3, 4), Count = 5, Name = "n", Ratio = 0.25 };
            XmlElement e = NewElement();
            // ElementObjectSave writes every member of the source onto the element, and
            // ElementObjectLoad sets them on an empty instance, including the Ratio property.
            sytarexXML.ElementObjectSave(e, source);
            Sample copy = new Sample();
            sytarexXML.ElementObjectLoad(e, copy);

            Assert.True(copy.Flag);
            Assert.Equal(Color.Blue.ToArgb(), copy.Colour.ToArgb());
            Assert.Equal(source.Where, copy.Where);
            Assert.Equal(source.Extent, copy.Extent);
            Assert.Equal(5, copy.Count);
            Assert.Equal("n", copy.Name);
            Assert.Equal(0.25, copy.Ratio);
        }

        [Fact]
        public void XmlImageAsBase64()
        {
            Bitmap bmp = new Bitmap(4, 3);
            // One red pixel at (1, 1) checks that pixel data, not only the size, survives the
            // Base64 round trip.
            bmp.SetPixel(1, 1, Color.Red);
            Bitmap back = (Bitmap)sytarexXML.BitmapFromBase64(sytarexXML.BitmapToBase64(bmp));
            Assert.Equal(new Size(4, 3), back.Size);
            Assert.Equal(Color.Red.ToArgb(), back.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void MungerReadsAndWritesDottedPaths()
        {
            Node s = new Node { Child = new Node { Name = "inner" } };
            // "Child.Name" reads s.Child first and then its Name field, giving "inner".
            Assert.Equal("inner", Munger.GetValue(s, "Child.Name"));
            // SetValue follows the same dotted path and stores the boxed 9 in the child's Count
            // field.
            Munger.SetValue(s, "Child.Count", 9);
            Assert.Equal(9, s.Child.Count);
            Munger.SetValue(s, "Name", "outer");
            Assert.Equal("outer", s.Name);
            // An empty path is expected to give null rather than the object itself.
            Assert.Null(Munger.GetValue(s, ""));
        }

        [Fact]
        public void ObjectBinderSelectsAndUpdates()
        {
            Sample s = new Sample { Name = "before", Flag = true };
            ObjectBinder binder = new ObjectBinder();
            TextBox text = new TextBox();
            CheckBox check = new CheckBox();
            TextBox unbound = new TextBox { Text = "keep" };
            binder.SetFieldName(text, "Name");
            binder.SetFieldName(check, "Flag");
            binder.SetFieldName(unbound, "Count");
            // The empty name replaces the earlier "Count" binding, which GetFieldName confirms at
            // the end, so this box should take no part in Select or Update.
            binder.SetFieldName(unbound, "");

            // Select copies member values into the bound controls: Name into the TextBox text and
            // Flag into the CheckBox state.
            binder.Select(s);
            Assert.Equal("before", text.Text);
            Assert.True(check.Checked);

            text.Text = "after";
            check.Checked = false;
            // Update copies the control values back. Count stays 0 because its binding was cleared
            // before Select.
            binder.Update();
            Assert.Equal("after", s.Name);
            Assert.False(s.Flag);
            Assert.Equal(0, s.Count);
            Assert.Equal("", binder.GetFieldName(unbound));
        }

        [Fact]
        public void SafeDataCasterConvertsLoosely()
        {
            // DBNull becomes an empty string, text that is not a number gives 0, and a long
            // converts to int.
            Assert.Equal("", SafeDataCaster.ToString(DBNull.Value));
            Assert.Equal(0, SafeDataCaster.ToInt("abc"));
            Assert.Equal(12, SafeDataCaster.ToInt(12L));
            Assert.Equal(0f, SafeDataCaster.ToFloat(null));
            // "yes" reads as false while "True" reads as true, so only Boolean text counts.
            Assert.False(SafeDataCaster.ToBool("yes"));
            Assert.True(SafeDataCaster.ToBool("True"));
            // DateToValue and DateFromValue round-trip a leap day without loss.
            Assert.Equal(new DateTime(2024, 2, 29), SafeDataCaster.DateFromValue(SafeDataCaster.DateToValue(new DateTime(2024, 2, 29))));
            // A numeric zero maps to DateTime.MinValue, not to a zero-based date.
            Assert.Equal(DateTime.MinValue, SafeDataCaster.ToDateTime(0));   // issue 21, item 13
            // ColorToUInt and UIntToColor round-trip an RGB colour, which is compared by ToArgb.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), SafeDataCaster.UIntToColor(SafeDataCaster.ColorToUInt(Color.FromArgb(10, 20, 30))).ToArgb());
        }

        [Fact]
        public void DiagnosticsWritesDiagLogBesideTheProgram()
        {
            // Log on a new sytarexDiagnostics is expected to create diag.log in the executable's
            // folder, writing a header line before the message.
            new sytarexDiagnostics().Log("hello");
            string log = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "diag.log");
            // FileShare.ReadWrite lets the read succeed even if the logger still holds the file
            // open.
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Equal("Diagnostics Started " + Environment.NewLine + "hello" + Environment.NewLine, reader.ReadToEnd());
            }
        }

        [Fact]
        public void HtmlBuildsAPage()
        {
            // Calls append to the page in the order they are made. Table pairs with Table_ and
            // TableRow with TableRow_, so they must follow the nesting.
            sytarexHTML html = new sytarexHTML();
            html.HTMLStart("T", "p{}");
            html.H1("Head");
            html.Table();
            html.TableRow();
            // TableCell takes the attributes first and the content second. The expected output
            // puts the attributes only on the opening TD and ends the line after the closing tag.
            html.TableCell("align=\"right\"", "12");
            html.TableRow_();
            html.Table_();
            html.HTMLEnd();
            string page = html.GetHTML();
            // The page is read back with sytarexWeb's parsers, so this fact also checks that the
            // builder and the parser agree.
            Assert.Equal("T", sytarexWeb.Title(page));
            Assert.Contains("<H1>Head</H1>", page, StringComparison.OrdinalIgnoreCase);
            // The page writes "TD" in upper case and the lookup asks for "td", so the tag name
            // match ignores case.
            Assert.Single(sytarexWeb.GetTagsByName("td", page));
            Assert.Contains("<TD align=\"right\">12</TD>" + Environment.NewLine, page);   // issue 15, item 3: the end tag has no attributes
            Assert.EndsWith("</HTML>" + Environment.NewLine, page);
        }

        [Fact]
        public void WebTagHelpersReadTagsTitleAndText()
        {
            string page = "<html><head><title> My page </title></head><body><!-- <div>hidden</div> -->" +
                          "<div class=a>one</div><div>two &lt;b&gt; &amp;amp;</div><script>x()</script></body></html>";
            string[] divs = sytarexWeb.GetTagsByName("div", page);
            // Each match is the whole element, from the opening tag with its attributes to the
            // closing tag, and entities stay undecoded. The div inside the comment is not
            // returned.
            Assert.Equal(new[] { "<div class=a>one</div>", "<div>two &lt;b&gt; &amp;amp;</div>" }, divs);
            // Title trims the spaces around the title text.
            Assert.Equal("My page", sytarexWeb.Title(page));
            // Text joins text runs with spaces and decodes entities once, so "&amp;amp;" becomes
            // "&amp;". It leaves out the script body and the comment.
            Assert.Equal("one two <b> &amp;", sytarexWeb.Text(page));
            // A comment spread over several lines still hides the div inside it.
            Assert.Empty(sytarexWeb.GetTagsByName("div", "<!--\n<div>hidden</div>\n-->"));   // issue 21, item 40

            // Issue 15, item 2: every tag of a page, a comment as written among them.
            string links = "<a href=\"one.html\">One</a><p>Para</p><!-- note --><a href=\"two.html\">Two</a>";
            // GetAllTags is an instance method. It returns each element and the comment in
            // document order.
            Assert.Equal(new[] { "<a href=\"one.html\">One</a>", "<p>Para</p>", "<!-- note -->", "<a href=\"two.html\">Two</a>" },
                new sytarexWeb().GetAllTags(links));
        }
    }
}
