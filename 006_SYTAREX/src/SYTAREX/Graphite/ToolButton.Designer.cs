namespace SYTAREX.Graphite
{
	partial class ToolButton
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ToolButton
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximumSize = new System.Drawing.Size(200, 22);
			this.MinimumSize = new System.Drawing.Size(24, 22);
			this.Name = "ToolButton";
			this.Size = new System.Drawing.Size(24, 22);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sytarexAquaToolButton_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolButton_MouseMove);
			this.AutoSizeChanged += new System.EventHandler(this.sytarexAquaToolButton_AutoSizeChanged);
			this.MouseEnter += new System.EventHandler(this.sytarexAquaToolButton_MouseEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.sytarexAquaToolButton_Paint);
			this.MouseLeave += new System.EventHandler(this.sytarexAquaToolButton_MouseLeave);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sytarexAquaToolButton_MouseUp);
			this.ResumeLayout(false);
		}
	}
}
