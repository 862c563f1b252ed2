using System;
using System.Windows.Forms;
using GalmeRix;
using System.Drawing;

namespace GalmeRix.Tools
{
	public partial class frmProperties : System.Windows.Forms.Form
	{
		private const int TEXT_SCALE_FACTOR = 10;


		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;


		private esgGraphic _objGraphic;
		esgBitmap objBitmap;

		private RenderBox PreviewBox;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProperties));
			this.label5 = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelLine = new System.Windows.Forms.GroupBox();
			this.LineCapStart = new SYTAREX.Style.StyleLineEnd();
			this.label1 = new System.Windows.Forms.Label();
			this.LineCapEnd = new SYTAREX.Style.StyleLineEnd();
			this.LineStyle = new SYTAREX.Style.StyleLineStyle();
			this.LineColor = new SYTAREX.Style.StyleColor();
			this.LineWeight = new SYTAREX.Style.StyleLineWeight();
			this.panelFill = new System.Windows.Forms.GroupBox();
			this.chkFill = new System.Windows.Forms.CheckBox();
			this.cmdArcFillRadius = new SYTAREX.Plastic.ToolButton();
			this.cmdArcFillCord = new SYTAREX.Plastic.ToolButton();
			this.FillColor = new SYTAREX.Style.StyleColor();
			this.panelText = new System.Windows.Forms.GroupBox();
			this.TextScale = new SYTAREX.Plastic.ToolButton();
			this.menuTextScale = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.label6 = new System.Windows.Forms.Label();
			this.TextColor = new SYTAREX.Style.StyleColor();
			this.panelSymbol = new System.Windows.Forms.GroupBox();
			this.SymbolColor = new SYTAREX.Style.StyleColor();
			this.label7 = new System.Windows.Forms.Label();
			this.cboSymbol = new SYTAREX.Style.StyleSymbolCombo();
			this.cmdApply = new System.Windows.Forms.Button();
			this.panelPicture = new System.Windows.Forms.GroupBox();
			this.PictureAlpha = new SYTAREX.Style.StyleLevelSlider();
			this.label9 = new System.Windows.Forms.Label();
			this.PreviewBox = new RenderBox();
			this.panelLine.SuspendLayout();
			this.panelFill.SuspendLayout();
			this.panelText.SuspendLayout();
			this.menuTextScale.SuspendLayout();
			this.panelSymbol.SuspendLayout();
			this.panelPicture.SuspendLayout();
			this.SuspendLayout();
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label5.Location = new System.Drawing.Point(6, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "$1162 Color";
			//
			//cmdCancel
			//
			this.cmdCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(294, 594);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 14;
			this.cmdCancel.Text = "$1001 Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			//
			//cmdOK
			//
			this.cmdOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdOK.Location = new System.Drawing.Point(12, 594);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 15;
			this.cmdOK.Text = "$1000 OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label12.Location = new System.Drawing.Point(184, 19);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(87, 13);
			this.label12.TabIndex = 19;
			this.label12.Text = "$1167 TextScale";
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(184, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 18;
			this.label4.Text = "$1166 Caps";
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(6, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "$1164 Weight";
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(184, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "$1165 Style";
			//
			//panelLine
			//
			this.panelLine.Controls.Add(this.label4);
			this.panelLine.Controls.Add(this.LineCapStart);
			this.panelLine.Controls.Add(this.label1);
			this.panelLine.Controls.Add(this.LineCapEnd);
			this.panelLine.Controls.Add(this.label2);
			this.panelLine.Controls.Add(this.label3);
			this.panelLine.Controls.Add(this.LineStyle);
			this.panelLine.Controls.Add(this.LineColor);
			this.panelLine.Controls.Add(this.LineWeight);
			this.panelLine.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.panelLine.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelLine.Location = new System.Drawing.Point(12, 12);
			this.panelLine.Name = "panelLine";
			this.panelLine.Size = new System.Drawing.Size(355, 66);
			this.panelLine.TabIndex = 25;
			this.panelLine.TabStop = false;
			this.panelLine.Text = "$1168 Line Style";
			//
			//LineCapStart
			//
			this.LineCapStart.BackColor = System.Drawing.Color.Transparent;
			this.LineCapStart.LineCapStyle = System.Drawing.Drawing2D.LineCap.RoundAnchor;
			this.LineCapStart.Location = new System.Drawing.Point(231, 42);
			this.LineCapStart.MaximumSize = new System.Drawing.Size(100, 15);
			this.LineCapStart.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineCapStart.Name = "LineCapStart";
			this.LineCapStart.PreviewStyle = SYTAREX.Style.StyleLineEnd.LineCapModes.Start;
			this.LineCapStart.Size = new System.Drawing.Size(54, 15);
			this.LineCapStart.TabIndex = 12;
			this.LineCapStart.Changed += new System.EventHandler(this.Preview);
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "$1162 Color";
			//
			//LineCapEnd
			//
			this.LineCapEnd.BackColor = System.Drawing.Color.Transparent;
			this.LineCapEnd.LineCapStyle = System.Drawing.Drawing2D.LineCap.RoundAnchor;
			this.LineCapEnd.Location = new System.Drawing.Point(291, 42);
			this.LineCapEnd.MaximumSize = new System.Drawing.Size(100, 15);
			this.LineCapEnd.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineCapEnd.Name = "LineCapEnd";
			this.LineCapEnd.PreviewStyle = SYTAREX.Style.StyleLineEnd.LineCapModes.End;
			this.LineCapEnd.Size = new System.Drawing.Size(54, 15);
			this.LineCapEnd.TabIndex = 13;
			this.LineCapEnd.Changed += new System.EventHandler(this.Preview);
			//
			//LineStyle
			//
			this.LineStyle.BackColor = System.Drawing.Color.Transparent;
			this.LineStyle.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.LineStyle.Location = new System.Drawing.Point(231, 21);
			this.LineStyle.MaximumSize = new System.Drawing.Size(200, 15);
			this.LineStyle.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineStyle.Name = "LineStyle";
			this.LineStyle.Size = new System.Drawing.Size(114, 15);
			this.LineStyle.TabIndex = 15;
			this.LineStyle.Changed += new System.EventHandler(this.Preview);
			//
			//LineColor
			//
			this.LineColor.Color = System.Drawing.Color.Black;
			this.LineColor.Location = new System.Drawing.Point(53, 21);
			this.LineColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.LineColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineColor.Name = "LineColor";
			this.LineColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Line;
			this.LineColor.ShowAlpha = true;
			this.LineColor.ShowNone = false;
			this.LineColor.Size = new System.Drawing.Size(114, 15);
			this.LineColor.TabIndex = 9;
			this.LineColor.Changed += new System.EventHandler(this.Preview);
			//
			//LineWeight
			//
			this.LineWeight.LineWeight = 1.0f;
			this.LineWeight.Location = new System.Drawing.Point(53, 42);
			this.LineWeight.MaximumSize = new System.Drawing.Size(200, 15);
			this.LineWeight.MinimumSize = new System.Drawing.Size(18, 15);
			this.LineWeight.Name = "LineWeight";
			this.LineWeight.Size = new System.Drawing.Size(114, 15);
			this.LineWeight.TabIndex = 14;
			this.LineWeight.Changed += new System.EventHandler(this.Preview);
			//
			//panelFill
			//
			this.panelFill.Controls.Add(this.chkFill);
			this.panelFill.Controls.Add(this.cmdArcFillRadius);
			this.panelFill.Controls.Add(this.cmdArcFillCord);
			this.panelFill.Controls.Add(this.FillColor);
			this.panelFill.Controls.Add(this.label5);
			this.panelFill.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.panelFill.Location = new System.Drawing.Point(12, 84);
			this.panelFill.Name = "panelFill";
			this.panelFill.Size = new System.Drawing.Size(355, 43);
			this.panelFill.TabIndex = 26;
			this.panelFill.TabStop = false;
			//
			//chkFill
			//
			this.chkFill.AutoSize = true;
			this.chkFill.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.chkFill.Location = new System.Drawing.Point(8, 0);
			this.chkFill.Name = "chkFill";
			this.chkFill.Size = new System.Drawing.Size(120, 18);
			this.chkFill.TabIndex = 13;
			this.chkFill.Text = "$1169 Fill Style";
			this.chkFill.UseVisualStyleBackColor = true;
			//
			//cmdArcFillRadius
			//
			this.cmdArcFillRadius.BackColor = System.Drawing.Color.Transparent;
			this.cmdArcFillRadius.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.Transparent;
			this.cmdArcFillRadius.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.Class3;
			this.cmdArcFillRadius.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.GenericButton;
			this.cmdArcFillRadius.Checked = false;
			this.cmdArcFillRadius.CustomDraw = null;
			this.cmdArcFillRadius.DialogResult = System.Windows.Forms.DialogResult.None;
			this.cmdArcFillRadius.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Separate;
			this.cmdArcFillRadius.DropDownControl = null;
			this.cmdArcFillRadius.DropDownMenu = null;
			this.cmdArcFillRadius.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.cmdArcFillRadius.Image = global::GalmeRix.Properties.Resources.ArcFillRadius;
			this.cmdArcFillRadius.Location = new System.Drawing.Point(197, 15);
			this.cmdArcFillRadius.MaximumSize = new System.Drawing.Size(200, 22);
			this.cmdArcFillRadius.MinimumSize = new System.Drawing.Size(24, 22);
			this.cmdArcFillRadius.Name = "cmdArcFillRadius";
			this.cmdArcFillRadius.ShowArrow = false;
			this.cmdArcFillRadius.Size = new System.Drawing.Size(24, 22);
			this.cmdArcFillRadius.TabIndex = 12;
			this.cmdArcFillRadius.Text = "ToolButton1";
			this.cmdArcFillRadius.Click += new System.EventHandler(this.cmdArcFillRadius_Click);
			//
			//cmdArcFillCord
			//
			this.cmdArcFillCord.BackColor = System.Drawing.Color.Transparent;
			this.cmdArcFillCord.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.Transparent;
			this.cmdArcFillCord.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.Standard;
			this.cmdArcFillCord.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.GenericButton;
			this.cmdArcFillCord.Checked = false;
			this.cmdArcFillCord.CustomDraw = null;
			this.cmdArcFillCord.DialogResult = System.Windows.Forms.DialogResult.None;
			this.cmdArcFillCord.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Separate;
			this.cmdArcFillCord.DropDownControl = null;
			this.cmdArcFillCord.DropDownMenu = null;
			this.cmdArcFillCord.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.cmdArcFillCord.Image = global::GalmeRix.Properties.Resources.ArcFillCord;
			this.cmdArcFillCord.Location = new System.Drawing.Point(173, 15);
			this.cmdArcFillCord.MaximumSize = new System.Drawing.Size(200, 22);
			this.cmdArcFillCord.MinimumSize = new System.Drawing.Size(24, 22);
			this.cmdArcFillCord.Name = "cmdArcFillCord";
			this.cmdArcFillCord.ShowArrow = false;
			this.cmdArcFillCord.Size = new System.Drawing.Size(24, 22);
			this.cmdArcFillCord.TabIndex = 11;
			this.cmdArcFillCord.Text = "ToolButton1";
			this.cmdArcFillCord.Click += new System.EventHandler(this.cmdArcFillCord_Click);
			//
			//FillColor
			//
			this.FillColor.Color = Color.White;
			this.FillColor.Location = new System.Drawing.Point(56, 19);
			this.FillColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.FillColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.FillColor.Name = "FillColor";
			this.FillColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Line;
			this.FillColor.ShowAlpha = true;
			this.FillColor.ShowNone = false;
			this.FillColor.Size = new System.Drawing.Size(111, 15);
			this.FillColor.TabIndex = 9;
			this.FillColor.Changed += new System.EventHandler(this.Preview);
			//
			//panelText
			//
			this.panelText.Controls.Add(this.TextScale);
			this.panelText.Controls.Add(this.label12);
			this.panelText.Controls.Add(this.label6);
			this.panelText.Controls.Add(this.TextColor);
			this.panelText.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.panelText.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelText.Location = new System.Drawing.Point(12, 133);
			this.panelText.Name = "panelText";
			this.panelText.Size = new System.Drawing.Size(355, 42);
			this.panelText.TabIndex = 27;
			this.panelText.TabStop = false;
			this.panelText.Text = "$1170 Text Style";
			//
			//TextScale
			//
			this.TextScale.BackColor = System.Drawing.Color.Transparent;
			this.TextScale.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.Transparent;
			this.TextScale.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.ClassXp;
			this.TextScale.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.GenericButton;
			this.TextScale.Checked = false;
			this.TextScale.CustomDraw = null;
			this.TextScale.DialogResult = System.Windows.Forms.DialogResult.None;
			this.TextScale.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Separate;
			this.TextScale.DropDownControl = null;
			this.TextScale.DropDownMenu = this.menuTextScale;
			this.TextScale.Font = new System.Drawing.Font("Tahoma", 8.25f);
			this.TextScale.Image = null;
			this.TextScale.Location = new System.Drawing.Point(231, 15);
			this.TextScale.MaximumSize = new System.Drawing.Size(200, 22);
			this.TextScale.MinimumSize = new System.Drawing.Size(24, 22);
			this.TextScale.Name = "TextScale";
			this.TextScale.ShowArrow = true;
			this.TextScale.Size = new System.Drawing.Size(45, 22);
			this.TextScale.TabIndex = 20;
			this.TextScale.Text = "5";
			//
			//menuTextScale
			//
			this.menuTextScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem14,
				this.toolStripMenuItem13,
				this.toolStripMenuItem2,
				this.toolStripMenuItem3,
				this.toolStripMenuItem4,
				this.toolStripMenuItem5,
				this.toolStripMenuItem6,
				this.toolStripMenuItem7,
				this.toolStripMenuItem8,
				this.toolStripMenuItem9,
				this.toolStripMenuItem10,
				this.toolStripMenuItem11,
				this.toolStripMenuItem12
			});
			this.menuTextScale.Name = "menuTextScale";
			this.menuTextScale.Size = new System.Drawing.Size(87, 290);
			//
			//toolStripMenuItem14
			//
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem14.Text = "6";
			this.toolStripMenuItem14.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem13
			//
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem13.Text = "4";
			this.toolStripMenuItem13.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem2
			//
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem2.Text = "8";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem3
			//
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem3.Text = "10";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem4
			//
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem4.Text = "12";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem5
			//
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem5.Text = "14";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem6
			//
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem6.Text = "16";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem7
			//
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem7.Text = "18";
			this.toolStripMenuItem7.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem8
			//
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem8.Text = "20";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem9
			//
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem9.Text = "24";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem10
			//
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem10.Text = "28";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem11
			//
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem11.Text = "32";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.SetTextScale);
			//
			//toolStripMenuItem12
			//
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(86, 22);
			this.toolStripMenuItem12.Text = "48";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.SetTextScale);
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label6.Location = new System.Drawing.Point(6, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "$1162 Color";
			//
			//TextColor
			//
			this.TextColor.Color = System.Drawing.Color.White;
			this.TextColor.Location = new System.Drawing.Point(56, 19);
			this.TextColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.TextColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.TextColor.Name = "TextColor";
			this.TextColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Line;
			this.TextColor.ShowAlpha = true;
			this.TextColor.ShowNone = false;
			this.TextColor.Size = new System.Drawing.Size(111, 15);
			this.TextColor.TabIndex = 9;
			this.TextColor.Changed += new System.EventHandler(this.Preview);
			//
			//panelSymbol
			//
			this.panelSymbol.Controls.Add(this.SymbolColor);
			this.panelSymbol.Controls.Add(this.label7);
			this.panelSymbol.Controls.Add(this.cboSymbol);
			this.panelSymbol.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.panelSymbol.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelSymbol.Location = new System.Drawing.Point(12, 283);
			this.panelSymbol.Name = "panelSymbol";
			this.panelSymbol.Size = new System.Drawing.Size(355, 137);
			this.panelSymbol.TabIndex = 28;
			this.panelSymbol.TabStop = false;
			this.panelSymbol.Text = "$1249 Symbol Style";
			//
			//SymbolColor
			//
			this.SymbolColor.Color = System.Drawing.Color.White;
			this.SymbolColor.Location = new System.Drawing.Point(56, 21);
			this.SymbolColor.MaximumSize = new System.Drawing.Size(200, 15);
			this.SymbolColor.MinimumSize = new System.Drawing.Size(18, 15);
			this.SymbolColor.Name = "SymbolColor";
			this.SymbolColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.Line;
			this.SymbolColor.ShowAlpha = true;
			this.SymbolColor.ShowNone = false;
			this.SymbolColor.Size = new System.Drawing.Size(111, 15);
			this.SymbolColor.TabIndex = 9;
			//
			//label7
			//
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label7.Location = new System.Drawing.Point(6, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 13);
			this.label7.TabIndex = 10;
			this.label7.Text = "$1162 Color";
			//
			//cboSymbol
			//
			this.cboSymbol.FontNames = new string[] {
				"Wingdings",
				"Wingdings 2",
				"Wingdings 3"
			};
			this.cboSymbol.Location = new System.Drawing.Point(56, 42);
			this.cboSymbol.Name = "cboSymbol";
			this.cboSymbol.SelectedChar = '\0';
			this.cboSymbol.SelectedFont = "";
			this.cboSymbol.Size = new System.Drawing.Size(193, 89);
			this.cboSymbol.TabIndex = 23;
			//
			//cmdApply
			//
			this.cmdApply.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdApply.Location = new System.Drawing.Point(93, 594);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.Size = new System.Drawing.Size(75, 23);
			this.cmdApply.TabIndex = 30;
			this.cmdApply.Text = "$1250 Apply";
			this.cmdApply.UseVisualStyleBackColor = true;
			this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
			//
			//panelPicture
			//
			this.panelPicture.Controls.Add(this.PictureAlpha);
			this.panelPicture.Controls.Add(this.label9);
			this.panelPicture.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.panelPicture.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.panelPicture.Location = new System.Drawing.Point(12, 181);
			this.panelPicture.Name = "panelPicture";
			this.panelPicture.Size = new System.Drawing.Size(355, 42);
			this.panelPicture.TabIndex = 31;
			this.panelPicture.TabStop = false;
			this.panelPicture.Text = "Picture Style";
			this.panelPicture.Visible = false;
			//
			//PictureAlpha
			//
			this.PictureAlpha.BackColor = System.Drawing.Color.Transparent;
			this.PictureAlpha.GradientImage = ((System.Drawing.Bitmap)resources.GetObject("PictureAlpha.GradientImage"));
			this.PictureAlpha.Location = new System.Drawing.Point(77, 19);
			this.PictureAlpha.Max = 255.0f;
			this.PictureAlpha.MaximumSize = new System.Drawing.Size(500, 15);
			this.PictureAlpha.Min = 1.0f;
			this.PictureAlpha.MinimumSize = new System.Drawing.Size(25, 15);
			this.PictureAlpha.Name = "PictureAlpha";
			this.PictureAlpha.Size = new System.Drawing.Size(268, 15);
			this.PictureAlpha.TabIndex = 11;
			this.PictureAlpha.Value = 1.0f;
			this.PictureAlpha.Change += new System.EventHandler(this.Preview);
			//
			//label9
			//
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.label9.Location = new System.Drawing.Point(6, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(73, 13);
			this.label9.TabIndex = 10;
			this.label9.Text = "Transparancy";
			//
			//PreviewBox
			//
			this.PreviewBox.ActiveTool = esgTools.Arrow;
			this.PreviewBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.PreviewBox.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.PreviewBox.BackColor = Color.White;
			this.PreviewBox.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.PreviewBox.DrawBorder = true;
			this.PreviewBox.EditRedlineMenu = true;
			this.PreviewBox.Font = new Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.PreviewBox.Location = new System.Drawing.Point(12, 473);
			this.PreviewBox.Name = "PreviewBox";
			this.PreviewBox.ShowCrossHair = false;
			this.PreviewBox.ShowGrid = false;
			this.PreviewBox.ShowGridAxis = false;
			this.PreviewBox.ShowRulers = false;
			this.PreviewBox.ShowToolbar = false;
			this.PreviewBox.Size = new System.Drawing.Size(355, 105);
			this.PreviewBox.TabIndex = 1;
			//
			//frmProperties
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(387, 629);
			this.Controls.Add(this.panelPicture);
			this.Controls.Add(this.cmdApply);
			this.Controls.Add(this.panelSymbol);
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelLine);
			this.Controls.Add(this.PreviewBox);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmProperties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "$1172 Redline Properties";
			this.Load += new System.EventHandler(this.frmProperties_Load);
			this.panelLine.ResumeLayout(false);
			this.panelLine.PerformLayout();
			this.panelFill.ResumeLayout(false);
			this.panelFill.PerformLayout();
			this.panelText.ResumeLayout(false);
			this.panelText.PerformLayout();
			this.menuTextScale.ResumeLayout(false);
			this.panelSymbol.ResumeLayout(false);
			this.panelSymbol.PerformLayout();
			this.panelPicture.ResumeLayout(false);
			this.panelPicture.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label label5;
		private SYTAREX.Style.StyleColor FillColor;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private SYTAREX.Style.StyleColor TextColor;
		private System.Windows.Forms.Label label12;

		public frmProperties()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public event EventHandler Apply;

		private SYTAREX.Style.StyleSymbolCombo cboSymbol;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private SYTAREX.Style.StyleLineStyle LineStyle;
		private SYTAREX.Style.StyleLineEnd LineCapStart;

		private SYTAREX.Style.StyleLineWeight LineWeight;
		private SYTAREX.Style.StyleLineEnd LineCapEnd;
		private System.Windows.Forms.GroupBox panelLine;
		private System.Windows.Forms.Label label1;
		private SYTAREX.Style.StyleColor LineColor;
		private System.Windows.Forms.GroupBox panelFill;
		private System.Windows.Forms.GroupBox panelText;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox panelSymbol;
		private SYTAREX.Style.StyleColor SymbolColor;
		private System.Windows.Forms.Label label7;
		private SYTAREX.Plastic.ToolButton TextScale;
		private System.Windows.Forms.ContextMenuStrip menuTextScale;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.Button cmdApply;
		private System.Windows.Forms.GroupBox panelPicture;
		private SYTAREX.Style.StyleLevelSlider PictureAlpha;
		private System.Windows.Forms.Label label9;

		private void Preview(object sender, EventArgs e)
		{
			PreviewBox.Redlines.Clear();
			esgLine line = new esgLine(0,10,50,10);
			line.LineStyle = BuildPen();
			esgRectangle rect = new esgRectangle(15,15,35,5);
			rect.LineStyle = line.LineStyle;
			rect.FillStyle = BuildBrush();
			PreviewBox.Redlines.Add(line);
			PreviewBox.Redlines.Add(rect);
			if (panelText.Visible) {
				esgText text = new esgText(TextColor.Color, 25, 10, "Text", TextAlignmentEnum.CC);
				text.Scale = float.Parse(TextScale.Text) / TEXT_SCALE_FACTOR;
				PreviewBox.Redlines.Add(text);
			}
			if ((objBitmap != null)) {
				objBitmap.Start.X = 10;
				objBitmap.Start.Y = 18;
				objBitmap.End.X = 40;
				objBitmap.End.Y = 2;
				objBitmap.Selected = false;
				objBitmap.Alpha = (int)PictureAlpha.Value;
				PreviewBox.Redlines.Add(objBitmap);
			}

			PreviewBox.Fit();
		}
		public System.Drawing.Pen BuildPen()
		{
			Pen pen = new Pen(LineColor.Color, LineWeight.LineWeight);
			pen.DashStyle = LineStyle.LineStyle;
			pen.StartCap = LineCapStart.LineCapStyle;
			pen.EndCap = LineCapEnd.LineCapStyle;
			return pen;
		}

		public System.Drawing.Brush BuildBrush()
		{
			Brush brush = new SolidBrush(FillColor.Color);
			return brush;
		}

		public void LoadGraphic(esgGraphic Graphic)
		{
			_objGraphic = Graphic;

			panelFill.Visible = false;
			panelText.Visible = false;
			panelLine.Visible = true;
			panelSymbol.Visible = false;
			this.panelPicture.Top = this.panelLine.Top;
			Control LastPanel = panelLine;
			if (Graphic is esgRectangle
			    || Graphic is esgPolygon
			    || Graphic is esgDimension
			    || Graphic is esgAngle
			    || Graphic is esgArc3pt) {
				panelFill.Visible = true;
				LastPanel = panelFill;
			}

			if (Graphic is esgTextBox) {
				panelText.Visible = true;
				esgTextBox textBox = (esgTextBox)Graphic;
				TextColor.Color = textBox.TextColor;

				TextScale.Text = ((textBox.TextScale * TEXT_SCALE_FACTOR)).ToString("0");
				LastPanel = panelText;
			}
			if (Graphic.LineStyle != null) {
				LineColor.Color = Graphic.LineStyle.Color;
				LineStyle.LineStyle = Graphic.LineStyle.DashStyle;
				LineWeight.LineWeight = Graphic.LineStyle.Width;
				LineCapStart.LineCapStyle = Graphic.LineStyle.StartCap;
				LineCapEnd.LineCapStyle = Graphic.LineStyle.EndCap;
			}

			if (Graphic is esgDimension) {
				panelText.Visible = true;
				esgDimension dimension = (esgDimension)Graphic;
				TextColor.Color = dimension.TextColor;

				TextScale.Text = ((dimension.TextScale * TEXT_SCALE_FACTOR)).ToString("0");
				LastPanel = panelText;
			}
			if (Graphic is esgAngle) {
				panelText.Visible = true;
				esgAngle angle = (esgAngle)Graphic;
				TextColor.Color = angle.TextColor;

				TextScale.Text = ((angle.TextScale * TEXT_SCALE_FACTOR)).ToString("0");
				LastPanel = panelText;
			}
			if (Graphic.FillStyle != null) {
				SolidBrush brush = (SolidBrush)Graphic.FillStyle;
				FillColor.Color = brush.Color;
			}
			chkFill.Checked = (Graphic.FillStyle != null);

			if (Graphic is esgSymbol) {
				esgSymbol symbol = (esgSymbol)Graphic;
				panelSymbol.Visible = true;
				panelLine.Visible = false;

				panelSymbol.Top = this.panelLine.Top;
				cboSymbol.SelectedFont = symbol.FontName;
				cboSymbol.SelectedChar = symbol.Symbol;
				SymbolColor.Color = symbol.Color;
				LastPanel = panelSymbol;
			}

			if (Graphic is esgBitmap) {
				objBitmap = (esgBitmap)Graphic.Clone();
				panelSymbol.Visible = false;
				panelLine.Visible = false;
				panelFill.Visible = false;
				panelPicture.Visible = true;
				PictureAlpha.Value = objBitmap.Alpha;
				LastPanel = panelPicture;
			}

			UpdateToggles();
			SetHeight(LastPanel);
		}

		private void SetHeight(Control BottomControl)
		{
			this.Height = this.Height - ClientSize.Height + BottomControl.Bottom + PreviewBox.Height + cmdOK.Height + 20;
		}

		public void UpdateGraphic(esgGraphic Graphic)
		{
			Graphic.AreaPath = null;
			Graphic.LineStyle = BuildPen();
			if (chkFill.Checked) {
				Graphic.FillStyle = BuildBrush();
			} else {
				Graphic.FillStyle = null;
			}

			if (Graphic is esgTextBox) {
				panelText.Visible = true;
				esgTextBox textBox = (esgTextBox)Graphic;
				textBox.TextColor = TextColor.Color;

				textBox.TextScale = float.Parse(TextScale.Text) / TEXT_SCALE_FACTOR;
			}

			if (Graphic is esgDimension) {
				panelText.Visible = true;
				esgDimension dimension = (esgDimension)Graphic;
				dimension.TextColor = TextColor.Color;
				dimension.TextScale = float.Parse(TextScale.Text) / TEXT_SCALE_FACTOR;
			}

			if (Graphic is esgAngle) {
				esgAngle angle = (esgAngle)Graphic;
				angle.TextColor = TextColor.Color;
				angle.TextScale = float.Parse(TextScale.Text) / TEXT_SCALE_FACTOR;
			}

			if (Graphic is esgSymbol) {
				esgSymbol symbol = (esgSymbol)Graphic;
				symbol.FontName = cboSymbol.SelectedFont;
				symbol.Symbol = cboSymbol.SelectedChar;
				symbol.LineStyle.Color = SymbolColor.Color;
			}


			if (Graphic is esgBitmap) {
				esgBitmap bitmap = (esgBitmap)Graphic;
				bitmap.Alpha = (int)(PictureAlpha.Value);
			}

			if (Graphic is esgArc3pt) {
				((esgArc3pt)Graphic).FillMode = ((esgArc3pt)_objGraphic).FillMode;
			}
		}

		private void frmProperties_Load(object sender, System.EventArgs e)
		{
			SYTAREX.zennoNia localize = new SYTAREX.zennoNia();
			localize.LocalizeControls(this);

			Preview(null, null);
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Hide();
		}

		private void SetTextScale(object sender, System.EventArgs e)
		{
			TextScale.Text = ((System.Windows.Forms.ToolStripMenuItem)sender).Text;
			Preview(null, null);
		}

		private void cmdApply_Click(object sender, System.EventArgs e)
		{
			if ((Apply != null))
				Apply(this, e);
		}

		private void cmdArcFillCord_Click(object sender, System.EventArgs e)
		{
			esgArc3pt arc = (esgArc3pt)(_objGraphic);
			arc.FillMode = esgArc3pt.ArcFillMode.Cord;
			UpdateToggles();
		}

		private void UpdateToggles()
		{
			if (_objGraphic is esgArc3pt) {
				cmdArcFillCord.Visible = true;
				cmdArcFillRadius.Visible = true;
				esgArc3pt arc = (esgArc3pt)(_objGraphic);
				cmdArcFillCord.Checked = (arc.FillMode == esgArc3pt.ArcFillMode.Cord);
				cmdArcFillRadius.Checked = (arc.FillMode == esgArc3pt.ArcFillMode.Radius);
			} else {
				cmdArcFillCord.Visible = false;
				cmdArcFillRadius.Visible = false;
			}
		}

		private void cmdArcFillRadius_Click(object sender, System.EventArgs e)
		{
			esgArc3pt arc = (esgArc3pt)_objGraphic;
			arc.FillMode = esgArc3pt.ArcFillMode.Radius;
			UpdateToggles();
		}

		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripMenuItem toolStripMenuItem14;
		private SYTAREX.Plastic.ToolButton cmdArcFillCord;
		private SYTAREX.Plastic.ToolButton cmdArcFillRadius;
		private System.Windows.Forms.CheckBox chkFill;
	}
}
