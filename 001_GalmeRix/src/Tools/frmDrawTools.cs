/*
 * The "Drawing Tools..." dialog. LoadProperties reads the canvas's settings: the line colour,
 * weight and fill that the drawing tools copy onto new shapes (DefaultGraphicProperties), the grid
 * spacing, the display units and the text scale. OK writes them back into the same RenderBox
 * before the dialog closes, so the caller only has to redraw; Cancel leaves the canvas as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalmeRix;

namespace GalmeRix.Tools
{
	public class frmDrawTools : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set by LoadProperties and read by cmdOK_Click, so LoadProperties must run before the
		/// dialog is shown.
		/// </summary>
		private RenderBox _RenderBox;

		private System.Windows.Forms.GroupBox panelShapes;
		private System.Windows.Forms.Label label1;
		private SYTAREX.Style.StyleColor LineColor;
		private System.Windows.Forms.Label label2;
		private SYTAREX.Style.StyleLineWeight LineWeight;
		private System.Windows.Forms.Label label3;
		private SYTAREX.Style.StyleColor FillColor;
		private System.Windows.Forms.GroupBox panelCanvas;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown GridX;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown GridY;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox Units;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown TextScale;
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
			this.panelShapes = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.LineColor = new SYTAREX.Style.StyleColor();
			this.label2 = new System.Windows.Forms.Label();
			this.LineWeight = new SYTAREX.Style.StyleLineWeight();
			this.label3 = new System.Windows.Forms.Label();
			this.FillColor = new SYTAREX.Style.StyleColor();
			this.panelCanvas = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.GridX = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.GridY = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.Units = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TextScale = new System.Windows.Forms.NumericUpDown();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.panelShapes.SuspendLayout();
			this.panelCanvas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TextScale)).BeginInit();
			this.SuspendLayout();
			// 
			// panelShapes
			// 
			this.panelShapes.Controls.Add(this.label1);
			this.panelShapes.Controls.Add(this.LineColor);
			this.panelShapes.Controls.Add(this.label2);
			this.panelShapes.Controls.Add(this.LineWeight);
			this.panelShapes.Controls.Add(this.label3);
			this.panelShapes.Controls.Add(this.FillColor);
			this.panelShapes.Location = new System.Drawing.Point(12, 12);
			this.panelShapes.Name = "panelShapes";
			this.panelShapes.Size = new System.Drawing.Size(260, 90);
			this.panelShapes.TabIndex = 0;
			this.panelShapes.TabStop = false;
			this.panelShapes.Text = "New Shapes";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Line Color";
			// 
			// LineColor
			// 
			this.LineColor.Location = new System.Drawing.Point(100, 19);
			this.LineColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.LineColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineColor.Name = "LineColor";
			this.LineColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Line;
			this.LineColor.ShowAlpha = true;
			this.LineColor.ShowNone = false;
			this.LineColor.Size = new System.Drawing.Size(111, 15);
			this.LineColor.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Line Weight";
			// 
			// LineWeight
			// 
			this.LineWeight.Location = new System.Drawing.Point(100, 42);
			this.LineWeight.Name = "LineWeight";
			this.LineWeight.Size = new System.Drawing.Size(111, 15);
			this.LineWeight.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Fill Color";
			// 
			// FillColor
			// 
			this.FillColor.Location = new System.Drawing.Point(100, 65);
			this.FillColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.FillColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.FillColor.Name = "FillColor";
			this.FillColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Solid;
			this.FillColor.ShowAlpha = true;
			this.FillColor.ShowNone = true;
			this.FillColor.Size = new System.Drawing.Size(111, 15);
			this.FillColor.TabIndex = 5;
			// 
			// panelCanvas
			// 
			this.panelCanvas.Controls.Add(this.label4);
			this.panelCanvas.Controls.Add(this.GridX);
			this.panelCanvas.Controls.Add(this.label5);
			this.panelCanvas.Controls.Add(this.GridY);
			this.panelCanvas.Controls.Add(this.label6);
			this.panelCanvas.Controls.Add(this.Units);
			this.panelCanvas.Controls.Add(this.label7);
			this.panelCanvas.Controls.Add(this.TextScale);
			this.panelCanvas.Location = new System.Drawing.Point(12, 108);
			this.panelCanvas.Name = "panelCanvas";
			this.panelCanvas.Size = new System.Drawing.Size(260, 128);
			this.panelCanvas.TabIndex = 1;
			this.panelCanvas.TabStop = false;
			this.panelCanvas.Text = "Canvas";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Grid X";
			// 
			// GridX
			// 
			this.GridX.DecimalPlaces = 2;
			this.GridX.Location = new System.Drawing.Point(100, 20);
			this.GridX.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.GridX.Name = "GridX";
			this.GridX.Size = new System.Drawing.Size(80, 20);
			this.GridX.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "Grid Y";
			// 
			// GridY
			// 
			this.GridY.DecimalPlaces = 2;
			this.GridY.Location = new System.Drawing.Point(100, 46);
			this.GridY.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.GridY.Name = "GridY";
			this.GridY.Size = new System.Drawing.Size(80, 20);
			this.GridY.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 4;
			this.label6.Text = "Units";
			// 
			// Units
			// 
			this.Units.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Units.Items.AddRange(Enum.GetNames(typeof(ScaleUnits)));
			this.Units.Location = new System.Drawing.Point(100, 72);
			this.Units.Name = "Units";
			this.Units.Size = new System.Drawing.Size(80, 21);
			this.Units.TabIndex = 5;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 100);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(58, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Text Scale";
			// 
			// TextScale
			// 
			this.TextScale.DecimalPlaces = 2;
			this.TextScale.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.TextScale.Location = new System.Drawing.Point(100, 98);
			this.TextScale.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.TextScale.Name = "TextScale";
			this.TextScale.Size = new System.Drawing.Size(80, 20);
			this.TextScale.TabIndex = 7;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(116, 246);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(197, 246);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// frmDrawTools
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(284, 281);
			this.Controls.Add(this.panelShapes);
			this.Controls.Add(this.panelCanvas);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmDrawTools";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Drawing Tools";
			this.panelShapes.ResumeLayout(false);
			this.panelShapes.PerformLayout();
			this.panelCanvas.ResumeLayout(false);
			this.panelCanvas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TextScale)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public frmDrawTools()
		{
			InitializeComponent();
		}

		/// <summary>
		/// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum. A
		/// grid spacing below 0 or above 100000, or a text scale above 100, therefore fails here.
		/// </summary>
		public void LoadProperties(RenderBox TheRenderBox)
		{
			_RenderBox = TheRenderBox;

			esgGraphic defaults = TheRenderBox.DefaultGraphicProperties;
			LineColor.Color = defaults.LineColor;
			LineWeight.LineWeight = defaults.LineWidth;
			// No fill is shown as the palette's "None", as the style toolbar does.
			if (defaults.FillStyle is SolidBrush)
				FillColor.Color = ((SolidBrush)defaults.FillStyle).Color;
			else
				FillColor.Color = Color.Empty;

			GridX.Value = (decimal)TheRenderBox.GridX;
			GridY.Value = (decimal)TheRenderBox.GridY;
			// The items come from Enum.GetNames(typeof(ScaleUnits)), so the name of a defined
			// value selects its entry.
			Units.SelectedItem = TheRenderBox.ScaleMode.ToString();
			TextScale.Value = (decimal)TheRenderBox.TextScale;
		}

		/// <summary>
		/// Nothing is bound to the canvas: the settings change only here, when OK is pressed.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			esgGraphic defaults = _RenderBox.DefaultGraphicProperties;
			defaults.LineColor = LineColor.Color;
			defaults.LineWidth = LineWeight.LineWeight;
			// Only the palette's None equals Color.Empty, so a fully transparent colour still gets
			// a SolidBrush. A non-solid fill, which LoadProperties shows as None, is saved as
			// null.
			if (FillColor.Color == Color.Empty)
				defaults.FillStyle = null;
			else
				defaults.FillStyle = new SolidBrush(FillColor.Color);

			_RenderBox.GridX = (float)GridX.Value;
			_RenderBox.GridY = (float)GridY.Value;
			// Turns the selected name back into its value, undoing the match made in
			// LoadProperties.
			_RenderBox.ScaleMode = (ScaleUnits)Enum.Parse(typeof(ScaleUnits), (string)Units.SelectedItem);
			_RenderBox.TextScale = (float)TextScale.Value;

			// cmdOK has no DialogResult of its own, so the form closes here, after every value is
			// written.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
