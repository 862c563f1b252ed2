using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SYTAREX.Style
{
    public partial class sytarexSymbolPicker : System.Windows.Forms.UserControl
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
            this.cboFont = new System.Windows.Forms.ComboBox();
            this.Scroll = new System.Windows.Forms.VScrollBar();
            this.boxSymbols = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.boxSymbols)).BeginInit();
            this.SuspendLayout();
            // 
            // cboFont
            // 
            this.cboFont.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFont.FormattingEnabled = true;
            this.cboFont.Location = new System.Drawing.Point(0, 0);
            this.cboFont.Name = "cboFont";
            this.cboFont.Size = new System.Drawing.Size(360, 21);
            this.cboFont.TabIndex = 0;
            this.cboFont.SelectedIndexChanged += new System.EventHandler(this.cboFont_SelectedIndexChanged);
            // 
            // Scroll
            // 
            this.Scroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.Scroll.LargeChange = 6;
            this.Scroll.Location = new System.Drawing.Point(343, 21);
            this.Scroll.Maximum = 6;
            this.Scroll.Name = "Scroll";
            this.Scroll.Size = new System.Drawing.Size(17, 272);
            this.Scroll.TabIndex = 1;
            this.Scroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Scroll_Scroll);
            // 
            // boxSymbols
            // 
            this.boxSymbols.BackColor = System.Drawing.Color.White;
            this.boxSymbols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boxSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.boxSymbols.Location = new System.Drawing.Point(0, 21);
            this.boxSymbols.Name = "boxSymbols";
            this.boxSymbols.Size = new System.Drawing.Size(343, 272);
            this.boxSymbols.TabIndex = 2;
            this.boxSymbols.TabStop = false;
            this.boxSymbols.MouseLeave += new System.EventHandler(this.boxSymbols_MouseLeave);
            this.boxSymbols.MouseDown += new System.Windows.Forms.MouseEventHandler(this.boxSymbols_MouseDown);
            this.boxSymbols.MouseMove += new System.Windows.Forms.MouseEventHandler(this.boxSymbols_MouseMove);
            this.boxSymbols.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintSymbols);
            // 
            // sytarexSymbolPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.boxSymbols);
            this.Controls.Add(this.Scroll);
            this.Controls.Add(this.cboFont);
            this.Name = "sytarexSymbolPicker";
            this.Size = new System.Drawing.Size(360, 293);
            this.Resize += new System.EventHandler(this.sytarexSymbolPicker_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.boxSymbols)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cboFont;
        private System.Windows.Forms.VScrollBar Scroll;
        private System.Windows.Forms.PictureBox boxSymbols;
    }
}
