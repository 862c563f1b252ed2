/*
 * A sizable tool window whose docked PropertyGrid shows the properties of one graphic, with the
 * graphic's type name in the title. When the user closes it, it is hidden instead of disposed, so
 * the same instance can be shown again. Its form settings go through sytarexRegistry.FormSetting on
 * load and on close.
 */
using selnoMex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalmeRix.Geometry
{
	public class frmGeometryInspector : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.PropertyGrid Properties;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Properties = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // Properties
            // 
            this.Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Properties.Location = new System.Drawing.Point(0, 0);
            this.Properties.Name = "Properties";
            this.Properties.Size = new System.Drawing.Size(284, 265);
            this.Properties.TabIndex = 0;
            this.Properties.ToolbarVisible = false;
            // 
            // frmGeometryInspector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 265);
            this.Controls.Add(this.Properties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGeometryInspector";
            this.ShowInTaskbar = false;
            this.Text = "Geometry Inspector";
            this.Load += new System.EventHandler(this.frmGeometryInspector_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeometryInspector_FormClosing);
            this.ResumeLayout(false);

		}
		#endregion

        public frmGeometryInspector() 
		{
            InitializeComponent();
        }

        private void Inspector_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {

        }

        public void Select(esgGraphic Geometry)
        {
            this.Properties.SelectedObject = Geometry;

            // Passing null clears the grid and restores the plain title.
            if (Geometry == null)
            {
                this.Text = "Geometry Inspector";
            }
            else
            {
                this.Text = "Geometry Inspector - " + Geometry.GeometryTypeName;
            }
        }

        private void frmGeometryInspector_Load(object sender, System.EventArgs e)
        {
            sytarexRegistry.FormSetting.Load(this);
        }

        private void frmGeometryInspector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide; any other close reason lets the form close,
            // and the settings are saved in both cases.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }

            sytarexRegistry.FormSetting.Save(this);
        }
	}
}
