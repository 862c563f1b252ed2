/*
 * Declares the RenderBox control's delegate and enum types and handles its inline text editing,
 * clipboard and property-inspector commands. Cut and copy put the redline selection's XML on the
 * clipboard under CLIPBOARD_DATA_NAME. Paste parses that string and appends its first node to
 * Redlines. Paste and cut then raise RedlineChanged and redraw. When the inline text box loses
 * focus, it writes its text into the graphic held in editTextBox, hides itself and redraws.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GalmeRix.Geometry;
using System.Xml;
using SYTAREX.Style;
using static SYTAREX.Style.StyleAlignment;


namespace GalmeRix
{
    public partial class RenderBox : UserControl, IFormatReadout
    {
        public delegate string FormatDimensionArgs(object sender, float Measurement);

        public delegate string FormatPolyDimensionArgs(object sender, double Length);

        public delegate void GraphicModifiedArgs(esgGraphic Graphic);

        public enum MouseZoomModes
        {
            CenterMouse,
            CenterScreen
        }

        public enum NavigationModes
        {
            Pan,
            Window
        }

        public delegate void RedlineChangedArgs(object sender, string Caption, bool GeometryChanged);

        private enum RenderFilterType
        {
            All,
            Bitmaps,
            Vectors
        }

        public delegate void StatusMessageArgs(string Message);

        /// <summary>
        /// Any exception while writing the text or redrawing is swallowed, and it skips the
        /// remaining steps, so the text box stays visible and editTextBox stays set.
        /// </summary>
        private void txtTextBoxEdit_Leave(object sender, EventArgs e)
        {
            try
            {
                if (editTextBox is esgTextBox)
                {
                    (editTextBox as esgTextBox).Text = txtTextBoxEdit.Text;
                }
                else if (editTextBox is esgDimension)
                {
                    esgDimension dim = (esgDimension)editTextBox;
                    dim.Text = txtTextBoxEdit.Text;
                    // A dimension's text is kept ending in a CRLF pair: "12.5" becomes "12.5\r\n",
                    // while text that already ends that way is left as typed.
                    if (!dim.Text.EndsWith("\r\n"))
                    {
                        dim.Text = dim.Text + "\r\n";
                    }
                }
                else if (editTextBox is esgCallOut)
                {
                    (editTextBox as esgCallOut).Text = txtTextBoxEdit.Text;
                }
                txtTextBoxEdit.Visible = false;
                editTextBox = null;
                this.Focus();
                RefreshDrawing();                
                
            }
            catch
            {
            }
        }

        private void cmdEditPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsData(RenderBox.CLIPBOARD_DATA_NAME))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, external resources named in the clipboard XML are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml((string)Clipboard.GetData(RenderBox.CLIPBOARD_DATA_NAME));
                // Only the document's first child node is appended, so the clipboard string must
                // carry the redline content as its first node.
                Redlines.XMLAppend(doc.FirstChild);
                RaiseRedlineChanged("Paste");
                RefreshDrawing();
            }
        }

        private void cmdEditCut_Click(object sender, EventArgs e)
        {
            Clipboard.SetData(RenderBox.CLIPBOARD_DATA_NAME, Redlines.SelectionXML);
            Redlines.DeleteSelected();
            RaiseRedlineChanged("Cut");
            RefreshDrawing();
        }

        private void cmdEditCopy_Click(object sender, EventArgs e)
        {
            // Copy leaves the redlines unchanged, so unlike cut it raises no change event and does
            // not redraw.
            Clipboard.SetData(RenderBox.CLIPBOARD_DATA_NAME, Redlines.SelectionXML);
        }

        private void cmdPropertyInspector_Click(object sender, EventArgs e)
        {
            // The same command shows the inspector when it is hidden and hides it when it is
            // shown.
            if (_GeometryInspector.Visible)
            {
                _GeometryInspector.Hide();   
            }
            else
            {
                _GeometryInspector.Show(this);   
            }
        }
        
        private void Inspector_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            RefreshDrawing();
            _GeometryInspector.Properties.Refresh();
        }
        
    }
}
