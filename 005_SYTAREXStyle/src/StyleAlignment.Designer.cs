using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace SYTAREX.Style
{
    [DefaultEvent("Changed")]
    [ToolboxBitmap(@"P:\_Net\sytarexControls\sytarexControls\AquaToolButton\sytarexAquaToolButton.bmp")]
    public partial class StyleAlignment : UserControl
    {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // sytarexMetalAlignment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "StyleAlignment";
            this.Size = new System.Drawing.Size(22, 22);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexMetalAlignment_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sytarexMetalAlignment_MouseDown);
            this.ResumeLayout(false);

        }
    }
}
