namespace GalmeRix {
    public partial class RenderBox : System.Windows.Forms.UserControl,IFormatReadout {

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderBox));
            this.menuCommands = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmdZoomFit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdEditPaste2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRedlines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cloneSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdRedlineMoveToFront = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineMoveToBack = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineFlipVertically = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineFlipHorizontally = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineUnGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdRedlineToLines = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedlineSplitSegment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRedlinePolylineRemovePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineClosePolyline = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdToggleDefect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdRedlineProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlineChangePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdPictureExport = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdDrawingTools = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRedlinesUnion = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTextBoxEdit = new System.Windows.Forms.TextBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.menuTextScale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.superTooltips = new SYTAREX.Popups.SuperTooltip(this.components);
            this.toolbar = new SYTAREX.Plastic.Dock();
            this.panelEdit = new SYTAREX.Plastic.ToolGroup();
            this.editRedlineGroup = new SYTAREX.Plastic.ToolButton();
            this.editRedlinePaste = new SYTAREX.Plastic.ToolButton();
            this.editRedlineCut = new SYTAREX.Plastic.ToolButton();
            this.editRedlineCopy = new SYTAREX.Plastic.ToolButton();
            this.editRedlineUnGroup = new SYTAREX.Plastic.ToolButton();
            this.editRedlineToBack = new SYTAREX.Plastic.ToolButton();
            this.editRedlineDelete = new SYTAREX.Plastic.ToolButton();
            this.editRedlineToFront = new SYTAREX.Plastic.ToolButton();
            this.editRedlineFlipH = new SYTAREX.Plastic.ToolButton();
            this.editRedlineClone = new SYTAREX.Plastic.ToolButton();
            this.editRedlineFlipV = new SYTAREX.Plastic.ToolButton();
            this.panelAids = new SYTAREX.Plastic.ToolGroup();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.txtLocationY = new System.Windows.Forms.TextBox();
            this.txtLocationX = new System.Windows.Forms.TextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.alignSelected = new SYTAREX.Style.StyleAlignment();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.cmdLockAngle = new SYTAREX.Plastic.ToolButton();
            this.cmdLockDistance = new SYTAREX.Plastic.ToolButton();
            this.txtLockAngle = new System.Windows.Forms.TextBox();
            this.cmdClickReletivePoint = new SYTAREX.Plastic.ToolButton();
            this.txtLockDistance = new System.Windows.Forms.TextBox();
            this.lockSize = new SYTAREX.Plastic.LockBar();
            this.panelStyle = new SYTAREX.Plastic.ToolGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textSize = new SYTAREX.Style.StyleFontScale();
            this.lineCapEnd = new SYTAREX.Style.StyleLineEnd();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textColor = new SYTAREX.Style.StyleColor();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lineCapStart = new SYTAREX.Style.StyleLineEnd();
            this.lineColor = new SYTAREX.Style.StyleColor();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lineWeight = new SYTAREX.Style.StyleLineWeight();
            this.lineStyle = new SYTAREX.Style.StyleLineStyle();
            this.fillColor = new SYTAREX.Style.StyleColor();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panelTools = new SYTAREX.Plastic.ToolGroup();
            this.cmdRedlineAlignmentMarkerVisible = new SYTAREX.Plastic.ToolButton();
            this.cmdToolArrow = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineCrosshairVisible = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineRulerVisible = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineGridVisible = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineSnapNearest = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineBitmapLock = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineVisible = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineSnapMidpoint = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineDrawingTools = new SYTAREX.Plastic.ToolButton();
            this.cmdSnapOrtho = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineSnapGrid = new SYTAREX.Plastic.ToolButton();
            this.cmdRedlineSnapPoint = new SYTAREX.Plastic.ToolButton();
            this.panelAnnotation = new SYTAREX.Plastic.ToolGroup();
            this.drawPolyline = new SYTAREX.Plastic.ToolButton();
            this.drawBitmap = new SYTAREX.Plastic.ToolButton();
            this.drawArc = new SYTAREX.Plastic.ToolButton();
            this.drawDimLinear = new SYTAREX.Plastic.ToolButton();
            this.menuDimension = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDimLinear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDimArc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDimAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDimPoly = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDimCallOut = new System.Windows.Forms.ToolStripMenuItem();
            this.drawPolygon = new SYTAREX.Plastic.ToolButton();
            this.drawSymbol = new SYTAREX.Plastic.ToolButton();
            this.drawText = new SYTAREX.Plastic.ToolButton();
            this.drawLine = new SYTAREX.Plastic.ToolButton();
            this.drawRectangle = new SYTAREX.Plastic.ToolButton();
            this.drawEllipse = new SYTAREX.Plastic.ToolButton();
            this.panelPiece = new SYTAREX.Plastic.ToolGroup();
            this.drawPieceLine = new SYTAREX.Plastic.ToolButton();
            this.drawPiecePolyline = new SYTAREX.Plastic.ToolButton();
            this.drawPiecePolygon = new SYTAREX.Plastic.ToolButton();
            this.drawPieceEllipse = new SYTAREX.Plastic.ToolButton();
            this.drawPieceArc = new SYTAREX.Plastic.ToolButton();
            this.drawPieceRectangle = new SYTAREX.Plastic.ToolButton();
            this.panelSmallStyle = new SYTAREX.Plastic.ToolGroup();
            this.cmdStyle = new SYTAREX.Plastic.ToolButton();
            this.surface = new GalmeRix.RenderSurface();
            this.PrintDocument = new System.Drawing.Printing.PrintDocument();
            this.menuCommands.SuspendLayout();
            this.menuRedlines.SuspendLayout();
            this.menuTextScale.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.panelAids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelTools.SuspendLayout();
            this.panelAnnotation.SuspendLayout();
            this.menuDimension.SuspendLayout();
            this.panelPiece.SuspendLayout();
            this.panelSmallStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuCommands
            // 
            this.menuCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdZoomFit,
            this.toolStripMenuItem1,
            this.cmdEditPaste2,
            this.toolStripSeparator3,
            this.toolStripMenuItem5});
            this.menuCommands.Name = "menuCommands";
            this.menuCommands.Size = new System.Drawing.Size(160, 82);
            this.menuCommands.Text = "Zoom Fit";
            this.superTooltips.SetToolTipImage(this.menuCommands, null);
            this.menuCommands.Opening += new System.ComponentModel.CancelEventHandler(this.menuCommands_Opening);
            // 
            // cmdZoomFit
            // 
            this.cmdZoomFit.Image = global::GalmeRix.Properties.Resources.tbbZoomFit;
            this.cmdZoomFit.Name = "cmdZoomFit";
            this.cmdZoomFit.Size = new System.Drawing.Size(159, 22);
            this.cmdZoomFit.Text = "Zoom Fit";
            this.superTooltips.SetToolTipImage(this.cmdZoomFit, null);
            this.cmdZoomFit.Click += new System.EventHandler(this.cmdZoomFit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(156, 6);
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem1, null);
            // 
            // cmdEditPaste2
            // 
            this.cmdEditPaste2.Image = global::GalmeRix.Properties.Resources.EditPaste;
            this.cmdEditPaste2.Name = "cmdEditPaste2";
            this.cmdEditPaste2.Size = new System.Drawing.Size(159, 22);
            this.cmdEditPaste2.Text = "Paste";
            this.superTooltips.SetToolTipImage(this.cmdEditPaste2, null);
            this.cmdEditPaste2.Click += new System.EventHandler(this.cmdEditPaste_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(156, 6);
            this.superTooltips.SetToolTipImage(this.toolStripSeparator3, null);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::GalmeRix.Properties.Resources.DrawTools;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(159, 22);
            this.toolStripMenuItem5.Text = "Drawing Tools...";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem5, null);
            this.toolStripMenuItem5.Click += new System.EventHandler(this.cmdDrawingTools_Click);
            // 
            // menuRedlines
            // 
            this.menuRedlines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripSeparator1,
            this.cloneSelectedToolStripMenuItem,
            this.cmdRedlineDeleteSelected,
            this.cmdEditPaste,
            this.cmdEditCopy,
            this.cmdEditCut,
            this.toolStripSeparator2,
            this.cmdRedlineMoveToFront,
            this.cmdRedlineMoveToBack,
            this.cmdRedlineFlipVertically,
            this.cmdRedlineFlipHorizontally,
            this.cmdRedlineGroup,
            this.cmdRedlineUnGroup,
            this.toolStripMenuItem2,
            this.cmdRedlineToLines,
            this.mnuRedlineSplitSegment,
            this.mnuRedlinePolylineRemovePoint,
            this.cmdRedlineClosePolyline,
            this.cmdToggleDefect,
            this.toolStripMenuItem3,
            this.cmdRedlineProperties,
            this.cmdRedlineChangePicture,
            this.cmdPictureExport,
            this.cmdDrawingTools,
            this.cmdRedlinesUnion});
            this.menuRedlines.Name = "menuRedlines";
            this.menuRedlines.Size = new System.Drawing.Size(208, 512);
            this.superTooltips.SetToolTipImage(this.menuRedlines, null);
            this.menuRedlines.Opening += new System.ComponentModel.CancelEventHandler(this.menuRedlines_Opening);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = global::GalmeRix.Properties.Resources.tbbZoomFit;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem4.Text = "Zoom Fit";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem4, null);
            this.toolStripMenuItem4.Click += new System.EventHandler(this.cmdZoomFit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            this.superTooltips.SetToolTipImage(this.toolStripSeparator1, null);
            // 
            // cloneSelectedToolStripMenuItem
            // 
            this.cloneSelectedToolStripMenuItem.Image = global::GalmeRix.Properties.Resources.RedlineClone;
            this.cloneSelectedToolStripMenuItem.Name = "cloneSelectedToolStripMenuItem";
            this.cloneSelectedToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.cloneSelectedToolStripMenuItem.Text = "Clone Selected";
            this.superTooltips.SetToolTipImage(this.cloneSelectedToolStripMenuItem, null);
            this.cloneSelectedToolStripMenuItem.Click += new System.EventHandler(this.cloneSelectedToolStripMenuItem_Click);
            // 
            // cmdRedlineDeleteSelected
            // 
            this.cmdRedlineDeleteSelected.Image = global::GalmeRix.Properties.Resources.tbbDeleteGraphic;
            this.cmdRedlineDeleteSelected.Name = "cmdRedlineDeleteSelected";
            this.cmdRedlineDeleteSelected.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineDeleteSelected.Text = "Delete Selected";
            this.superTooltips.SetToolTipImage(this.cmdRedlineDeleteSelected, null);
            this.cmdRedlineDeleteSelected.Click += new System.EventHandler(this.cmdRedlineDeleteSelected_Click);
            // 
            // cmdEditPaste
            // 
            this.cmdEditPaste.Image = global::GalmeRix.Properties.Resources.EditPaste;
            this.cmdEditPaste.Name = "cmdEditPaste";
            this.cmdEditPaste.Size = new System.Drawing.Size(207, 22);
            this.cmdEditPaste.Text = "Paste";
            this.superTooltips.SetToolTipImage(this.cmdEditPaste, null);
            this.cmdEditPaste.Click += new System.EventHandler(this.cmdEditPaste_Click);
            // 
            // cmdEditCopy
            // 
            this.cmdEditCopy.Image = global::GalmeRix.Properties.Resources.EditCopy;
            this.cmdEditCopy.Name = "cmdEditCopy";
            this.cmdEditCopy.Size = new System.Drawing.Size(207, 22);
            this.cmdEditCopy.Text = "Copy";
            this.superTooltips.SetToolTipImage(this.cmdEditCopy, null);
            this.cmdEditCopy.Click += new System.EventHandler(this.cmdEditCopy_Click);
            // 
            // cmdEditCut
            // 
            this.cmdEditCut.Image = global::GalmeRix.Properties.Resources.EditCut;
            this.cmdEditCut.Name = "cmdEditCut";
            this.cmdEditCut.Size = new System.Drawing.Size(207, 22);
            this.cmdEditCut.Text = "Cut";
            this.superTooltips.SetToolTipImage(this.cmdEditCut, null);
            this.cmdEditCut.Click += new System.EventHandler(this.cmdEditCut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            this.superTooltips.SetToolTipImage(this.toolStripSeparator2, null);
            // 
            // cmdRedlineMoveToFront
            // 
            this.cmdRedlineMoveToFront.Image = global::GalmeRix.Properties.Resources.ToFront;
            this.cmdRedlineMoveToFront.Name = "cmdRedlineMoveToFront";
            this.cmdRedlineMoveToFront.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineMoveToFront.Text = "Move to Front";
            this.superTooltips.SetToolTipImage(this.cmdRedlineMoveToFront, null);
            this.cmdRedlineMoveToFront.Click += new System.EventHandler(this.cmdRedlineMoveToFront_Click);
            // 
            // cmdRedlineMoveToBack
            // 
            this.cmdRedlineMoveToBack.Image = global::GalmeRix.Properties.Resources.ToBack;
            this.cmdRedlineMoveToBack.Name = "cmdRedlineMoveToBack";
            this.cmdRedlineMoveToBack.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineMoveToBack.Text = "Move to Back";
            this.superTooltips.SetToolTipImage(this.cmdRedlineMoveToBack, null);
            this.cmdRedlineMoveToBack.Click += new System.EventHandler(this.cmdRedlineMoveToBack_Click);
            // 
            // cmdRedlineFlipVertically
            // 
            this.cmdRedlineFlipVertically.Image = global::GalmeRix.Properties.Resources.RedlineFlipH;
            this.cmdRedlineFlipVertically.Name = "cmdRedlineFlipVertically";
            this.cmdRedlineFlipVertically.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineFlipVertically.Text = "Flip Vertically";
            this.superTooltips.SetToolTipImage(this.cmdRedlineFlipVertically, null);
            this.cmdRedlineFlipVertically.Click += new System.EventHandler(this.cmdRedlineFlipVertically_Click);
            // 
            // cmdRedlineFlipHorizontally
            // 
            this.cmdRedlineFlipHorizontally.Image = global::GalmeRix.Properties.Resources.RedlineFlipV;
            this.cmdRedlineFlipHorizontally.Name = "cmdRedlineFlipHorizontally";
            this.cmdRedlineFlipHorizontally.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineFlipHorizontally.Text = "Flip Horizontally";
            this.superTooltips.SetToolTipImage(this.cmdRedlineFlipHorizontally, null);
            this.cmdRedlineFlipHorizontally.Click += new System.EventHandler(this.cmdRedlineFlipHorizontally_Click);
            // 
            // cmdRedlineGroup
            // 
            this.cmdRedlineGroup.Image = global::GalmeRix.Properties.Resources.Group;
            this.cmdRedlineGroup.Name = "cmdRedlineGroup";
            this.cmdRedlineGroup.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineGroup.Text = "Group";
            this.superTooltips.SetToolTipImage(this.cmdRedlineGroup, null);
            this.cmdRedlineGroup.Click += new System.EventHandler(this.cmdRedlineGroup_Click);
            // 
            // cmdRedlineUnGroup
            // 
            this.cmdRedlineUnGroup.Image = global::GalmeRix.Properties.Resources.Group_un;
            this.cmdRedlineUnGroup.Name = "cmdRedlineUnGroup";
            this.cmdRedlineUnGroup.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineUnGroup.Text = "Un-group";
            this.superTooltips.SetToolTipImage(this.cmdRedlineUnGroup, null);
            this.cmdRedlineUnGroup.Click += new System.EventHandler(this.cmdRedlineUnGroup_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(204, 6);
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem2, null);
            // 
            // cmdRedlineToLines
            // 
            this.cmdRedlineToLines.Image = global::GalmeRix.Properties.Resources.ConvertToLines;
            this.cmdRedlineToLines.Name = "cmdRedlineToLines";
            this.cmdRedlineToLines.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineToLines.Text = "Convert Selected to Lines";
            this.superTooltips.SetToolTipImage(this.cmdRedlineToLines, null);
            this.cmdRedlineToLines.Click += new System.EventHandler(this.cmdRedlineToLines_Click);
            // 
            // mnuRedlineSplitSegment
            // 
            this.mnuRedlineSplitSegment.Image = global::GalmeRix.Properties.Resources.PointAdd;
            this.mnuRedlineSplitSegment.Name = "mnuRedlineSplitSegment";
            this.mnuRedlineSplitSegment.Size = new System.Drawing.Size(207, 22);
            this.mnuRedlineSplitSegment.Text = "Split Segment";
            this.superTooltips.SetToolTipImage(this.mnuRedlineSplitSegment, null);
            this.mnuRedlineSplitSegment.Click += new System.EventHandler(this.mnuRedlineSplitSegment_Click);
            // 
            // mnuRedlinePolylineRemovePoint
            // 
            this.mnuRedlinePolylineRemovePoint.Image = global::GalmeRix.Properties.Resources.PointRemove;
            this.mnuRedlinePolylineRemovePoint.Name = "mnuRedlinePolylineRemovePoint";
            this.mnuRedlinePolylineRemovePoint.Size = new System.Drawing.Size(207, 22);
            this.mnuRedlinePolylineRemovePoint.Text = "Remove Point";
            this.superTooltips.SetToolTipImage(this.mnuRedlinePolylineRemovePoint, null);
            this.mnuRedlinePolylineRemovePoint.Click += new System.EventHandler(this.mnuRedlinePolylineRemovePoint_Click);
            // 
            // cmdRedlineClosePolyline
            // 
            this.cmdRedlineClosePolyline.Image = global::GalmeRix.Properties.Resources.ClosePolyline;
            this.cmdRedlineClosePolyline.Name = "cmdRedlineClosePolyline";
            this.cmdRedlineClosePolyline.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineClosePolyline.Text = "Close Polyline";
            this.superTooltips.SetToolTipImage(this.cmdRedlineClosePolyline, null);
            this.cmdRedlineClosePolyline.Click += new System.EventHandler(this.cmdRedlineClosePolyline_Click);
            // 
            // cmdToggleDefect
            // 
            this.cmdToggleDefect.Name = "cmdToggleDefect";
            this.cmdToggleDefect.Size = new System.Drawing.Size(207, 22);
            this.cmdToggleDefect.Text = "Reflective";
            this.superTooltips.SetToolTipImage(this.cmdToggleDefect, null);
            this.cmdToggleDefect.ToolTipText = "Makes the selected geometries reflective to the beams";
            this.cmdToggleDefect.Click += new System.EventHandler(this.cmdToggleDefect_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(204, 6);
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem3, null);
            // 
            // cmdRedlineProperties
            // 
            this.cmdRedlineProperties.Image = global::GalmeRix.Properties.Resources.tbbRedlineProperties;
            this.cmdRedlineProperties.Name = "cmdRedlineProperties";
            this.cmdRedlineProperties.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineProperties.Text = "Properties...";
            this.superTooltips.SetToolTipImage(this.cmdRedlineProperties, null);
            this.cmdRedlineProperties.Click += new System.EventHandler(this.cmdRedlineProperties_Click);
            // 
            // cmdRedlineChangePicture
            // 
            this.cmdRedlineChangePicture.Image = global::GalmeRix.Properties.Resources.RedlineDrawBitmap;
            this.cmdRedlineChangePicture.Name = "cmdRedlineChangePicture";
            this.cmdRedlineChangePicture.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlineChangePicture.Text = "Change Picture...";
            this.superTooltips.SetToolTipImage(this.cmdRedlineChangePicture, null);
            this.cmdRedlineChangePicture.Click += new System.EventHandler(this.cmdRedlineChangePicture_Click);
            // 
            // cmdPictureExport
            // 
            this.cmdPictureExport.Image = global::GalmeRix.Properties.Resources.PictureExport;
            this.cmdPictureExport.Name = "cmdPictureExport";
            this.cmdPictureExport.Size = new System.Drawing.Size(207, 22);
            this.cmdPictureExport.Text = "Export Picture...";
            this.superTooltips.SetToolTipImage(this.cmdPictureExport, null);
            this.cmdPictureExport.Click += new System.EventHandler(this.cmdPictureExport_Click);
            // 
            // cmdDrawingTools
            // 
            this.cmdDrawingTools.Image = global::GalmeRix.Properties.Resources.DrawTools;
            this.cmdDrawingTools.Name = "cmdDrawingTools";
            this.cmdDrawingTools.Size = new System.Drawing.Size(207, 22);
            this.cmdDrawingTools.Text = "Drawing Tools...";
            this.superTooltips.SetToolTipImage(this.cmdDrawingTools, null);
            this.cmdDrawingTools.Click += new System.EventHandler(this.cmdDrawingTools_Click);
            // 
            // cmdRedlinesUnion
            // 
            this.cmdRedlinesUnion.Name = "cmdRedlinesUnion";
            this.cmdRedlinesUnion.Size = new System.Drawing.Size(207, 22);
            this.cmdRedlinesUnion.Text = "Union";
            this.superTooltips.SetToolTipImage(this.cmdRedlinesUnion, null);
            this.cmdRedlinesUnion.Visible = false;
            this.cmdRedlinesUnion.Click += new System.EventHandler(this.cmdRedlinesUnion_Click);
            // 
            // txtTextBoxEdit
            // 
            this.txtTextBoxEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTextBoxEdit.Location = new System.Drawing.Point(237, 73);
            this.txtTextBoxEdit.Multiline = true;
            this.txtTextBoxEdit.Name = "txtTextBoxEdit";
            this.txtTextBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.txtTextBoxEdit.TabIndex = 2;
            this.superTooltips.SetToolTipImage(this.txtTextBoxEdit, null);
            this.txtTextBoxEdit.Visible = false;
            this.txtTextBoxEdit.Leave += new System.EventHandler(this.txtTextBoxEdit_Leave);
            // 
            // toolTips
            // 
            this.toolTips.AutomaticDelay = 0;
            this.toolTips.AutoPopDelay = 5000;
            this.toolTips.ShowAlways = true;
            this.toolTips.UseAnimation = false;
            this.toolTips.UseFading = false;
            // 
            // menuTextScale
            // 
            this.menuTextScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem14,
            this.toolStripMenuItem13,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18});
            this.menuTextScale.Name = "menuTextScale";
            this.menuTextScale.Size = new System.Drawing.Size(87, 290);
            this.superTooltips.SetToolTipImage(this.menuTextScale, null);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem14.Text = "6";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem14, null);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem13.Text = "4";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem13, null);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem6.Text = "8";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem6, null);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem7.Text = "10";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem7, null);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem8.Text = "12";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem8, null);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem9.Text = "14";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem9, null);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem10.Text = "16";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem10, null);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem11.Text = "18";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem11, null);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem12.Text = "20";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem12, null);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem15.Text = "24";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem15, null);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem16.Text = "28";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem16, null);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem17.Text = "32";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem17, null);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItem18.Text = "48";
            this.superTooltips.SetToolTipImage(this.toolStripMenuItem18, null);
            // 
            // superTooltips
            // 
            this.superTooltips.InitialDelay = 2000;
            this.superTooltips.ShowDelay = 5000;
            // 
            // toolbar
            // 
            this.toolbar.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.toolbar.ColorFrom = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.toolbar.ColorTo = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.toolbar.Controls.Add(this.panelEdit);
            this.toolbar.Controls.Add(this.panelAids);
            this.toolbar.Controls.Add(this.panelStyle);
            this.toolbar.Controls.Add(this.panelTools);
            this.toolbar.Controls.Add(this.panelAnnotation);
            this.toolbar.Controls.Add(this.panelPiece);
            this.toolbar.Controls.Add(this.panelSmallStyle);
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.Location = new System.Drawing.Point(0, 530);
            this.toolbar.Name = "toolbar";
            this.toolbar.Plastic = true;
            this.toolbar.ShowSeperator = false;
            this.toolbar.Size = new System.Drawing.Size(1427, 79);
            this.toolbar.TabIndex = 6;
            this.superTooltips.SetToolTipImage(this.toolbar, null);
            this.toolbar.Visible = false;
            // 
            // panelEdit
            // 
            this.panelEdit.AllowRename = false;
            this.panelEdit.Controls.Add(this.editRedlineGroup);
            this.panelEdit.Controls.Add(this.editRedlinePaste);
            this.panelEdit.Controls.Add(this.editRedlineCut);
            this.panelEdit.Controls.Add(this.editRedlineCopy);
            this.panelEdit.Controls.Add(this.editRedlineUnGroup);
            this.panelEdit.Controls.Add(this.editRedlineToBack);
            this.panelEdit.Controls.Add(this.editRedlineDelete);
            this.panelEdit.Controls.Add(this.editRedlineToFront);
            this.panelEdit.Controls.Add(this.editRedlineFlipH);
            this.panelEdit.Controls.Add(this.editRedlineClone);
            this.panelEdit.Controls.Add(this.editRedlineFlipV);
            this.panelEdit.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelEdit.CustomDraw")));
            this.panelEdit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelEdit.Location = new System.Drawing.Point(208, 3);
            this.panelEdit.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelEdit.MinimumSize = new System.Drawing.Size(29, 25);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelEdit.ShowOptionButton = false;
            this.panelEdit.Size = new System.Drawing.Size(168, 73);
            this.panelEdit.TabIndex = 5;
            this.panelEdit.Text = "Edit";
            this.panelEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelEdit.TextShadow = true;
            this.superTooltips.SetToolTipImage(this.panelEdit, null);
            // 
            // editRedlineGroup
            // 
            this.editRedlineGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineGroup.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineGroup.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineGroup.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.editRedlineGroup.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineGroup.Checked = false;
            this.editRedlineGroup.CustomDraw = null;
            this.editRedlineGroup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineGroup.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineGroup.DropDownControl = null;
            this.editRedlineGroup.DropDownMenu = null;
            this.editRedlineGroup.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineGroup.Image = global::GalmeRix.Properties.Resources.Group;
            this.editRedlineGroup.Location = new System.Drawing.Point(114, 31);
            this.editRedlineGroup.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineGroup.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineGroup.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineGroup.Name = "editRedlineGroup";
            this.editRedlineGroup.ShowArrow = false;
            this.editRedlineGroup.Size = new System.Drawing.Size(24, 22);
            this.editRedlineGroup.TabIndex = 10;
            this.superTooltips.SetToolTip(this.editRedlineGroup, "$1365 Group");
            this.superTooltips.SetToolTipImage(this.editRedlineGroup, null);
            this.editRedlineGroup.Click += new System.EventHandler(this.cmdRedlineGroup_Click);
            // 
            // editRedlinePaste
            // 
            this.editRedlinePaste.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlinePaste.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlinePaste.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlinePaste.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.editRedlinePaste.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlinePaste.Checked = false;
            this.editRedlinePaste.CustomDraw = null;
            this.editRedlinePaste.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlinePaste.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlinePaste.DropDownControl = null;
            this.editRedlinePaste.DropDownMenu = null;
            this.editRedlinePaste.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editRedlinePaste.Image = global::GalmeRix.Properties.Resources.EditPaste;
            this.editRedlinePaste.Location = new System.Drawing.Point(103, 5);
            this.editRedlinePaste.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlinePaste.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlinePaste.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlinePaste.Name = "editRedlinePaste";
            this.editRedlinePaste.ShowArrow = false;
            this.editRedlinePaste.Size = new System.Drawing.Size(25, 22);
            this.editRedlinePaste.TabIndex = 50;
            this.superTooltips.SetToolTip(this.editRedlinePaste, "$1373 Paste");
            this.superTooltips.SetToolTipImage(this.editRedlinePaste, null);
            this.editRedlinePaste.Click += new System.EventHandler(this.cmdEditPaste_Click);
            // 
            // editRedlineCut
            // 
            this.editRedlineCut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineCut.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineCut.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineCut.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.editRedlineCut.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineCut.Checked = false;
            this.editRedlineCut.CustomDraw = null;
            this.editRedlineCut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineCut.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineCut.DropDownControl = null;
            this.editRedlineCut.DropDownMenu = null;
            this.editRedlineCut.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editRedlineCut.Image = global::GalmeRix.Properties.Resources.EditCut;
            this.editRedlineCut.Location = new System.Drawing.Point(53, 5);
            this.editRedlineCut.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineCut.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineCut.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineCut.Name = "editRedlineCut";
            this.editRedlineCut.ShowArrow = false;
            this.editRedlineCut.Size = new System.Drawing.Size(25, 22);
            this.editRedlineCut.TabIndex = 48;
            this.superTooltips.SetToolTip(this.editRedlineCut, "$1371 Cut");
            this.superTooltips.SetToolTipImage(this.editRedlineCut, null);
            this.editRedlineCut.Click += new System.EventHandler(this.cmdEditCut_Click);
            // 
            // editRedlineCopy
            // 
            this.editRedlineCopy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineCopy.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineCopy.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineCopy.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.editRedlineCopy.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineCopy.Checked = false;
            this.editRedlineCopy.CustomDraw = null;
            this.editRedlineCopy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineCopy.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineCopy.DropDownControl = null;
            this.editRedlineCopy.DropDownMenu = null;
            this.editRedlineCopy.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editRedlineCopy.Image = global::GalmeRix.Properties.Resources.EditCopy;
            this.editRedlineCopy.Location = new System.Drawing.Point(78, 5);
            this.editRedlineCopy.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineCopy.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineCopy.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineCopy.Name = "editRedlineCopy";
            this.editRedlineCopy.ShowArrow = false;
            this.editRedlineCopy.Size = new System.Drawing.Size(25, 22);
            this.editRedlineCopy.TabIndex = 49;
            this.superTooltips.SetToolTip(this.editRedlineCopy, "$1372 Copy");
            this.superTooltips.SetToolTipImage(this.editRedlineCopy, null);
            this.editRedlineCopy.Click += new System.EventHandler(this.cmdEditCopy_Click);
            // 
            // editRedlineUnGroup
            // 
            this.editRedlineUnGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineUnGroup.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineUnGroup.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineUnGroup.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.editRedlineUnGroup.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineUnGroup.Checked = false;
            this.editRedlineUnGroup.CustomDraw = null;
            this.editRedlineUnGroup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineUnGroup.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineUnGroup.DropDownControl = null;
            this.editRedlineUnGroup.DropDownMenu = null;
            this.editRedlineUnGroup.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineUnGroup.Image = global::GalmeRix.Properties.Resources.Group_un;
            this.editRedlineUnGroup.Location = new System.Drawing.Point(138, 31);
            this.editRedlineUnGroup.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineUnGroup.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineUnGroup.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineUnGroup.Name = "editRedlineUnGroup";
            this.editRedlineUnGroup.ShowArrow = false;
            this.editRedlineUnGroup.Size = new System.Drawing.Size(24, 22);
            this.editRedlineUnGroup.TabIndex = 11;
            this.superTooltips.SetToolTip(this.editRedlineUnGroup, "$1366 Un-Group");
            this.superTooltips.SetToolTipImage(this.editRedlineUnGroup, null);
            this.editRedlineUnGroup.Click += new System.EventHandler(this.cmdRedlineUnGroup_Click);
            // 
            // editRedlineToBack
            // 
            this.editRedlineToBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineToBack.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineToBack.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineToBack.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.editRedlineToBack.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineToBack.Checked = false;
            this.editRedlineToBack.CustomDraw = null;
            this.editRedlineToBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineToBack.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineToBack.DropDownControl = null;
            this.editRedlineToBack.DropDownMenu = null;
            this.editRedlineToBack.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineToBack.Image = global::GalmeRix.Properties.Resources.ToBack;
            this.editRedlineToBack.Location = new System.Drawing.Point(30, 31);
            this.editRedlineToBack.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineToBack.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineToBack.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineToBack.Name = "editRedlineToBack";
            this.editRedlineToBack.ShowArrow = false;
            this.editRedlineToBack.Size = new System.Drawing.Size(24, 22);
            this.editRedlineToBack.TabIndex = 1;
            this.superTooltips.SetToolTip(this.editRedlineToBack, "$1332 To Back");
            this.superTooltips.SetToolTipImage(this.editRedlineToBack, null);
            this.editRedlineToBack.Click += new System.EventHandler(this.cmdRedlineMoveToBack_Click);
            // 
            // editRedlineDelete
            // 
            this.editRedlineDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineDelete.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineDelete.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineDelete.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.editRedlineDelete.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineDelete.Checked = false;
            this.editRedlineDelete.CustomDraw = null;
            this.editRedlineDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineDelete.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineDelete.DropDownControl = null;
            this.editRedlineDelete.DropDownMenu = null;
            this.editRedlineDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineDelete.Image = global::GalmeRix.Properties.Resources.tbbDeleteGraphic;
            this.editRedlineDelete.Location = new System.Drawing.Point(5, 5);
            this.editRedlineDelete.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineDelete.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineDelete.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineDelete.Name = "editRedlineDelete";
            this.editRedlineDelete.ShowArrow = false;
            this.editRedlineDelete.Size = new System.Drawing.Size(24, 22);
            this.editRedlineDelete.TabIndex = 8;
            this.superTooltips.SetToolTip(this.editRedlineDelete, "$1329 Delete");
            this.superTooltips.SetToolTipImage(this.editRedlineDelete, null);
            this.editRedlineDelete.Click += new System.EventHandler(this.cmdRedlineDeleteSelected_Click);
            // 
            // editRedlineToFront
            // 
            this.editRedlineToFront.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineToFront.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineToFront.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineToFront.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.editRedlineToFront.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineToFront.Checked = false;
            this.editRedlineToFront.CustomDraw = null;
            this.editRedlineToFront.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineToFront.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineToFront.DropDownControl = null;
            this.editRedlineToFront.DropDownMenu = null;
            this.editRedlineToFront.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineToFront.Image = global::GalmeRix.Properties.Resources.ToFront;
            this.editRedlineToFront.Location = new System.Drawing.Point(6, 31);
            this.editRedlineToFront.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineToFront.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineToFront.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineToFront.Name = "editRedlineToFront";
            this.editRedlineToFront.ShowArrow = false;
            this.editRedlineToFront.Size = new System.Drawing.Size(24, 22);
            this.editRedlineToFront.TabIndex = 0;
            this.superTooltips.SetToolTip(this.editRedlineToFront, "$1331 To Front");
            this.superTooltips.SetToolTipImage(this.editRedlineToFront, null);
            this.editRedlineToFront.Click += new System.EventHandler(this.cmdRedlineMoveToFront_Click);
            // 
            // editRedlineFlipH
            // 
            this.editRedlineFlipH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineFlipH.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineFlipH.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineFlipH.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.editRedlineFlipH.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineFlipH.Checked = false;
            this.editRedlineFlipH.CustomDraw = null;
            this.editRedlineFlipH.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineFlipH.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineFlipH.DropDownControl = null;
            this.editRedlineFlipH.DropDownMenu = null;
            this.editRedlineFlipH.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineFlipH.Image = global::GalmeRix.Properties.Resources.RedlineFlipV;
            this.editRedlineFlipH.Location = new System.Drawing.Point(60, 31);
            this.editRedlineFlipH.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineFlipH.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineFlipH.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineFlipH.Name = "editRedlineFlipH";
            this.editRedlineFlipH.ShowArrow = false;
            this.editRedlineFlipH.Size = new System.Drawing.Size(24, 22);
            this.editRedlineFlipH.TabIndex = 2;
            this.superTooltips.SetToolTip(this.editRedlineFlipH, "$1334 Flip Vertical");
            this.superTooltips.SetToolTipImage(this.editRedlineFlipH, null);
            this.editRedlineFlipH.Click += new System.EventHandler(this.cmdRedlineFlipVertically_Click);
            // 
            // editRedlineClone
            // 
            this.editRedlineClone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineClone.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineClone.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineClone.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.editRedlineClone.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineClone.Checked = false;
            this.editRedlineClone.CustomDraw = null;
            this.editRedlineClone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineClone.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineClone.DropDownControl = null;
            this.editRedlineClone.DropDownMenu = null;
            this.editRedlineClone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineClone.Image = global::GalmeRix.Properties.Resources.RedlineClone;
            this.editRedlineClone.Location = new System.Drawing.Point(29, 5);
            this.editRedlineClone.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineClone.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineClone.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineClone.Name = "editRedlineClone";
            this.editRedlineClone.ShowArrow = false;
            this.editRedlineClone.Size = new System.Drawing.Size(24, 22);
            this.editRedlineClone.TabIndex = 9;
            this.superTooltips.SetToolTip(this.editRedlineClone, "$1330 Clone");
            this.superTooltips.SetToolTipImage(this.editRedlineClone, null);
            this.editRedlineClone.Click += new System.EventHandler(this.cloneSelectedToolStripMenuItem_Click);
            // 
            // editRedlineFlipV
            // 
            this.editRedlineFlipV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editRedlineFlipV.BackColor = System.Drawing.Color.Gainsboro;
            this.editRedlineFlipV.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.editRedlineFlipV.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.editRedlineFlipV.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.editRedlineFlipV.Checked = false;
            this.editRedlineFlipV.CustomDraw = null;
            this.editRedlineFlipV.DialogResult = System.Windows.Forms.DialogResult.None;
            this.editRedlineFlipV.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.editRedlineFlipV.DropDownControl = null;
            this.editRedlineFlipV.DropDownMenu = null;
            this.editRedlineFlipV.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.editRedlineFlipV.Image = global::GalmeRix.Properties.Resources.RedlineFlipH;
            this.editRedlineFlipV.Location = new System.Drawing.Point(84, 31);
            this.editRedlineFlipV.Margin = new System.Windows.Forms.Padding(2);
            this.editRedlineFlipV.MaximumSize = new System.Drawing.Size(200, 22);
            this.editRedlineFlipV.MinimumSize = new System.Drawing.Size(24, 22);
            this.editRedlineFlipV.Name = "editRedlineFlipV";
            this.editRedlineFlipV.ShowArrow = false;
            this.editRedlineFlipV.Size = new System.Drawing.Size(24, 22);
            this.editRedlineFlipV.TabIndex = 3;
            this.superTooltips.SetToolTip(this.editRedlineFlipV, "$1333 Flip Horizontal");
            this.superTooltips.SetToolTipImage(this.editRedlineFlipV, null);
            this.editRedlineFlipV.Click += new System.EventHandler(this.cmdRedlineFlipHorizontally_Click);
            // 
            // panelAids
            // 
            this.panelAids.AllowRename = false;
            this.panelAids.BackColor = System.Drawing.Color.Transparent;
            this.panelAids.Controls.Add(this.pictureBox9);
            this.panelAids.Controls.Add(this.pictureBox10);
            this.panelAids.Controls.Add(this.txtLocationY);
            this.panelAids.Controls.Add(this.txtLocationX);
            this.panelAids.Controls.Add(this.pictureBox7);
            this.panelAids.Controls.Add(this.pictureBox8);
            this.panelAids.Controls.Add(this.pictureBox3);
            this.panelAids.Controls.Add(this.txtHeight);
            this.panelAids.Controls.Add(this.alignSelected);
            this.panelAids.Controls.Add(this.txtWidth);
            this.panelAids.Controls.Add(this.cmdLockAngle);
            this.panelAids.Controls.Add(this.cmdLockDistance);
            this.panelAids.Controls.Add(this.txtLockAngle);
            this.panelAids.Controls.Add(this.cmdClickReletivePoint);
            this.panelAids.Controls.Add(this.txtLockDistance);
            this.panelAids.Controls.Add(this.lockSize);
            this.panelAids.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelAids.CustomDraw")));
            this.panelAids.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAids.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelAids.Location = new System.Drawing.Point(957, 3);
            this.panelAids.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelAids.MinimumSize = new System.Drawing.Size(29, 15);
            this.panelAids.Name = "panelAids";
            this.panelAids.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelAids.ShowOptionButton = false;
            this.panelAids.Size = new System.Drawing.Size(333, 73);
            this.panelAids.TabIndex = 4;
            this.panelAids.Text = "Construction Aids";
            this.panelAids.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelAids.TextShadow = true;
            this.superTooltips.SetToolTip(this.panelAids, "$1346 Construction Aids");
            this.superTooltips.SetToolTipImage(this.panelAids, null);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.Image = global::GalmeRix.Properties.Resources.LocationY;
            this.pictureBox9.Location = new System.Drawing.Point(120, 33);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.TabIndex = 28;
            this.pictureBox9.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox9, null);
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Image = global::GalmeRix.Properties.Resources.LocationX;
            this.pictureBox10.Location = new System.Drawing.Point(120, 8);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(16, 16);
            this.pictureBox10.TabIndex = 27;
            this.pictureBox10.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox10, null);
            // 
            // txtLocationY
            // 
            this.txtLocationY.Location = new System.Drawing.Point(139, 31);
            this.txtLocationY.Name = "txtLocationY";
            this.txtLocationY.Size = new System.Drawing.Size(53, 20);
            this.txtLocationY.TabIndex = 26;
            this.txtLocationY.Text = "0";
            this.txtLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtLocationY, null);
            this.txtLocationY.Enter += new System.EventHandler(this.txtLocationY_Enter);
            this.txtLocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocationX_KeyPress);
            // 
            // txtLocationX
            // 
            this.txtLocationX.Location = new System.Drawing.Point(139, 6);
            this.txtLocationX.Name = "txtLocationX";
            this.txtLocationX.Size = new System.Drawing.Size(53, 20);
            this.txtLocationX.TabIndex = 25;
            this.txtLocationX.Text = "0";
            this.txtLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtLocationX, null);
            this.txtLocationX.Enter += new System.EventHandler(this.txtLocationX_Enter);
            this.txtLocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocationX_KeyPress);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::GalmeRix.Properties.Resources.Width;
            this.pictureBox7.Location = new System.Drawing.Point(198, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.TabIndex = 21;
            this.pictureBox7.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox7, null);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = global::GalmeRix.Properties.Resources.Height;
            this.pictureBox8.Location = new System.Drawing.Point(198, 33);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.TabIndex = 22;
            this.pictureBox8.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox8, null);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox3.Location = new System.Drawing.Point(112, 3);
            this.pictureBox3.MaximumSize = new System.Drawing.Size(2, 100);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(2, 53);
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox3, null);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(217, 31);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(53, 20);
            this.txtHeight.TabIndex = 20;
            this.txtHeight.Text = "0";
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtHeight, null);
            this.txtHeight.Enter += new System.EventHandler(this.txtHeight_Enter);
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // alignSelected
            // 
            this.alignSelected.Alignment = SYTAREX.Style.StyleAlignment.StyleAlignments.Center;
            this.alignSelected.CellSize = SYTAREX.Style.StyleAlignment.StyleAlignmentSize.Large;
            this.alignSelected.Location = new System.Drawing.Point(292, 12);
            this.alignSelected.MaximumSize = new System.Drawing.Size(34, 34);
            this.alignSelected.MinimumSize = new System.Drawing.Size(34, 34);
            this.alignSelected.Name = "alignSelected";
            this.alignSelected.Size = new System.Drawing.Size(34, 34);
            this.alignSelected.TabIndex = 23;
            this.superTooltips.SetToolTipImage(this.alignSelected, null);
            this.alignSelected.Changed += new System.EventHandler(this.alignSelected_Changed);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(217, 6);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(53, 20);
            this.txtWidth.TabIndex = 19;
            this.txtWidth.Text = "0";
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtWidth, null);
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtWidth.Enter += new System.EventHandler(this.txtWidth_Enter);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // cmdLockAngle
            // 
            this.cmdLockAngle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdLockAngle.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdLockAngle.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdLockAngle.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdLockAngle.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Check;
            this.cmdLockAngle.Checked = false;
            this.cmdLockAngle.CustomDraw = null;
            this.cmdLockAngle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdLockAngle.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdLockAngle.DropDownControl = null;
            this.cmdLockAngle.DropDownMenu = null;
            this.cmdLockAngle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdLockAngle.Image = global::GalmeRix.Properties.Resources.LockAngle;
            this.cmdLockAngle.Location = new System.Drawing.Point(6, 31);
            this.cmdLockAngle.Margin = new System.Windows.Forms.Padding(2);
            this.cmdLockAngle.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdLockAngle.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdLockAngle.Name = "cmdLockAngle";
            this.cmdLockAngle.ShowArrow = false;
            this.cmdLockAngle.Size = new System.Drawing.Size(24, 22);
            this.cmdLockAngle.TabIndex = 3;
            this.superTooltips.SetToolTip(this.cmdLockAngle, "$1348 Lock Angle");
            this.superTooltips.SetToolTipImage(this.cmdLockAngle, null);
            this.cmdLockAngle.Click += new System.EventHandler(this.cmdLockAngle_Click);
            // 
            // cmdLockDistance
            // 
            this.cmdLockDistance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdLockDistance.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdLockDistance.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdLockDistance.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdLockDistance.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Check;
            this.cmdLockDistance.Checked = false;
            this.cmdLockDistance.CustomDraw = null;
            this.cmdLockDistance.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdLockDistance.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdLockDistance.DropDownControl = null;
            this.cmdLockDistance.DropDownMenu = null;
            this.cmdLockDistance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdLockDistance.Image = global::GalmeRix.Properties.Resources.LockDistance;
            this.cmdLockDistance.Location = new System.Drawing.Point(6, 6);
            this.cmdLockDistance.Margin = new System.Windows.Forms.Padding(2);
            this.cmdLockDistance.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdLockDistance.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdLockDistance.Name = "cmdLockDistance";
            this.cmdLockDistance.ShowArrow = false;
            this.cmdLockDistance.Size = new System.Drawing.Size(24, 22);
            this.cmdLockDistance.TabIndex = 2;
            this.superTooltips.SetToolTip(this.cmdLockDistance, "$1347 Lock Distance");
            this.superTooltips.SetToolTipImage(this.cmdLockDistance, null);
            this.cmdLockDistance.Click += new System.EventHandler(this.cmdLockDistance_Click);
            // 
            // txtLockAngle
            // 
            this.txtLockAngle.Location = new System.Drawing.Point(29, 32);
            this.txtLockAngle.Name = "txtLockAngle";
            this.txtLockAngle.Size = new System.Drawing.Size(48, 20);
            this.txtLockAngle.TabIndex = 5;
            this.txtLockAngle.Text = "0";
            this.txtLockAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtLockAngle, null);
            this.txtLockAngle.TextChanged += new System.EventHandler(this.txtLockAngle_TextChanged);
            this.txtLockAngle.Enter += new System.EventHandler(this.txtLockAngle_Enter);
            // 
            // cmdClickReletivePoint
            // 
            this.cmdClickReletivePoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdClickReletivePoint.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdClickReletivePoint.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdClickReletivePoint.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdClickReletivePoint.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdClickReletivePoint.Checked = false;
            this.cmdClickReletivePoint.CustomDraw = null;
            this.cmdClickReletivePoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdClickReletivePoint.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdClickReletivePoint.DropDownControl = null;
            this.cmdClickReletivePoint.DropDownMenu = null;
            this.cmdClickReletivePoint.Enabled = false;
            this.cmdClickReletivePoint.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmdClickReletivePoint.Image = global::GalmeRix.Properties.Resources.ClickRelativePoint;
            this.cmdClickReletivePoint.Location = new System.Drawing.Point(82, 19);
            this.cmdClickReletivePoint.Margin = new System.Windows.Forms.Padding(2);
            this.cmdClickReletivePoint.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdClickReletivePoint.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdClickReletivePoint.Name = "cmdClickReletivePoint";
            this.cmdClickReletivePoint.ShowArrow = false;
            this.cmdClickReletivePoint.Size = new System.Drawing.Size(24, 22);
            this.cmdClickReletivePoint.TabIndex = 6;
            this.superTooltips.SetToolTip(this.cmdClickReletivePoint, "$1351 Draw Relative");
            this.superTooltips.SetToolTipImage(this.cmdClickReletivePoint, null);
            this.cmdClickReletivePoint.Click += new System.EventHandler(this.cmdClickReletivePoint_Click);
            // 
            // txtLockDistance
            // 
            this.txtLockDistance.Location = new System.Drawing.Point(29, 7);
            this.txtLockDistance.Name = "txtLockDistance";
            this.txtLockDistance.Size = new System.Drawing.Size(48, 20);
            this.txtLockDistance.TabIndex = 4;
            this.txtLockDistance.Text = "0";
            this.txtLockDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.superTooltips.SetToolTipImage(this.txtLockDistance, null);
            this.txtLockDistance.TextChanged += new System.EventHandler(this.txtLockDistance_TextChanged);
            this.txtLockDistance.Enter += new System.EventHandler(this.txtLockDistance_Enter);
            // 
            // lockSize
            // 
            this.lockSize.BackColor = System.Drawing.Color.Transparent;
            this.lockSize.Checked = false;
            this.lockSize.Location = new System.Drawing.Point(253, 5);
            this.lockSize.LockSide = SYTAREX.Plastic.LockBar.LockSides.Left;
            this.lockSize.MaximumSize = new System.Drawing.Size(370, 201);
            this.lockSize.MinimumSize = new System.Drawing.Size(33, 19);
            this.lockSize.Name = "lockSize";
            this.lockSize.OffsetPad = 7;
            this.lockSize.Size = new System.Drawing.Size(33, 48);
            this.lockSize.TabIndex = 24;
            this.superTooltips.SetToolTipImage(this.lockSize, null);
            this.lockSize.Changed += new System.EventHandler(this.lockSize_Changed);
            // 
            // panelStyle
            // 
            this.panelStyle.AllowRename = false;
            this.panelStyle.Controls.Add(this.label1);
            this.panelStyle.Controls.Add(this.pictureBox1);
            this.panelStyle.Controls.Add(this.label3);
            this.panelStyle.Controls.Add(this.textSize);
            this.panelStyle.Controls.Add(this.lineCapEnd);
            this.panelStyle.Controls.Add(this.pictureBox2);
            this.panelStyle.Controls.Add(this.label2);
            this.panelStyle.Controls.Add(this.textColor);
            this.panelStyle.Controls.Add(this.pictureBox4);
            this.panelStyle.Controls.Add(this.lineCapStart);
            this.panelStyle.Controls.Add(this.lineColor);
            this.panelStyle.Controls.Add(this.pictureBox5);
            this.panelStyle.Controls.Add(this.lineWeight);
            this.panelStyle.Controls.Add(this.lineStyle);
            this.panelStyle.Controls.Add(this.fillColor);
            this.panelStyle.Controls.Add(this.pictureBox6);
            this.panelStyle.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelStyle.CustomDraw")));
            this.panelStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelStyle.Location = new System.Drawing.Point(632, 3);
            this.panelStyle.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelStyle.MinimumSize = new System.Drawing.Size(29, 15);
            this.panelStyle.Name = "panelStyle";
            this.panelStyle.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelStyle.ShowOptionButton = true;
            this.panelStyle.Size = new System.Drawing.Size(275, 73);
            this.panelStyle.TabIndex = 3;
            this.panelStyle.Text = "Style";
            this.panelStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelStyle.TextShadow = true;
            this.superTooltips.SetToolTip(this.panelStyle, "$1340 Style");
            this.superTooltips.SetToolTipImage(this.panelStyle, null);
            this.panelStyle.OptionsClicked += new System.EventHandler(this.cmdRedlineProperties_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(21, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "Line";
            this.superTooltips.SetToolTip(this.label1, "$1344 Line Properties");
            this.superTooltips.SetToolTipImage(this.label1, null);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox1.Location = new System.Drawing.Point(215, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2, 53);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox1, null);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(237, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "Text";
            this.superTooltips.SetToolTip(this.label3, "$1354 Text Properties");
            this.superTooltips.SetToolTipImage(this.label3, null);
            // 
            // textSize
            // 
            this.textSize.BackColor = System.Drawing.Color.Transparent;
            this.textSize.FontScale = 6;
            this.textSize.Location = new System.Drawing.Point(221, 37);
            this.textSize.MaximumSize = new System.Drawing.Size(200, 15);
            this.textSize.MinimumSize = new System.Drawing.Size(18, 15);
            this.textSize.Name = "textSize";
            this.textSize.Size = new System.Drawing.Size(46, 15);
            this.textSize.TabIndex = 23;
            this.superTooltips.SetToolTip(this.textSize, "$1353 Text Scale");
            this.superTooltips.SetToolTipImage(this.textSize, null);
            this.textSize.Changed += new System.EventHandler(this.textSize_Changed);
            // 
            // lineCapEnd
            // 
            this.lineCapEnd.BackColor = System.Drawing.Color.Transparent;
            this.lineCapEnd.LineCapStyle = System.Drawing.Drawing2D.LineCap.RoundAnchor;
            this.lineCapEnd.Location = new System.Drawing.Point(55, 38);
            this.lineCapEnd.MaximumSize = new System.Drawing.Size(200, 15);
            this.lineCapEnd.MinimumSize = new System.Drawing.Size(18, 15);
            this.lineCapEnd.Name = "lineCapEnd";
            this.lineCapEnd.PreviewStyle = SYTAREX.Style.StyleLineEnd.LineCapModes.End;
            this.lineCapEnd.Size = new System.Drawing.Size(46, 15);
            this.lineCapEnd.TabIndex = 15;
            this.superTooltips.SetToolTip(this.lineCapEnd, "$1327 End Cap");
            this.superTooltips.SetToolTipImage(this.lineCapEnd, null);
            this.lineCapEnd.Changed += new System.EventHandler(this.lineCapEnd_Changed);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::GalmeRix.Properties.Resources.StyleText;
            this.pictureBox2.Location = new System.Drawing.Point(221, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 16);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            this.superTooltips.SetToolTip(this.pictureBox2, "$1354 Text Properties");
            this.superTooltips.SetToolTipImage(this.pictureBox2, null);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(181, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 14);
            this.label2.TabIndex = 18;
            this.label2.Text = "Fill";
            this.superTooltips.SetToolTip(this.label2, "$1345 Fill Properties");
            this.superTooltips.SetToolTipImage(this.label2, null);
            // 
            // textColor
            // 
            this.textColor.Color = System.Drawing.Color.Red;
            this.textColor.Location = new System.Drawing.Point(221, 21);
            this.textColor.MaximumSize = new System.Drawing.Size(200, 15);
            this.textColor.MinimumSize = new System.Drawing.Size(18, 15);
            this.textColor.Name = "textColor";
            this.textColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.ShowValue;
            this.textColor.ShowAlpha = true;
            this.textColor.ShowNone = false;
            this.textColor.Size = new System.Drawing.Size(46, 15);
            this.textColor.TabIndex = 20;
            this.superTooltips.SetToolTip(this.textColor, "$1352 Text Color");
            this.superTooltips.SetToolTipImage(this.textColor, null);
            this.textColor.Changed += new System.EventHandler(this.textColor_Changed);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.LightGray;
            this.pictureBox4.Location = new System.Drawing.Point(157, 2);
            this.pictureBox4.MaximumSize = new System.Drawing.Size(2, 100);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(2, 53);
            this.pictureBox4.TabIndex = 16;
            this.pictureBox4.TabStop = false;
            this.superTooltips.SetToolTipImage(this.pictureBox4, null);
            // 
            // lineCapStart
            // 
            this.lineCapStart.BackColor = System.Drawing.Color.Transparent;
            this.lineCapStart.LineCapStyle = System.Drawing.Drawing2D.LineCap.RoundAnchor;
            this.lineCapStart.Location = new System.Drawing.Point(5, 38);
            this.lineCapStart.MaximumSize = new System.Drawing.Size(200, 15);
            this.lineCapStart.MinimumSize = new System.Drawing.Size(18, 15);
            this.lineCapStart.Name = "lineCapStart";
            this.lineCapStart.PreviewStyle = SYTAREX.Style.StyleLineEnd.LineCapModes.Start;
            this.lineCapStart.Size = new System.Drawing.Size(46, 15);
            this.lineCapStart.TabIndex = 12;
            this.superTooltips.SetToolTip(this.lineCapStart, "$1326 Start Cap");
            this.superTooltips.SetToolTipImage(this.lineCapStart, null);
            this.lineCapStart.Changed += new System.EventHandler(this.lineCapStart_Changed);
            // 
            // lineColor
            // 
            this.lineColor.Color = System.Drawing.Color.Red;
            this.lineColor.Location = new System.Drawing.Point(105, 22);
            this.lineColor.MaximumSize = new System.Drawing.Size(200, 15);
            this.lineColor.MinimumSize = new System.Drawing.Size(18, 15);
            this.lineColor.Name = "lineColor";
            this.lineColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.ShowValue;
            this.lineColor.ShowAlpha = true;
            this.lineColor.ShowNone = true;
            this.lineColor.Size = new System.Drawing.Size(46, 15);
            this.lineColor.TabIndex = 9;
            this.superTooltips.SetToolTip(this.lineColor, "$1323 Line Color");
            this.superTooltips.SetToolTipImage(this.lineColor, null);
            this.lineColor.Changed += new System.EventHandler(this.lineColor_Changed);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = global::GalmeRix.Properties.Resources.StyleLine;
            this.pictureBox5.Location = new System.Drawing.Point(5, 4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(126, 16);
            this.pictureBox5.TabIndex = 8;
            this.pictureBox5.TabStop = false;
            this.superTooltips.SetToolTip(this.pictureBox5, "$1344 Line Properties");
            this.superTooltips.SetToolTipImage(this.pictureBox5, null);
            // 
            // lineWeight
            // 
            this.lineWeight.LineWeight = 1F;
            this.lineWeight.Location = new System.Drawing.Point(5, 22);
            this.lineWeight.MaximumSize = new System.Drawing.Size(200, 15);
            this.lineWeight.MinimumSize = new System.Drawing.Size(18, 15);
            this.lineWeight.Name = "lineWeight";
            this.lineWeight.Size = new System.Drawing.Size(46, 15);
            this.lineWeight.TabIndex = 10;
            this.superTooltips.SetToolTip(this.lineWeight, "$1324 Line Weight");
            this.superTooltips.SetToolTipImage(this.lineWeight, null);
            this.lineWeight.Changed += new System.EventHandler(this.lineWeight_Changed);
            // 
            // lineStyle
            // 
            this.lineStyle.BackColor = System.Drawing.Color.Transparent;
            this.lineStyle.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineStyle.Location = new System.Drawing.Point(55, 22);
            this.lineStyle.MaximumSize = new System.Drawing.Size(200, 15);
            this.lineStyle.MinimumSize = new System.Drawing.Size(18, 15);
            this.lineStyle.Name = "lineStyle";
            this.lineStyle.Size = new System.Drawing.Size(46, 15);
            this.lineStyle.TabIndex = 11;
            this.superTooltips.SetToolTip(this.lineStyle, "$1325 Line Style");
            this.superTooltips.SetToolTipImage(this.lineStyle, null);
            this.lineStyle.Changed += new System.EventHandler(this.lineStyle_Changed);
            // 
            // fillColor
            // 
            this.fillColor.Color = System.Drawing.Color.Red;
            this.fillColor.Location = new System.Drawing.Point(163, 22);
            this.fillColor.MaximumSize = new System.Drawing.Size(200, 15);
            this.fillColor.MinimumSize = new System.Drawing.Size(18, 15);
            this.fillColor.Name = "fillColor";
            this.fillColor.PreviewStyle = SYTAREX.Style.StyleColor.ColorPreviewStyles.ShowValue;
            this.fillColor.ShowAlpha = true;
            this.fillColor.ShowNone = true;
            this.fillColor.Size = new System.Drawing.Size(46, 15);
            this.fillColor.TabIndex = 14;
            this.superTooltips.SetToolTip(this.fillColor, "$1328 Fill Color");
            this.superTooltips.SetToolTipImage(this.fillColor, null);
            this.fillColor.Changed += new System.EventHandler(this.fillColor_Changed);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::GalmeRix.Properties.Resources.StyleFill;
            this.pictureBox6.Location = new System.Drawing.Point(163, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(40, 16);
            this.pictureBox6.TabIndex = 13;
            this.pictureBox6.TabStop = false;
            this.superTooltips.SetToolTip(this.pictureBox6, "$1345 Fill Properties");
            this.superTooltips.SetToolTipImage(this.pictureBox6, null);
            // 
            // panelTools
            // 
            this.panelTools.AllowRename = false;
            this.panelTools.Controls.Add(this.cmdRedlineAlignmentMarkerVisible);
            this.panelTools.Controls.Add(this.cmdToolArrow);
            this.panelTools.Controls.Add(this.cmdRedlineCrosshairVisible);
            this.panelTools.Controls.Add(this.cmdRedlineRulerVisible);
            this.panelTools.Controls.Add(this.cmdRedlineGridVisible);
            this.panelTools.Controls.Add(this.cmdRedlineSnapNearest);
            this.panelTools.Controls.Add(this.cmdRedlineBitmapLock);
            this.panelTools.Controls.Add(this.cmdRedlineVisible);
            this.panelTools.Controls.Add(this.cmdRedlineSnapMidpoint);
            this.panelTools.Controls.Add(this.cmdRedlineDrawingTools);
            this.panelTools.Controls.Add(this.cmdSnapOrtho);
            this.panelTools.Controls.Add(this.cmdRedlineSnapGrid);
            this.panelTools.Controls.Add(this.cmdRedlineSnapPoint);
            this.panelTools.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelTools.CustomDraw")));
            this.panelTools.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelTools.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelTools.Location = new System.Drawing.Point(3, 3);
            this.panelTools.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelTools.MinimumSize = new System.Drawing.Size(29, 15);
            this.panelTools.Name = "panelTools";
            this.panelTools.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelTools.ShowOptionButton = false;
            this.panelTools.Size = new System.Drawing.Size(199, 73);
            this.panelTools.TabIndex = 2;
            this.panelTools.Text = "Tools";
            this.panelTools.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelTools.TextShadow = true;
            this.superTooltips.SetToolTip(this.panelTools, "$1343 Edit Tools");
            this.superTooltips.SetToolTipImage(this.panelTools, null);
            // 
            // cmdRedlineAlignmentMarkerVisible
            // 
            this.cmdRedlineAlignmentMarkerVisible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineAlignmentMarkerVisible.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineAlignmentMarkerVisible.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineAlignmentMarkerVisible.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.cmdRedlineAlignmentMarkerVisible.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineAlignmentMarkerVisible.Checked = false;
            this.cmdRedlineAlignmentMarkerVisible.CustomDraw = null;
            this.cmdRedlineAlignmentMarkerVisible.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineAlignmentMarkerVisible.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineAlignmentMarkerVisible.DropDownControl = null;
            this.cmdRedlineAlignmentMarkerVisible.DropDownMenu = null;
            this.cmdRedlineAlignmentMarkerVisible.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineAlignmentMarkerVisible.Image = global::GalmeRix.Properties.Resources.ShowAlignmentMarker;
            this.cmdRedlineAlignmentMarkerVisible.Location = new System.Drawing.Point(111, 5);
            this.cmdRedlineAlignmentMarkerVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineAlignmentMarkerVisible.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineAlignmentMarkerVisible.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineAlignmentMarkerVisible.Name = "cmdRedlineAlignmentMarkerVisible";
            this.cmdRedlineAlignmentMarkerVisible.ShowArrow = false;
            this.cmdRedlineAlignmentMarkerVisible.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineAlignmentMarkerVisible.TabIndex = 50;
            this.superTooltips.SetToolTip(this.cmdRedlineAlignmentMarkerVisible, "$1368 Show Aligmnent Marker");
            this.superTooltips.SetToolTipImage(this.cmdRedlineAlignmentMarkerVisible, global::GalmeRix.Properties.Resources.TipAlignmentMarker);
            this.cmdRedlineAlignmentMarkerVisible.Click += new System.EventHandler(this.cmdRedlineAlignmentMarkerVisible_Click);
            // 
            // cmdToolArrow
            // 
            this.cmdToolArrow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdToolArrow.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdToolArrow.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdToolArrow.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdToolArrow.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdToolArrow.Checked = false;
            this.cmdToolArrow.CustomDraw = null;
            this.cmdToolArrow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdToolArrow.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdToolArrow.DropDownControl = null;
            this.cmdToolArrow.DropDownMenu = null;
            this.cmdToolArrow.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdToolArrow.Image = ((System.Drawing.Bitmap)(resources.GetObject("cmdToolArrow.Image")));
            this.cmdToolArrow.Location = new System.Drawing.Point(5, 5);
            this.cmdToolArrow.Margin = new System.Windows.Forms.Padding(2);
            this.cmdToolArrow.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdToolArrow.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdToolArrow.Name = "cmdToolArrow";
            this.cmdToolArrow.ShowArrow = false;
            this.cmdToolArrow.Size = new System.Drawing.Size(25, 22);
            this.cmdToolArrow.TabIndex = 40;
            this.superTooltips.SetToolTip(this.cmdToolArrow, "$1318 Arrow Tool");
            this.superTooltips.SetToolTipImage(this.cmdToolArrow, null);
            this.cmdToolArrow.Click += new System.EventHandler(this.cmdToolArrow_Click);
            // 
            // cmdRedlineCrosshairVisible
            // 
            this.cmdRedlineCrosshairVisible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineCrosshairVisible.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineCrosshairVisible.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineCrosshairVisible.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.cmdRedlineCrosshairVisible.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineCrosshairVisible.Checked = false;
            this.cmdRedlineCrosshairVisible.CustomDraw = null;
            this.cmdRedlineCrosshairVisible.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineCrosshairVisible.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineCrosshairVisible.DropDownControl = null;
            this.cmdRedlineCrosshairVisible.DropDownMenu = null;
            this.cmdRedlineCrosshairVisible.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineCrosshairVisible.Image = global::GalmeRix.Properties.Resources.ShowCrosshair;
            this.cmdRedlineCrosshairVisible.Location = new System.Drawing.Point(86, 5);
            this.cmdRedlineCrosshairVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineCrosshairVisible.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineCrosshairVisible.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineCrosshairVisible.Name = "cmdRedlineCrosshairVisible";
            this.cmdRedlineCrosshairVisible.ShowArrow = false;
            this.cmdRedlineCrosshairVisible.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineCrosshairVisible.TabIndex = 48;
            this.superTooltips.SetToolTip(this.cmdRedlineCrosshairVisible, "$1361 Display Crosshairs");
            this.superTooltips.SetToolTipImage(this.cmdRedlineCrosshairVisible, null);
            this.cmdRedlineCrosshairVisible.Click += new System.EventHandler(this.cmdRedlineCrosshairVisible_Click);
            // 
            // cmdRedlineRulerVisible
            // 
            this.cmdRedlineRulerVisible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineRulerVisible.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineRulerVisible.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineRulerVisible.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.cmdRedlineRulerVisible.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineRulerVisible.Checked = false;
            this.cmdRedlineRulerVisible.CustomDraw = null;
            this.cmdRedlineRulerVisible.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineRulerVisible.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineRulerVisible.DropDownControl = null;
            this.cmdRedlineRulerVisible.DropDownMenu = null;
            this.cmdRedlineRulerVisible.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineRulerVisible.Image = global::GalmeRix.Properties.Resources.ShowRuler;
            this.cmdRedlineRulerVisible.Location = new System.Drawing.Point(61, 5);
            this.cmdRedlineRulerVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineRulerVisible.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineRulerVisible.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineRulerVisible.Name = "cmdRedlineRulerVisible";
            this.cmdRedlineRulerVisible.ShowArrow = false;
            this.cmdRedlineRulerVisible.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineRulerVisible.TabIndex = 49;
            this.superTooltips.SetToolTip(this.cmdRedlineRulerVisible, "$1362 Display Rulers");
            this.superTooltips.SetToolTipImage(this.cmdRedlineRulerVisible, null);
            this.cmdRedlineRulerVisible.Click += new System.EventHandler(this.cmdRedlineRulerVisible_Click);
            // 
            // cmdRedlineGridVisible
            // 
            this.cmdRedlineGridVisible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineGridVisible.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineGridVisible.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineGridVisible.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.cmdRedlineGridVisible.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineGridVisible.Checked = false;
            this.cmdRedlineGridVisible.CustomDraw = null;
            this.cmdRedlineGridVisible.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineGridVisible.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineGridVisible.DropDownControl = null;
            this.cmdRedlineGridVisible.DropDownMenu = null;
            this.cmdRedlineGridVisible.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineGridVisible.Image = global::GalmeRix.Properties.Resources.RedlineGrid;
            this.cmdRedlineGridVisible.Location = new System.Drawing.Point(36, 5);
            this.cmdRedlineGridVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineGridVisible.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineGridVisible.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineGridVisible.Name = "cmdRedlineGridVisible";
            this.cmdRedlineGridVisible.ShowArrow = false;
            this.cmdRedlineGridVisible.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineGridVisible.TabIndex = 42;
            this.superTooltips.SetToolTip(this.cmdRedlineGridVisible, "$1337 Show Grid");
            this.superTooltips.SetToolTipImage(this.cmdRedlineGridVisible, null);
            this.cmdRedlineGridVisible.Click += new System.EventHandler(this.cmdRedlineGridVisible_Click);
            // 
            // cmdRedlineSnapNearest
            // 
            this.cmdRedlineSnapNearest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineSnapNearest.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineSnapNearest.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineSnapNearest.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.cmdRedlineSnapNearest.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineSnapNearest.Checked = false;
            this.cmdRedlineSnapNearest.CustomDraw = null;
            this.cmdRedlineSnapNearest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineSnapNearest.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineSnapNearest.DropDownControl = null;
            this.cmdRedlineSnapNearest.DropDownMenu = null;
            this.cmdRedlineSnapNearest.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineSnapNearest.Image = global::GalmeRix.Properties.Resources.SnapLine;
            this.cmdRedlineSnapNearest.Location = new System.Drawing.Point(136, 31);
            this.cmdRedlineSnapNearest.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineSnapNearest.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineSnapNearest.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineSnapNearest.Name = "cmdRedlineSnapNearest";
            this.cmdRedlineSnapNearest.ShowArrow = false;
            this.cmdRedlineSnapNearest.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineSnapNearest.TabIndex = 52;
            this.superTooltips.SetToolTip(this.cmdRedlineSnapNearest, "$1370 Snap Nearest");
            this.superTooltips.SetToolTipImage(this.cmdRedlineSnapNearest, null);
            this.cmdRedlineSnapNearest.Click += new System.EventHandler(this.cmdRedlineSnapNearest_Click);
            // 
            // cmdRedlineBitmapLock
            // 
            this.cmdRedlineBitmapLock.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineBitmapLock.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineBitmapLock.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineBitmapLock.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.cmdRedlineBitmapLock.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineBitmapLock.Checked = false;
            this.cmdRedlineBitmapLock.CustomDraw = null;
            this.cmdRedlineBitmapLock.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineBitmapLock.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineBitmapLock.DropDownControl = null;
            this.cmdRedlineBitmapLock.DropDownMenu = null;
            this.cmdRedlineBitmapLock.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineBitmapLock.Image = global::GalmeRix.Properties.Resources.RedlineBitmapLock;
            this.cmdRedlineBitmapLock.Location = new System.Drawing.Point(143, 5);
            this.cmdRedlineBitmapLock.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineBitmapLock.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineBitmapLock.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineBitmapLock.Name = "cmdRedlineBitmapLock";
            this.cmdRedlineBitmapLock.ShowArrow = false;
            this.cmdRedlineBitmapLock.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineBitmapLock.TabIndex = 45;
            this.superTooltips.SetToolTip(this.cmdRedlineBitmapLock, "$1317 Lock Bitmap");
            this.superTooltips.SetToolTipImage(this.cmdRedlineBitmapLock, null);
            this.cmdRedlineBitmapLock.Click += new System.EventHandler(this.cmdRedlineBitmapLock_Click);
            // 
            // cmdRedlineVisible
            // 
            this.cmdRedlineVisible.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineVisible.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineVisible.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineVisible.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.cmdRedlineVisible.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineVisible.Checked = false;
            this.cmdRedlineVisible.CustomDraw = null;
            this.cmdRedlineVisible.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineVisible.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineVisible.DropDownControl = null;
            this.cmdRedlineVisible.DropDownMenu = null;
            this.cmdRedlineVisible.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineVisible.Image = global::GalmeRix.Properties.Resources.tbbShowRedline;
            this.cmdRedlineVisible.Location = new System.Drawing.Point(168, 5);
            this.cmdRedlineVisible.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineVisible.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineVisible.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineVisible.Name = "cmdRedlineVisible";
            this.cmdRedlineVisible.ShowArrow = false;
            this.cmdRedlineVisible.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineVisible.TabIndex = 41;
            this.superTooltips.SetToolTip(this.cmdRedlineVisible, "$1336 Show Annotations");
            this.superTooltips.SetToolTipImage(this.cmdRedlineVisible, null);
            this.cmdRedlineVisible.Click += new System.EventHandler(this.cmdRedlineVisible_Click);
            // 
            // cmdRedlineSnapMidpoint
            // 
            this.cmdRedlineSnapMidpoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineSnapMidpoint.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineSnapMidpoint.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineSnapMidpoint.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.cmdRedlineSnapMidpoint.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineSnapMidpoint.Checked = false;
            this.cmdRedlineSnapMidpoint.CustomDraw = null;
            this.cmdRedlineSnapMidpoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineSnapMidpoint.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineSnapMidpoint.DropDownControl = null;
            this.cmdRedlineSnapMidpoint.DropDownMenu = null;
            this.cmdRedlineSnapMidpoint.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineSnapMidpoint.Image = global::GalmeRix.Properties.Resources.SnapMidPoint;
            this.cmdRedlineSnapMidpoint.Location = new System.Drawing.Point(111, 31);
            this.cmdRedlineSnapMidpoint.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineSnapMidpoint.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineSnapMidpoint.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineSnapMidpoint.Name = "cmdRedlineSnapMidpoint";
            this.cmdRedlineSnapMidpoint.ShowArrow = false;
            this.cmdRedlineSnapMidpoint.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineSnapMidpoint.TabIndex = 51;
            this.superTooltips.SetToolTip(this.cmdRedlineSnapMidpoint, "$1369 Snap Midpoint");
            this.superTooltips.SetToolTipImage(this.cmdRedlineSnapMidpoint, null);
            this.cmdRedlineSnapMidpoint.Click += new System.EventHandler(this.cmdRedlineSnapMidpoint_Click);
            // 
            // cmdRedlineDrawingTools
            // 
            this.cmdRedlineDrawingTools.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineDrawingTools.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineDrawingTools.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineDrawingTools.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdRedlineDrawingTools.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineDrawingTools.Checked = false;
            this.cmdRedlineDrawingTools.CustomDraw = null;
            this.cmdRedlineDrawingTools.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineDrawingTools.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineDrawingTools.DropDownControl = null;
            this.cmdRedlineDrawingTools.DropDownMenu = null;
            this.cmdRedlineDrawingTools.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineDrawingTools.Image = global::GalmeRix.Properties.Resources.DrawTools;
            this.cmdRedlineDrawingTools.Location = new System.Drawing.Point(5, 31);
            this.cmdRedlineDrawingTools.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineDrawingTools.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineDrawingTools.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineDrawingTools.Name = "cmdRedlineDrawingTools";
            this.cmdRedlineDrawingTools.ShowArrow = false;
            this.cmdRedlineDrawingTools.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineDrawingTools.TabIndex = 46;
            this.superTooltips.SetToolTip(this.cmdRedlineDrawingTools, "$1335 Drawing Tools");
            this.superTooltips.SetToolTipImage(this.cmdRedlineDrawingTools, null);
            this.cmdRedlineDrawingTools.Click += new System.EventHandler(this.cmdDrawingTools_Click);
            // 
            // cmdSnapOrtho
            // 
            this.cmdSnapOrtho.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdSnapOrtho.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdSnapOrtho.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdSnapOrtho.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.cmdSnapOrtho.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdSnapOrtho.Checked = false;
            this.cmdSnapOrtho.CustomDraw = null;
            this.cmdSnapOrtho.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdSnapOrtho.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdSnapOrtho.DropDownControl = null;
            this.cmdSnapOrtho.DropDownMenu = null;
            this.cmdSnapOrtho.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSnapOrtho.Image = global::GalmeRix.Properties.Resources.SnapOrtho;
            this.cmdSnapOrtho.Location = new System.Drawing.Point(61, 31);
            this.cmdSnapOrtho.Margin = new System.Windows.Forms.Padding(2);
            this.cmdSnapOrtho.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdSnapOrtho.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdSnapOrtho.Name = "cmdSnapOrtho";
            this.cmdSnapOrtho.ShowArrow = false;
            this.cmdSnapOrtho.Size = new System.Drawing.Size(25, 22);
            this.cmdSnapOrtho.TabIndex = 47;
            this.superTooltips.SetToolTip(this.cmdSnapOrtho, "$1363 Ortho Snap");
            this.superTooltips.SetToolTipImage(this.cmdSnapOrtho, null);
            this.cmdSnapOrtho.Click += new System.EventHandler(this.cmdSnapOrtho_Click);
            // 
            // cmdRedlineSnapGrid
            // 
            this.cmdRedlineSnapGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineSnapGrid.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineSnapGrid.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineSnapGrid.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.cmdRedlineSnapGrid.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineSnapGrid.Checked = false;
            this.cmdRedlineSnapGrid.CustomDraw = null;
            this.cmdRedlineSnapGrid.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineSnapGrid.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineSnapGrid.DropDownControl = null;
            this.cmdRedlineSnapGrid.DropDownMenu = null;
            this.cmdRedlineSnapGrid.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineSnapGrid.Image = global::GalmeRix.Properties.Resources.SnapGrid;
            this.cmdRedlineSnapGrid.Location = new System.Drawing.Point(36, 31);
            this.cmdRedlineSnapGrid.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineSnapGrid.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineSnapGrid.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineSnapGrid.Name = "cmdRedlineSnapGrid";
            this.cmdRedlineSnapGrid.ShowArrow = false;
            this.cmdRedlineSnapGrid.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineSnapGrid.TabIndex = 43;
            this.superTooltips.SetToolTip(this.cmdRedlineSnapGrid, "$1338 Snap to Grid");
            this.superTooltips.SetToolTipImage(this.cmdRedlineSnapGrid, null);
            this.cmdRedlineSnapGrid.Click += new System.EventHandler(this.cmdRedlineSnapGrid_Click);
            // 
            // cmdRedlineSnapPoint
            // 
            this.cmdRedlineSnapPoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRedlineSnapPoint.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdRedlineSnapPoint.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdRedlineSnapPoint.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.cmdRedlineSnapPoint.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdRedlineSnapPoint.Checked = false;
            this.cmdRedlineSnapPoint.CustomDraw = null;
            this.cmdRedlineSnapPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdRedlineSnapPoint.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdRedlineSnapPoint.DropDownControl = null;
            this.cmdRedlineSnapPoint.DropDownMenu = null;
            this.cmdRedlineSnapPoint.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRedlineSnapPoint.Image = global::GalmeRix.Properties.Resources.SnapPoint;
            this.cmdRedlineSnapPoint.Location = new System.Drawing.Point(86, 31);
            this.cmdRedlineSnapPoint.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRedlineSnapPoint.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdRedlineSnapPoint.MinimumSize = new System.Drawing.Size(24, 22);
            this.cmdRedlineSnapPoint.Name = "cmdRedlineSnapPoint";
            this.cmdRedlineSnapPoint.ShowArrow = false;
            this.cmdRedlineSnapPoint.Size = new System.Drawing.Size(25, 22);
            this.cmdRedlineSnapPoint.TabIndex = 44;
            this.superTooltips.SetToolTip(this.cmdRedlineSnapPoint, "$1339 Snap to Point");
            this.superTooltips.SetToolTipImage(this.cmdRedlineSnapPoint, null);
            this.cmdRedlineSnapPoint.Click += new System.EventHandler(this.cmdRedlineSnapPoint_Click);
            // 
            // panelAnnotation
            // 
            this.panelAnnotation.AllowRename = false;
            this.panelAnnotation.Controls.Add(this.drawPolyline);
            this.panelAnnotation.Controls.Add(this.drawBitmap);
            this.panelAnnotation.Controls.Add(this.drawArc);
            this.panelAnnotation.Controls.Add(this.drawDimLinear);
            this.panelAnnotation.Controls.Add(this.drawPolygon);
            this.panelAnnotation.Controls.Add(this.drawSymbol);
            this.panelAnnotation.Controls.Add(this.drawText);
            this.panelAnnotation.Controls.Add(this.drawLine);
            this.panelAnnotation.Controls.Add(this.drawRectangle);
            this.panelAnnotation.Controls.Add(this.drawEllipse);
            this.panelAnnotation.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelAnnotation.CustomDraw")));
            this.panelAnnotation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAnnotation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelAnnotation.Location = new System.Drawing.Point(473, 3);
            this.panelAnnotation.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelAnnotation.MinimumSize = new System.Drawing.Size(29, 15);
            this.panelAnnotation.Name = "panelAnnotation";
            this.panelAnnotation.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelAnnotation.ShowOptionButton = false;
            this.panelAnnotation.Size = new System.Drawing.Size(153, 73);
            this.panelAnnotation.TabIndex = 1;
            this.panelAnnotation.Text = "Annotation";
            this.panelAnnotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelAnnotation.TextShadow = true;
            this.superTooltips.SetToolTip(this.panelAnnotation, "$1341 Annotation Graphicss");
            this.superTooltips.SetToolTipImage(this.panelAnnotation, null);
            // 
            // drawPolyline
            // 
            this.drawPolyline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPolyline.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPolyline.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPolyline.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.drawPolyline.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPolyline.Checked = false;
            this.drawPolyline.CustomDraw = null;
            this.drawPolyline.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPolyline.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPolyline.DropDownControl = null;
            this.drawPolyline.DropDownMenu = null;
            this.drawPolyline.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPolyline.Image = global::GalmeRix.Properties.Resources.tbbToolDrawPolyline;
            this.drawPolyline.Location = new System.Drawing.Point(55, 5);
            this.drawPolyline.Margin = new System.Windows.Forms.Padding(2);
            this.drawPolyline.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPolyline.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPolyline.Name = "drawPolyline";
            this.drawPolyline.ShowArrow = false;
            this.drawPolyline.Size = new System.Drawing.Size(25, 22);
            this.drawPolyline.TabIndex = 56;
            this.superTooltips.SetToolTip(this.drawPolyline, "$1311 Draw Annotation Polyline");
            this.superTooltips.SetToolTipImage(this.drawPolyline, null);
            this.drawPolyline.Click += new System.EventHandler(this.drawPolyline_Click);
            // 
            // drawBitmap
            // 
            this.drawBitmap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawBitmap.BackColor = System.Drawing.Color.Gainsboro;
            this.drawBitmap.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawBitmap.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.drawBitmap.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawBitmap.Checked = false;
            this.drawBitmap.CustomDraw = null;
            this.drawBitmap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawBitmap.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawBitmap.DropDownControl = null;
            this.drawBitmap.DropDownMenu = null;
            this.drawBitmap.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawBitmap.Image = global::GalmeRix.Properties.Resources.RedlineDrawBitmap1;
            this.drawBitmap.Location = new System.Drawing.Point(122, 5);
            this.drawBitmap.Margin = new System.Windows.Forms.Padding(2);
            this.drawBitmap.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawBitmap.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawBitmap.Name = "drawBitmap";
            this.drawBitmap.ShowArrow = false;
            this.drawBitmap.Size = new System.Drawing.Size(25, 22);
            this.drawBitmap.TabIndex = 58;
            this.superTooltips.SetToolTip(this.drawBitmap, "$1316 Draw Bitmap");
            this.superTooltips.SetToolTipImage(this.drawBitmap, null);
            this.drawBitmap.Click += new System.EventHandler(this.drawBitmap_Click);
            // 
            // drawArc
            // 
            this.drawArc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawArc.BackColor = System.Drawing.Color.Gainsboro;
            this.drawArc.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawArc.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.drawArc.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawArc.Checked = false;
            this.drawArc.CustomDraw = null;
            this.drawArc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawArc.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawArc.DropDownControl = null;
            this.drawArc.DropDownMenu = null;
            this.drawArc.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawArc.Image = global::GalmeRix.Properties.Resources.RedlineDrawArc;
            this.drawArc.Location = new System.Drawing.Point(30, 5);
            this.drawArc.Margin = new System.Windows.Forms.Padding(2);
            this.drawArc.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawArc.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawArc.Name = "drawArc";
            this.drawArc.ShowArrow = false;
            this.drawArc.Size = new System.Drawing.Size(25, 22);
            this.drawArc.TabIndex = 52;
            this.superTooltips.SetToolTip(this.drawArc, "$1315 Draw Annotation Arc");
            this.superTooltips.SetToolTipImage(this.drawArc, null);
            this.drawArc.Click += new System.EventHandler(this.drawArc_Click);
            // 
            // drawDimLinear
            // 
            this.drawDimLinear.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawDimLinear.BackColor = System.Drawing.Color.Gainsboro;
            this.drawDimLinear.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawDimLinear.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.drawDimLinear.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawDimLinear.Checked = false;
            this.drawDimLinear.CustomDraw = null;
            this.drawDimLinear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawDimLinear.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawDimLinear.DropDownControl = null;
            this.drawDimLinear.DropDownMenu = this.menuDimension;
            this.drawDimLinear.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawDimLinear.Image = global::GalmeRix.Properties.Resources.tbbToolDrawDimension;
            this.drawDimLinear.Location = new System.Drawing.Point(84, 5);
            this.drawDimLinear.Margin = new System.Windows.Forms.Padding(2);
            this.drawDimLinear.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawDimLinear.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawDimLinear.Name = "drawDimLinear";
            this.drawDimLinear.ShowArrow = true;
            this.drawDimLinear.Size = new System.Drawing.Size(34, 22);
            this.drawDimLinear.TabIndex = 57;
            this.superTooltips.SetToolTipImage(this.drawDimLinear, null);
            // 
            // menuDimension
            // 
            this.menuDimension.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDimLinear,
            this.mnuDimArc,
            this.mnuDimAngle,
            this.mnuDimPoly,
            this.mnuDimCallOut});
            this.menuDimension.Name = "menuDimension";
            this.menuDimension.Size = new System.Drawing.Size(153, 136);
            this.superTooltips.SetToolTipImage(this.menuDimension, null);
            // 
            // mnuDimLinear
            // 
            this.mnuDimLinear.Image = global::GalmeRix.Properties.Resources.tbbToolDrawDimension;
            this.mnuDimLinear.Name = "mnuDimLinear";
            this.mnuDimLinear.Size = new System.Drawing.Size(152, 22);
            this.mnuDimLinear.Text = "Linear";
            this.superTooltips.SetToolTip(this.mnuDimLinear, "$1313 Draw Linear Dimension");
            this.superTooltips.SetToolTipImage(this.mnuDimLinear, null);
            this.mnuDimLinear.Click += new System.EventHandler(this.drawDimLinear_Click);
            // 
            // mnuDimArc
            // 
            this.mnuDimArc.Image = global::GalmeRix.Properties.Resources.RedlinelDrawArcDim;
            this.mnuDimArc.Name = "mnuDimArc";
            this.mnuDimArc.Size = new System.Drawing.Size(152, 22);
            this.mnuDimArc.Text = "Arc";
            this.superTooltips.SetToolTip(this.mnuDimArc, "$1374 Draw Arc Dimension");
            this.superTooltips.SetToolTipImage(this.mnuDimArc, null);
            this.mnuDimArc.Click += new System.EventHandler(this.cmdDrawArcDim_Click);
            // 
            // mnuDimAngle
            // 
            this.mnuDimAngle.Image = global::GalmeRix.Properties.Resources.RedlinelDrawAngle;
            this.mnuDimAngle.Name = "mnuDimAngle";
            this.mnuDimAngle.Size = new System.Drawing.Size(152, 22);
            this.mnuDimAngle.Text = "Angle";
            this.superTooltips.SetToolTip(this.mnuDimAngle, "$1322 Draw Angular Dimension");
            this.superTooltips.SetToolTipImage(this.mnuDimAngle, null);
            this.mnuDimAngle.Click += new System.EventHandler(this.drawDimAngle_Click);
            // 
            // mnuDimPoly
            // 
            this.mnuDimPoly.Image = global::GalmeRix.Properties.Resources.RedlinelDrawPolyDim;
            this.mnuDimPoly.Name = "mnuDimPoly";
            this.mnuDimPoly.Size = new System.Drawing.Size(152, 22);
            this.mnuDimPoly.Text = "Polydim";
            this.superTooltips.SetToolTip(this.mnuDimPoly, "$1364 Draw Polydimension");
            this.superTooltips.SetToolTipImage(this.mnuDimPoly, null);
            this.mnuDimPoly.Click += new System.EventHandler(this.drawDimPoly_Click);
            // 
            // mnuDimCallOut
            // 
            this.mnuDimCallOut.Image = global::GalmeRix.Properties.Resources.RedlinelDrawCallOut;
            this.mnuDimCallOut.Name = "mnuDimCallOut";
            this.mnuDimCallOut.Size = new System.Drawing.Size(152, 22);
            this.mnuDimCallOut.Text = "Call Out";
            this.superTooltips.SetToolTipImage(this.mnuDimCallOut, null);
            this.mnuDimCallOut.Click += new System.EventHandler(this.mnuDimCallOut_Click);
            // 
            // drawPolygon
            // 
            this.drawPolygon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPolygon.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPolygon.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPolygon.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.drawPolygon.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPolygon.Checked = false;
            this.drawPolygon.CustomDraw = null;
            this.drawPolygon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPolygon.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPolygon.DropDownControl = null;
            this.drawPolygon.DropDownMenu = null;
            this.drawPolygon.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPolygon.Image = global::GalmeRix.Properties.Resources.tbbToolDrawPolygon;
            this.drawPolygon.Location = new System.Drawing.Point(55, 30);
            this.drawPolygon.Margin = new System.Windows.Forms.Padding(2);
            this.drawPolygon.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPolygon.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPolygon.Name = "drawPolygon";
            this.drawPolygon.ShowArrow = false;
            this.drawPolygon.Size = new System.Drawing.Size(25, 22);
            this.drawPolygon.TabIndex = 53;
            this.superTooltips.SetToolTip(this.drawPolygon, "$1312 Draw Annotation Polygon");
            this.superTooltips.SetToolTipImage(this.drawPolygon, null);
            this.drawPolygon.Click += new System.EventHandler(this.drawPolygon_Click);
            // 
            // drawSymbol
            // 
            this.drawSymbol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawSymbol.BackColor = System.Drawing.Color.Gainsboro;
            this.drawSymbol.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawSymbol.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.drawSymbol.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawSymbol.Checked = false;
            this.drawSymbol.CustomDraw = null;
            this.drawSymbol.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawSymbol.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawSymbol.DropDownControl = null;
            this.drawSymbol.DropDownMenu = null;
            this.drawSymbol.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawSymbol.Image = global::GalmeRix.Properties.Resources.tbbToolDrawSymbol;
            this.drawSymbol.Location = new System.Drawing.Point(109, 30);
            this.drawSymbol.Margin = new System.Windows.Forms.Padding(2);
            this.drawSymbol.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawSymbol.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawSymbol.Name = "drawSymbol";
            this.drawSymbol.ShowArrow = false;
            this.drawSymbol.Size = new System.Drawing.Size(25, 22);
            this.drawSymbol.TabIndex = 55;
            this.superTooltips.SetToolTip(this.drawSymbol, "$1314 Draw Annotation Symbol");
            this.superTooltips.SetToolTipImage(this.drawSymbol, null);
            this.drawSymbol.Click += new System.EventHandler(this.drawSymbol_Click);
            // 
            // drawText
            // 
            this.drawText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawText.BackColor = System.Drawing.Color.Gainsboro;
            this.drawText.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawText.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.drawText.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawText.Checked = false;
            this.drawText.CustomDraw = null;
            this.drawText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawText.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawText.DropDownControl = null;
            this.drawText.DropDownMenu = null;
            this.drawText.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawText.Image = global::GalmeRix.Properties.Resources.tbbToolDrawText;
            this.drawText.Location = new System.Drawing.Point(84, 30);
            this.drawText.Margin = new System.Windows.Forms.Padding(2);
            this.drawText.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawText.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawText.Name = "drawText";
            this.drawText.ShowArrow = false;
            this.drawText.Size = new System.Drawing.Size(25, 22);
            this.drawText.TabIndex = 54;
            this.superTooltips.SetToolTip(this.drawText, "$1310 Draw Annotation Text");
            this.superTooltips.SetToolTipImage(this.drawText, null);
            this.drawText.Click += new System.EventHandler(this.drawText_Click);
            // 
            // drawLine
            // 
            this.drawLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawLine.BackColor = System.Drawing.Color.Gainsboro;
            this.drawLine.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawLine.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.drawLine.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawLine.Checked = false;
            this.drawLine.CustomDraw = null;
            this.drawLine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawLine.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawLine.DropDownControl = null;
            this.drawLine.DropDownMenu = null;
            this.drawLine.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawLine.Image = global::GalmeRix.Properties.Resources.tbbToolDrawLine;
            this.drawLine.Location = new System.Drawing.Point(5, 5);
            this.drawLine.Margin = new System.Windows.Forms.Padding(2);
            this.drawLine.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawLine.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawLine.Name = "drawLine";
            this.drawLine.ShowArrow = false;
            this.drawLine.Size = new System.Drawing.Size(25, 22);
            this.drawLine.TabIndex = 49;
            this.superTooltips.SetToolTip(this.drawLine, "$1307 Draw Annotation Line");
            this.superTooltips.SetToolTipImage(this.drawLine, null);
            this.drawLine.Click += new System.EventHandler(this.drawLine_Click);
            // 
            // drawRectangle
            // 
            this.drawRectangle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawRectangle.BackColor = System.Drawing.Color.Gainsboro;
            this.drawRectangle.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawRectangle.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.drawRectangle.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawRectangle.Checked = false;
            this.drawRectangle.CustomDraw = null;
            this.drawRectangle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawRectangle.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawRectangle.DropDownControl = null;
            this.drawRectangle.DropDownMenu = null;
            this.drawRectangle.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawRectangle.Image = global::GalmeRix.Properties.Resources.tbbToolDrawRectangle;
            this.drawRectangle.Location = new System.Drawing.Point(5, 30);
            this.drawRectangle.Margin = new System.Windows.Forms.Padding(2);
            this.drawRectangle.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawRectangle.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawRectangle.Name = "drawRectangle";
            this.drawRectangle.ShowArrow = false;
            this.drawRectangle.Size = new System.Drawing.Size(25, 22);
            this.drawRectangle.TabIndex = 50;
            this.superTooltips.SetToolTip(this.drawRectangle, "$1308 Draw Annotation Rectangle");
            this.superTooltips.SetToolTipImage(this.drawRectangle, null);
            this.drawRectangle.Click += new System.EventHandler(this.drawRectangle_Click);
            // 
            // drawEllipse
            // 
            this.drawEllipse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawEllipse.BackColor = System.Drawing.Color.Gainsboro;
            this.drawEllipse.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawEllipse.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.drawEllipse.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawEllipse.Checked = false;
            this.drawEllipse.CustomDraw = null;
            this.drawEllipse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawEllipse.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawEllipse.DropDownControl = null;
            this.drawEllipse.DropDownMenu = null;
            this.drawEllipse.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawEllipse.Image = global::GalmeRix.Properties.Resources.tbbToolDrawEllipse;
            this.drawEllipse.Location = new System.Drawing.Point(30, 30);
            this.drawEllipse.Margin = new System.Windows.Forms.Padding(2);
            this.drawEllipse.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawEllipse.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawEllipse.Name = "drawEllipse";
            this.drawEllipse.ShowArrow = false;
            this.drawEllipse.Size = new System.Drawing.Size(25, 22);
            this.drawEllipse.TabIndex = 51;
            this.superTooltips.SetToolTip(this.drawEllipse, "$1309 Draw Annotation Ellipsis");
            this.superTooltips.SetToolTipImage(this.drawEllipse, null);
            this.drawEllipse.Click += new System.EventHandler(this.drawEllipse_Click);
            // 
            // panelPiece
            // 
            this.panelPiece.AllowRename = false;
            this.panelPiece.Controls.Add(this.drawPieceLine);
            this.panelPiece.Controls.Add(this.drawPiecePolyline);
            this.panelPiece.Controls.Add(this.drawPiecePolygon);
            this.panelPiece.Controls.Add(this.drawPieceEllipse);
            this.panelPiece.Controls.Add(this.drawPieceArc);
            this.panelPiece.Controls.Add(this.drawPieceRectangle);
            this.panelPiece.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelPiece.CustomDraw")));
            this.panelPiece.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelPiece.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelPiece.Location = new System.Drawing.Point(382, 3);
            this.panelPiece.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelPiece.MinimumSize = new System.Drawing.Size(29, 25);
            this.panelPiece.Name = "panelPiece";
            this.panelPiece.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelPiece.ShowOptionButton = false;
            this.panelPiece.Size = new System.Drawing.Size(85, 73);
            this.panelPiece.TabIndex = 0;
            this.panelPiece.Text = "Piece";
            this.panelPiece.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelPiece.TextShadow = true;
            this.superTooltips.SetToolTip(this.panelPiece, "$1342 Piece Graphics");
            this.superTooltips.SetToolTipImage(this.panelPiece, null);
            // 
            // drawPieceLine
            // 
            this.drawPieceLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPieceLine.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPieceLine.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPieceLine.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.drawPieceLine.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPieceLine.Checked = false;
            this.drawPieceLine.CustomDraw = null;
            this.drawPieceLine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPieceLine.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPieceLine.DropDownControl = null;
            this.drawPieceLine.DropDownMenu = null;
            this.drawPieceLine.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPieceLine.Image = global::GalmeRix.Properties.Resources.redToolDrawLine;
            this.drawPieceLine.Location = new System.Drawing.Point(5, 5);
            this.drawPieceLine.Margin = new System.Windows.Forms.Padding(2);
            this.drawPieceLine.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPieceLine.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPieceLine.Name = "drawPieceLine";
            this.drawPieceLine.ShowArrow = false;
            this.drawPieceLine.Size = new System.Drawing.Size(25, 22);
            this.drawPieceLine.TabIndex = 50;
            this.superTooltips.SetToolTip(this.drawPieceLine, "$1304 Draw piece line");
            this.superTooltips.SetToolTipImage(this.drawPieceLine, null);
            this.drawPieceLine.Click += new System.EventHandler(this.drawPieceLine_Click);
            // 
            // drawPiecePolyline
            // 
            this.drawPiecePolyline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPiecePolyline.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPiecePolyline.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPiecePolyline.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.drawPiecePolyline.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPiecePolyline.Checked = false;
            this.drawPiecePolyline.CustomDraw = null;
            this.drawPiecePolyline.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPiecePolyline.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPiecePolyline.DropDownControl = null;
            this.drawPiecePolyline.DropDownMenu = null;
            this.drawPiecePolyline.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPiecePolyline.Image = global::GalmeRix.Properties.Resources.redToolDrawPolyline;
            this.drawPiecePolyline.Location = new System.Drawing.Point(55, 5);
            this.drawPiecePolyline.Margin = new System.Windows.Forms.Padding(2);
            this.drawPiecePolyline.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPiecePolyline.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPiecePolyline.Name = "drawPiecePolyline";
            this.drawPiecePolyline.ShowArrow = false;
            this.drawPiecePolyline.Size = new System.Drawing.Size(25, 22);
            this.drawPiecePolyline.TabIndex = 52;
            this.superTooltips.SetToolTip(this.drawPiecePolyline, "$1306 Draw piece polyline");
            this.superTooltips.SetToolTipImage(this.drawPiecePolyline, null);
            this.drawPiecePolyline.Click += new System.EventHandler(this.drawPiecePolyline_Click);
            // 
            // drawPiecePolygon
            // 
            this.drawPiecePolygon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPiecePolygon.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPiecePolygon.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPiecePolygon.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.last;
            this.drawPiecePolygon.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPiecePolygon.Checked = false;
            this.drawPiecePolygon.CustomDraw = null;
            this.drawPiecePolygon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPiecePolygon.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPiecePolygon.DropDownControl = null;
            this.drawPiecePolygon.DropDownMenu = null;
            this.drawPiecePolygon.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPiecePolygon.Image = global::GalmeRix.Properties.Resources.redToolDrawPolygon;
            this.drawPiecePolygon.Location = new System.Drawing.Point(55, 30);
            this.drawPiecePolygon.Margin = new System.Windows.Forms.Padding(2);
            this.drawPiecePolygon.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPiecePolygon.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPiecePolygon.Name = "drawPiecePolygon";
            this.drawPiecePolygon.ShowArrow = false;
            this.drawPiecePolygon.Size = new System.Drawing.Size(25, 22);
            this.drawPiecePolygon.TabIndex = 53;
            this.superTooltips.SetToolTip(this.drawPiecePolygon, "$1320 Draw Polygon");
            this.superTooltips.SetToolTipImage(this.drawPiecePolygon, null);
            this.drawPiecePolygon.Click += new System.EventHandler(this.drawPiecePolygon_Click);
            // 
            // drawPieceEllipse
            // 
            this.drawPieceEllipse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPieceEllipse.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPieceEllipse.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPieceEllipse.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.drawPieceEllipse.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPieceEllipse.Checked = false;
            this.drawPieceEllipse.CustomDraw = null;
            this.drawPieceEllipse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPieceEllipse.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPieceEllipse.DropDownControl = null;
            this.drawPieceEllipse.DropDownMenu = null;
            this.drawPieceEllipse.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPieceEllipse.Image = global::GalmeRix.Properties.Resources.redToolDrawEllipse;
            this.drawPieceEllipse.Location = new System.Drawing.Point(30, 30);
            this.drawPieceEllipse.Margin = new System.Windows.Forms.Padding(2);
            this.drawPieceEllipse.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPieceEllipse.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPieceEllipse.Name = "drawPieceEllipse";
            this.drawPieceEllipse.ShowArrow = false;
            this.drawPieceEllipse.Size = new System.Drawing.Size(25, 22);
            this.drawPieceEllipse.TabIndex = 55;
            this.superTooltips.SetToolTip(this.drawPieceEllipse, "$1321 Draw Ellipsis");
            this.superTooltips.SetToolTipImage(this.drawPieceEllipse, null);
            this.drawPieceEllipse.Click += new System.EventHandler(this.drawPieceEllipse_Click);
            // 
            // drawPieceArc
            // 
            this.drawPieceArc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPieceArc.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPieceArc.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPieceArc.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.top;
            this.drawPieceArc.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPieceArc.Checked = false;
            this.drawPieceArc.CustomDraw = null;
            this.drawPieceArc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPieceArc.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPieceArc.DropDownControl = null;
            this.drawPieceArc.DropDownMenu = null;
            this.drawPieceArc.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPieceArc.Image = global::GalmeRix.Properties.Resources.redDrawArc;
            this.drawPieceArc.Location = new System.Drawing.Point(30, 5);
            this.drawPieceArc.Margin = new System.Windows.Forms.Padding(2);
            this.drawPieceArc.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPieceArc.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPieceArc.Name = "drawPieceArc";
            this.drawPieceArc.ShowArrow = false;
            this.drawPieceArc.Size = new System.Drawing.Size(25, 22);
            this.drawPieceArc.TabIndex = 54;
            this.superTooltips.SetToolTip(this.drawPieceArc, "Draw piece arc\r\n(reflective)");
            this.superTooltips.SetToolTipImage(this.drawPieceArc, null);
            this.drawPieceArc.Click += new System.EventHandler(this.drawPieceArc_Click);
            // 
            // drawPieceRectangle
            // 
            this.drawPieceRectangle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.drawPieceRectangle.BackColor = System.Drawing.Color.Gainsboro;
            this.drawPieceRectangle.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.drawPieceRectangle.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.none;
            this.drawPieceRectangle.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.drawPieceRectangle.Checked = false;
            this.drawPieceRectangle.CustomDraw = null;
            this.drawPieceRectangle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.drawPieceRectangle.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.drawPieceRectangle.DropDownControl = null;
            this.drawPieceRectangle.DropDownMenu = null;
            this.drawPieceRectangle.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drawPieceRectangle.Image = global::GalmeRix.Properties.Resources.redToolDrawRectangle;
            this.drawPieceRectangle.Location = new System.Drawing.Point(5, 30);
            this.drawPieceRectangle.Margin = new System.Windows.Forms.Padding(2);
            this.drawPieceRectangle.MaximumSize = new System.Drawing.Size(200, 22);
            this.drawPieceRectangle.MinimumSize = new System.Drawing.Size(25, 22);
            this.drawPieceRectangle.Name = "drawPieceRectangle";
            this.drawPieceRectangle.ShowArrow = false;
            this.drawPieceRectangle.Size = new System.Drawing.Size(25, 22);
            this.drawPieceRectangle.TabIndex = 51;
            this.superTooltips.SetToolTip(this.drawPieceRectangle, "$1319 Draw Rectangle");
            this.superTooltips.SetToolTipImage(this.drawPieceRectangle, null);
            this.drawPieceRectangle.Click += new System.EventHandler(this.drawPieceRectangle_Click);
            // 
            // panelSmallStyle
            // 
            this.panelSmallStyle.AllowRename = false;
            this.panelSmallStyle.Controls.Add(this.cmdStyle);
            this.panelSmallStyle.CustomDraw = ((System.Drawing.Bitmap)(resources.GetObject("panelSmallStyle.CustomDraw")));
            this.panelSmallStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelSmallStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelSmallStyle.Location = new System.Drawing.Point(913, 3);
            this.panelSmallStyle.MaximumSize = new System.Drawing.Size(2333, 85);
            this.panelSmallStyle.MinimumSize = new System.Drawing.Size(29, 25);
            this.panelSmallStyle.Name = "panelSmallStyle";
            this.panelSmallStyle.Padding = new System.Windows.Forms.Padding(3, 3, 3, 16);
            this.panelSmallStyle.ShowOptionButton = false;
            this.panelSmallStyle.Size = new System.Drawing.Size(36, 73);
            this.panelSmallStyle.TabIndex = 0;
            this.panelSmallStyle.Text = "Style";
            this.panelSmallStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelSmallStyle.TextShadow = true;
            this.superTooltips.SetToolTipImage(this.panelSmallStyle, null);
            // 
            // cmdStyle
            // 
            this.cmdStyle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.cmdStyle.BackgroundStyle = SYTAREX.Plastic.ToolButton.ToolButtonBackground.none;
            this.cmdStyle.ButtonStyle = SYTAREX.Plastic.ToolButton.ToolButtonStyle.solo;
            this.cmdStyle.ButtonType = SYTAREX.Plastic.ToolButton.ToolButtonType.Click;
            this.cmdStyle.Checked = false;
            this.cmdStyle.CustomDraw = null;
            this.cmdStyle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdStyle.DropArrowBehaviour = SYTAREX.Plastic.ToolButton.ToolButtonDropStyle.Standard;
            this.cmdStyle.DropDownControl = null;
            this.cmdStyle.DropDownMenu = null;
            this.cmdStyle.Font = new System.Drawing.Font("Arial Unicode MS", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStyle.Image = global::GalmeRix.Properties.Resources.tbbRedlineProperties;
            this.cmdStyle.Location = new System.Drawing.Point(5, 5);
            this.cmdStyle.Margin = new System.Windows.Forms.Padding(2);
            this.cmdStyle.MaximumSize = new System.Drawing.Size(200, 22);
            this.cmdStyle.MinimumSize = new System.Drawing.Size(25, 22);
            this.cmdStyle.Name = "cmdStyle";
            this.cmdStyle.ShowArrow = false;
            this.cmdStyle.Size = new System.Drawing.Size(25, 22);
            this.cmdStyle.TabIndex = 50;
            this.superTooltips.SetToolTip(this.cmdStyle, "$1340 Style");
            this.superTooltips.SetToolTipImage(this.cmdStyle, null);
            this.cmdStyle.Click += new System.EventHandler(this.cmdRedlineProperties_Click);
            // 
            // surface
            // 
            this.surface.BackColor = System.Drawing.Color.DarkGray;
            this.surface.Location = new System.Drawing.Point(146, 176);
            this.surface.Name = "surface";
            this.surface.Size = new System.Drawing.Size(381, 309);
            this.surface.TabIndex = 7;
            this.surface.TabStop = false;
            this.superTooltips.SetToolTipImage(this.surface, null);
            this.surface.Click += new System.EventHandler(this.surface_Click);
            this.surface.Paint += new System.Windows.Forms.PaintEventHandler(this.surface_Paint);
            this.surface.DoubleClick += new System.EventHandler(this.surface_DoubleClick);
            this.surface.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RenderSurface_KeyDown);
            this.surface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RenderSurface_KeyPress);
            this.surface.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RenderSurface_KeyUp);
            this.surface.MouseDown += new System.Windows.Forms.MouseEventHandler(this.surface_MouseDown);
            this.surface.MouseLeave += new System.EventHandler(this.surface_MouseLeave);
            this.surface.MouseMove += new System.Windows.Forms.MouseEventHandler(this.surface_MouseMove);
            this.surface.MouseUp += new System.Windows.Forms.MouseEventHandler(this.surface_MouseUp);
            this.surface.Resize += new System.EventHandler(this.surface_Resize);
            // 
            // PrintDocument
            // 
            this.PrintDocument.OriginAtMargins = true;
            this.PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_PrintPage);
            // 
            // RenderBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtTextBoxEdit);
            this.Controls.Add(this.surface);
            this.Controls.Add(this.toolbar);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RenderBox";
            this.Size = new System.Drawing.Size(1427, 609);
            this.superTooltips.SetToolTipImage(this, null);
            this.Load += new System.EventHandler(this.RenderBox_Load);
            this.Resize += new System.EventHandler(this.RenderBox_Resize);
            this.menuCommands.ResumeLayout(false);
            this.menuRedlines.ResumeLayout(false);
            this.menuTextScale.ResumeLayout(false);
            this.toolbar.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.panelAids.ResumeLayout(false);
            this.panelAids.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelStyle.ResumeLayout(false);
            this.panelStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelTools.ResumeLayout(false);
            this.panelTools.PerformLayout();
            this.panelAnnotation.ResumeLayout(false);
            this.panelAnnotation.PerformLayout();
            this.menuDimension.ResumeLayout(false);
            this.panelPiece.ResumeLayout(false);
            this.panelPiece.PerformLayout();
            this.panelSmallStyle.ResumeLayout(false);
            this.panelSmallStyle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
