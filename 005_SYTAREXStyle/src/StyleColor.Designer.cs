using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYTAREX.Style
{
    public partial class StyleColor
    {
        #region "Component Designer generated code "

        private System.ComponentModel.IContainer components;

        //Component overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.MaximumSize = new Size(200, BUTTON_HEIGHT);
            this.MinimumSize = new Size(BUTTON_LEFT + BUTTON_RIGHT + 6, BUTTON_HEIGHT);
            this.Name = "sytarexMetalColorPicker";

            this.Size = new Size(40, BUTTON_HEIGHT);
            this.Click += new EventHandler(sytarexMetalColorPicker_Click);
            this.MouseEnter += new EventHandler(sytarexMetalColorPicker_MouseEnter);
            this.Paint += new PaintEventHandler(sytarexMetalColorPicker_Paint);
            this.MouseLeave += new EventHandler(sytarexMetalColorPicker_MouseLeave);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
