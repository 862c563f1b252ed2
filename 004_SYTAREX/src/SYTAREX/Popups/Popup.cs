/*
 * Drop-down window that hosts one control, for the tool buttons, the colour and symbol pickers
 * and the spin label's slider. The control becomes the drop-down's only child and is kept the
 * size of the drop-down, so setting Height before Show lengthens the content too. Show(owner)
 * opens it just below the owner's left edge; FocusOnOpen hands the focus to the content.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Popups
{
    public class Popup : ToolStripDropDown
    {
        private Control _Content;
        private ToolStripControlHost _Host;
        private bool _blnFocusOnOpen = true;

        public Popup(Control content)
        {
            _Content = content;
            AutoSize = false;
            DropShadowEnabled = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            _Host = new ToolStripControlHost(content);
            _Host.AutoSize = false;
            _Host.Margin = Padding.Empty;
            _Host.Padding = Padding.Empty;
            // Content taller than the popup is cut at the bottom, not centred.
            _Host.ControlAlign = ContentAlignment.TopLeft;
            Items.Add(_Host);
            Size = content.Size;
        }

        /// <summary>
        /// When true the hosted control takes the focus as the drop-down opens.
        /// </summary>
        public bool FocusOnOpen
        {
            get { return _blnFocusOnOpen; }
            set { _blnFocusOnOpen = value; }
        }

        /// <summary>
        /// Opens the drop-down below the owner, lined up with its left edge.
        /// </summary>
        public void Show(Control owner)
        {
            Show(owner, new Point(0, owner.Height));
        }

        protected override void OnOpened(EventArgs e)
        {
            if (_blnFocusOnOpen)
                _Content.Focus();
            base.OnOpened(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_Host != null)
                _Host.Size = Size;
        }
    }
}
