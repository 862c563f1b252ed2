using System;
using System.Text;
using System.IO;

/// <summary>The sytarexHTML class provides the mechanism for creating and outputting HTML source from within applications.</summary>
public class sytarexHTML
{
    /// <summary>The number of spaces to space each line of the HTML document.</summary>
    public int IndentSpaces = 2; // N-Number of spaces to indent each sub-item
    private int mintIndent;
    private StringBuilder strHTML = new StringBuilder("");

    /// <summary>Generates the beginning HTML tags for the document, head, title and body. Must be called at the beginning of the HTML document to produce a valid document.</summary>
    /// <param name="Title">The title text for the document.</param>
    /// <param name="Styles">Optional. The CSS styles to be embedded in the HTML header. These styles will apply to the entire document.</param>
    public void HTMLStart(string Title, string Styles)
    {
        strHTML = new StringBuilder("");

        HTML();
        Head(Title, Styles);
        Body();
    }

    /// <summary>Generates the ending HTML tags for the document. Must be called at the end of the HTML document to produce a valid document.</summary>
    public void HTMLEnd()
    {
        Body_();
        HTML_();
    }

    /// <summary>Generates the beginning HTML tag for the document.</summary>
    public void HTML()
    {
        WriteLine("<HTML>", 1);
    }
    /// <summary>Generates the ending HTML tag for the document.</summary>
    public void HTML_()
    {
        WriteLine("</HTML>", -1);
    }
    /// <summary>Generates the beginning HTML header tags for the document and includes the specified title text and embedded CSS styles.</summary>
    /// <param name="Title">The title text for the document.</param>
    /// <param name="Styles">Optional. The CSS styles to be embedded in the HTML header. These styles will apply to the entire document.</param>
    public void Head(string Title, string Styles)
    {
        Head();
        WriteLine("<title>" + Title + "</title>");
        WriteLine("<style type=\"text/css\">" + Styles + "</style>");
        Head_();
    }
    /// <summary>Generates the beginning HTML header tags for the document.</summary>
    public void Head()
    {
        WriteLine("<HEAD>", 1);
    }
    /// <summary>Generates the ending HTML header tags for the document.</summary>
    public void Head_()
    {
        WriteLine("</HEAD>", -1);
    }
    /// <summary>Generates the beginning HTML body tag for the document.</summary>
    public void Body()
    {
        WriteLine("<BODY>", 1);
    }
    /// <summary>Generates the ending HTML body tag for the document.</summary>
    public void Body_()
    {
        WriteLine("</BODY>", -1);
    }
    /// <summary>Generates paragraph tags in the HTML document along with the specified text.</summary>
    /// <param name="Text">The text to be included in the paragraph.</param>
    public void P(string Text)
    {
        WriteLine(TextTag("P", Text));
    }
    /// <summary>Generates the beginning paragraph tag in the HTML document.</summary>
    public void P()
    {
        WriteLine("<P>", 1);
    }
    /// <summary>Generates the ending paragraph tag in the HTML document.</summary>
    public void P_()
    {
        WriteLine("</P>", -1);
    }
    /// <summary>Generates paragraph tags with "Header 1" styling included along with specified text.</summary>
    /// <param name="Text">The text to be included in the paragraph.</param>
    public void H1(string Text)
    {
        WriteLine(TextTag("H1", Text));
    }
    /// <summary>Generates the beginning "Header 1" paragraph tag.</summary>
    public void H1()
    {
        WriteLine("<H1>", 1);
    }
    /// <summary>Generates the ending "Header 1" paragraph tag.</summary>
    public void H1_()
    {
        WriteLine("</H1>", -1);
    }
    /// <summary>Generates paragraph tags with "Header 2" styling included along with specified text.</summary>
    /// <param name="Text">The text to be included in the paragraph.</param>
    public void H2(string Text)
    {
        WriteLine(TextTag("H2", Text));
    }
    /// <summary>Generates the beginning "Header 2" paragraph tag.</summary>
    public void H2()
    {
        WriteLine("<H2>", 1);
    }
    /// <summary>Generates the ending "Header 2" paragraph tag.</summary>
    public void H2_()
    {
        WriteLine("</H2>", -1);
    }
    /// <summary>Generates paragraph tags with "Header 3" styling included along with specified text.</summary>
    /// <param name="Text">The text to be included in the paragraph.</param>
    public void H3(string Text)
    {
        WriteLine(TextTag("H3", Text));
    }
    /// <summary>Generates the beginning "Header 3" paragraph tag.</summary>
    public void H3()
    {
        WriteLine("<H3>", 1);
    }
    /// <summary>Generates the ending "Header 3" paragraph tag.</summary>
    public void H3_()
    {
        WriteLine("</H3>", -1);
    }
    /// <summary>Generates a list item and includes the specified formatted text.</summary>
    /// <param name="Text">The text included in the list item.</param>
    public void ListItem(string Text)
    {
        WriteLine("<LI>" + Text + "</LI>");
    }
    /// <summary>Generates the beginning tag for an ordered (numbered) list.</summary>
    public void ListOrdered()
    {
        WriteLine("<OL>", 1);
    }
    /// <summary>Generates the ending tag for an ordered (numbered) list.</summary>
    public void ListOrdered_()
    {
        WriteLine("</OL>", -1);
    }
    /// <summary>Generates the beginning tag for an unordered (bulleted) list.</summary>
    public void ListUnOrdered()
    {
        WriteLine("<UL>", 1);
    }
    /// <summary>Generates the ending tag for an unordered (bulleted) list.</summary>
    public void ListUnOrdered_()
    {
        WriteLine("</UL>", -1);
    }
    /// <summary>Generates a new line of HTML with the specified text.</summary>
    /// <param name="Line">Text to output on the current HTML line. No special HTML formatting occurs. Proper HTML must be provided with this value.</param>
    public void WriteLine(string Line)
    {
        WriteLine(Line, 0);
    }
    /// <summary>Generates a new line of HTML with the specified formatted text and an increase in indentation when compiled.</summary>
    /// <param name="Line">Text to output on the current HTML line. No special HTML formatting occurs. Proper HTML must be provided with this value.</param>
    /// <param name="Indent">The amount of extra indentation to precede the current line being generated. Use this value to provide easy to read source code.</param>
    public void WriteLine(string Line, int Indent)
    {
        strHTML.AppendLine(new string(' ', mintIndent * IndentSpaces) + Line);
        mintIndent += Indent;
    }
    private string FixFileName(string FileName)
    {
        return FileName.Replace(" ", "%20");
    }
    private string TextTag(string Tag, string Text)
    {
        // The end tag takes the name alone, not the attributes after it.
        return "<" + Tag + ">" + Text + "</" + Tag.Split(' ')[0] + ">";
    }

    /// <summary>Generates the HTML tag to begin an HTML Table.</summary>
    public void Table()
    {
        WriteLine("<TABLE>", 1);
    }
    /// <summary>Generates the HTML tag to begin an HTML Table.</summary>
    /// <param name="Attributes">Table style element.</param>
    public void Table(string Attributes)
    {
        WriteLine(string.Format("<TABLE {0}>", Attributes), 1);
    }
    /// <summary>Generates the HTML tag to end an HTML Table.</summary>
    public void Table_()
    {
        WriteLine("</TABLE>", -1);
    }
    /// <summary>Generates the HTML tag to begin an HTML Table Row.</summary>
    public void TableRow()
    {
        WriteLine("<TR>", 1);
    }
    /// <summary>Generates the HTML tag to begin an HTML Table Row.</summary>
    /// <param name="Attributes">Row style element.</param>
    public void TableRow(string Attributes)
    {
        WriteLine(string.Format("<TR {0}>", Attributes), 1);
    }
    /// <summary>Generates the HTML tag to end an HTML Table Row.</summary>
    public void TableRow_()
    {
        WriteLine("</TR>", -1);
    }
    /// <summary>Generates the HTML tag to begin an HTML Table Cell.</summary>
    /// <param name="Attributes">Cell style element.</param>
    public void TableCell(string Attributes)
    {
        WriteLine(string.Format("<TD {0}>", Attributes), 1);
    }
    /// <summary>Generates the HTML tag to begin and end an HTML Table Cell.</summary>
    /// <param name="Attributes">Cell style element.</param>
    /// <param name="Text">Text that goes inside the cell.</param>
    public void TableCell(string Attributes, string Text)
    {
        WriteLine(TextTag(string.Format("TD {0}", Attributes), Text));
    }
    /// <summary>Generates a single line HTML tag with the specified text inside a Table Cell.</summary>
    /// <param name="Text"></param>
    public void TableCellText(string Text)
    {
        WriteLine(TextTag("td", Text));
    }
    /// <summary>Generates the HTML tag to begin an HTML Table Cell.</summary>
    public void TableCell()
    {
        WriteLine("<TD>", 1);
    }
    /// <summary>Generates the HTML tag to end an HTML Table Cell.</summary>
    public void TableCell_()
    {
        WriteLine("</TD>", -1);
    }

    /// <summary>Finds the specified text in the current HTML source and replaces it with the specified text</summary>
    /// <param name="Find">The text to search for in the HTML source</param>
    /// <param name="Replace">The replacement text</param>
    public void Replace(string Find, string Replace)
    {
        strHTML.Replace(Find, Replace);
    }

    /// <summary>Returns a string representing the HTML source text</summary>
    /// <returns></returns>
    public override string ToString()
    {
        return strHTML.ToString();
    }

    /// <summary>Saves the current HTML source in text as UTF-8 encoded to the specified file</summary>
    /// <param name="FileName">The file name to output the source to</param>
    public void Save(string FileName)
    {
        System.IO.StreamWriter bw = new System.IO.StreamWriter(FileName, false, System.Text.Encoding.UTF8);
        bw.Write(strHTML.ToString());
        bw.Flush();
        bw.Close();
    }

    /// <summary>Returns the entire HTML source as a string.</summary>
    /// <returns></returns>
    public string GetHTML()
    {
        return strHTML.ToString();
    }

    /// <summary>Writes the specified image into the HTML source at its current point</summary>
    /// <param name="FileName">The name of the image to output</param>
    public void Image(string FileName)
    {
        Image(FileName, "", "");
    }
    /// <summary>Writes an image tag to the current point in the HTML source</summary>
    /// <param name="FileName">The name of the image</param>
    /// <param name="Width">The desired width of the image</param>
    /// <param name="Height">The desired height of the image</param>
    public void Image(string FileName, string Width, string Height)
    {
        string s = "<img src=\"" + FixFileName(FileName) + "\"";
        if (Width.Length> 0)
            s += " width=\"" + Width + "\"";
        if (Height.Length > 0)
            s += " height=\"" + Height + "\"";

        WriteLine(s + " >");
    }

}
