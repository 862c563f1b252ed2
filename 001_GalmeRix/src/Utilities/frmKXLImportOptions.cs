/*
 * Asks the one option of a KXL import before KXL.Import reads the file: whether shapes drawn with
 * the solid line style are brought in as reflective. OK and Cancel close the dialog with their
 * DialogResult, and Cancel stops the import.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalmeRix.Utilities
{
	public class frmKXLImportOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chkSolidReflective;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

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
			this.chkSolidReflective = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkSolidReflective
			// 
			this.chkSolidReflective.AutoSize = true;
			this.chkSolidReflective.Location = new System.Drawing.Point(12, 12);
			this.chkSolidReflective.Name = "chkSolidReflective";
			this.chkSolidReflective.Size = new System.Drawing.Size(170, 17);
			this.chkSolidReflective.TabIndex = 0;
			this.chkSolidReflective.Text = "Solid lines are reflective";
			this.chkSolidReflective.UseVisualStyleBackColor = true;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(25, 42);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(106, 42);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// frmKXLImportOptions
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(200, 77);
			this.Controls.Add(this.chkSolidReflective);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmKXLImportOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "KXL Import";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public frmKXLImportOptions()
		{
			InitializeComponent();
		}

		/// <summary>True when solid-style shapes are to be imported as reflective.</summary>
		public bool SolidReflective
		{
			get { return chkSolidReflective.Checked; }
		}
	}
}
