using System;
using System.Windows.Forms;
using System.Drawing;
using galdeVo.Properties;

namespace SYTAREX.Style
{
    public partial class sytarexColorPickerPalette
    {
        #region "Component Designer generated code "

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picPalette;
        internal StyleLevelSlider Alpha;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Label lblNone;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sytarexColorPickerPalette));
            this.picPalette = new System.Windows.Forms.PictureBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.lblNone = new System.Windows.Forms.Label();
            this.Alpha = new SYTAREX.Style.StyleLevelSlider();
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).BeginInit();
            this.SuspendLayout();
            // 
            // picPalette
            // 
            this.picPalette.BackColor = System.Drawing.Color.Red;
            this.picPalette.Image = global::galdeVo.Properties.Resources.ColorPickerPalette;
            this.picPalette.Location = new System.Drawing.Point(0, 15);
            this.picPalette.Name = "picPalette";
            this.picPalette.Size = new System.Drawing.Size(238, 101);
            this.picPalette.TabIndex = 1;
            this.picPalette.TabStop = false;
            this.picPalette.MouseLeave += new System.EventHandler(this.picPalette_MouseLeave);
            this.picPalette.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPalette_MouseMove);
            this.picPalette.Click += new System.EventHandler(this.picPalette_Click);
            // 
            // lblNone
            // 
            this.lblNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNone.Location = new System.Drawing.Point(0, 136);
            this.lblNone.Name = "lblNone";
            this.lblNone.Size = new System.Drawing.Size(238, 13);
            this.lblNone.TabIndex = 2;
            this.lblNone.Text = "None";
            this.lblNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNone.MouseLeave += new System.EventHandler(this.lblNone_MouseLeave);
            this.lblNone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblNone_MouseMove);
            this.lblNone.Click += new System.EventHandler(this.lblNone_Click);
            this.lblNone.MouseEnter += new System.EventHandler(this.lblNone_MouseEnter);
            // 
            // Alpha
            // 
            this.Alpha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Alpha.BackColor = System.Drawing.Color.Transparent;
            this.Alpha.GradientImage = ((System.Drawing.Bitmap)(resources.GetObject("Alpha.GradientImage")));
            this.Alpha.Location = new System.Drawing.Point(1, 0);
            this.Alpha.Max = ((float)(255));
            this.Alpha.MaximumSize = new System.Drawing.Size(500, 15);
            this.Alpha.Min = ((float)(0));
            this.Alpha.MinimumSize = new System.Drawing.Size(25, 15);
            this.Alpha.Name = "Alpha";
            this.Alpha.Size = new System.Drawing.Size(234, 15);
            this.Alpha.TabIndex = 0;
            this.toolTips.SetToolTip(this.Alpha, "Alpha (transparancy of color)");
            this.Alpha.Value = ((float)(0));
            this.Alpha.Change += new System.EventHandler(this.Alpha_Change);
            // 
            // sytarexColorPickerPalette
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblNone);
            this.Controls.Add(this.picPalette);
            this.Controls.Add(this.Alpha);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "sytarexColorPickerPalette";
            this.Size = new System.Drawing.Size(238, 151);
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
