using System;
using System.Drawing;
using System.Windows.Forms;

using SYTAREX.Popups;

namespace SYTAREX.Style
{
    public partial class StyleSymbolCombo : UserControl
    {
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            // sytarexSymbolCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "sytarexSymbolCombo";
            this.Click += new System.EventHandler(this.sytarexSymbolCombo_Click);
            this.MouseEnter += new System.EventHandler(this.sytarexSymbolCombo_MouseEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexSymbolCombo_Paint);
            this.MouseLeave += new System.EventHandler(this.sytarexSymbolCombo_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
