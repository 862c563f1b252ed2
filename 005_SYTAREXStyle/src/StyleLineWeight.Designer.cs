using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace SYTAREX.Style
{
    [DefaultEvent("Changed")]
    [ToolboxBitmap(@"P:\_Net\sytarexControls\sytarexControls\AquaToolButton\sytarexAquaToolButton.bmp")]
    public partial class StyleLineWeight : UserControl
    {
        private const int BUTTON_LEFT = 3;
        private const int BUTTON_RIGHT = 9;
        private const int BUTTON_HEIGHT = 15;
        private const int BUTTON_WIDTH = 14;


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
            this.components = new System.ComponentModel.Container();
            this.menuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // menuPopup
            // 
            this.menuPopup.ImageScalingSize = new System.Drawing.Size(60, 16);
            this.menuPopup.Name = "menuPopup";
            this.menuPopup.Size = new System.Drawing.Size(61, 4);
            // 
            // sytarexMetalLineWeight
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(200, 15);
            this.MinimumSize = new System.Drawing.Size(18, 15);
            this.Name = "StyleLineWeight";
            this.Size = new System.Drawing.Size(40, 15);
            this.Load += new System.EventHandler(this.sytarexMetalLineWeight_Load);
            this.Click += new System.EventHandler(this.sytarexMetalLineWeight_Click);
            this.MouseEnter += new System.EventHandler(this.sytarexMetalLineWeight_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexMetalLineWeight_Paint);
            this.MouseLeave += new System.EventHandler(this.sytarexMetalLineWeight_MouseLeave);
            this.ResumeLayout(false);

        }

        private ContextMenuStrip menuPopup;
    }
}
