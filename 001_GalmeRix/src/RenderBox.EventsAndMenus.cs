/*
 * Draws and edits the redline layer of the RenderBox drawing control. Its public events store
 * their handlers in private delegates, which the Raise helpers invoke. Context-menu opening
 * handlers enable or show commands from the current selection count and types. Each editing
 * command changes Redlines in a fixed order: first the change, then RaiseRedlineChanged (fires the
 * event and updates the toolbar), then RefreshDrawing (marks the back buffer dirty and repaints).
 * The constructor fills the tool table, and printing renders through a second RenderBox. Rulers
 * are painted in pixel space along the left and top edges.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using GalmeRix;

namespace GalmeRix
{
    public partial class RenderBox : UserControl, IFormatReadout
    {
        #region " Events "
        /// <summary>
        /// Handlers are kept in the private _ToolChanged delegate; in this code it is raised only
        /// after the drawing tools dialog closes with OK.
        /// </summary>
        public event EventHandler ToolChanged {
            add { _ToolChanged += value; }
            remove { _ToolChanged -= value; }
        }
        /// <summary>Notifies of a dimension change.</summary>
        public event FormatDimensionArgs FormatDimension {
            add { _FormatDimension += value; }
            remove { _FormatDimension -= value; }
        }
        /// <summary>Notifies of a dimension change for polylines.</summary>
        public event FormatPolyDimensionArgs FormatPolyDimension {
            add { _FormatPolyDimension += value; }
            remove { _FormatPolyDimension -= value; }
        }
        /// <summary>Notifies of a change of redlines, adds undo step.</summary>
        public event RedlineChangedArgs RedlineChanged {
            add { _RedlineChanged += value; }
            remove { _RedlineChanged -= value; }
        }
        /// <summary>Notifies of a change of redlines (allows reflective redlines to update) but does not add undo step.</summary>
        public event GraphicModifiedArgs GraphicModified {
            add { _GraphicModified += value; }
            remove { _GraphicModified -= value; }
        }
        /// <summary>Reports the text for the status field on the statusbar.</summary>
        public event StatusMessageArgs Prompt {
            add { _Prompt += value; }
            remove { _Prompt -= value; }
        }
        /// <summary>Reports the mouse position for the status field on the statusbar.</summary>
        public event StatusMessageArgs PositionChanged {
            add { _PositionChanged += value; }
            remove { _PositionChanged -= value; }
        }


        #endregion

        #region " Delegates "

        /// <summary>Notifies of a redlines change.</summary>
        internal void RaiseRedlineChanged(string Caption) {
            // The one-argument overload passes true, so every change raised this way counts as a
            // geometry change.
            RaiseRedlineChanged(Caption, true);
        }

        private bool _blnEditRedlineMenu = true;
        /// <summary>Notifies of a redlines change.</summary>
        internal void RaiseRedlineChanged(string Caption, bool GeometryChanged) {
          // The null check skips the call when nothing is subscribed. The toolbar is updated
          // either way, so button states follow the new redline state even with no listener.
          if (_RedlineChanged != null) {
                _RedlineChanged(this, Caption, GeometryChanged);
            }
            UpdateToolbarState();
        }

        /// <summary>Notifies that redlines have been modified.</summary>
        /// <param name="Graphic">The graphic that was modified.</param>
        internal void RaiseGraphicModified(esgGraphic Graphic) {
            // Unlike RaiseRedlineChanged, this passes only the graphic, without the sender, and
            // leaves the toolbar state unchanged.
            if (_GraphicModified != null) {
                _GraphicModified(Graphic);
            }
        }

        /// <summary>Clears the prompt message.</summary>
        internal void RaisePrompt() {
            if (_Prompt != null) {
                _Prompt("");
            }
        }

        /// <summary>Reports a prompt message.</summary>
        /// <param name="Message">The message.</param>
        internal void RaisePrompt(string Message) {
            if (_Prompt != null) {
                _Prompt(Message);
            }
        }
        #endregion

        #region " Drawing Tools "

        private void cmdDrawingTools_Click(object sender, EventArgs e) {
            // The dialog is loaded from this control's settings. On OK the back buffer is rebuilt
            // and ToolChanged fires with null arguments. The dialog is disposed and the toolbar
            // and surface refreshed whatever the result.
            GalmeRix.Tools.frmDrawTools dlg = new GalmeRix.Tools.frmDrawTools();
            dlg.LoadProperties(this);
            if (dlg.ShowDialog() == DialogResult.OK) {
                RefreshDrawing();
                if (_ToolChanged != null) {
                    _ToolChanged(this, null);
                }
            }
            dlg.Dispose();
            UpdateToolbarState();
            this.InvalidateDrawing();
        }

        private void cloneSelectedToolStripMenuItem_Click(object sender, EventArgs e) {
            // Clones are first collected in a separate layer, so nothing is added to Redlines
            // while its selection is being enumerated.
            esgLayer SwapRedlines = new esgLayer();
            foreach (esgGraphic item in Redlines.Selection) {
                SwapRedlines.Add(item.Clone());
            }
            // Unselect the source graphics
            this.Redlines.UnselectAll();
            // And add the cloned versions to the layer
            foreach (esgGraphic item in SwapRedlines) {
                // The originals were unselected before this loop, so afterwards only the new
                // copies are selected.
                this.Redlines.Add(item);
                item.Selected = true;
            }
            RaiseRedlineChanged("Clone");
            this.RefreshDrawing();
            SwapRedlines.Clear();
        }


        #endregion

        #region " Edit Commands "

        private void menuCommands_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // Paste in the canvas menu is enabled only when the clipboard holds data under
            // CLIPBOARD_DATA_NAME, a redline layer exists and copy/paste is allowed.
            cmdEditPaste2.Enabled = (Clipboard.ContainsData(CLIPBOARD_DATA_NAME) && Redlines != null && _blnAllowCopyPaste);
        }

        private void menuRedlines_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // The count of selected graphics decides the enabled state of cut and copy here, the
            // single-item commands below and grouping.
            int n = Redlines.CountSelected;
            cmdEditCut.Enabled = (n > 0 && _blnAllowCopyPaste);
            cmdEditCopy.Enabled = (n > 0 && _blnAllowCopyPaste);
            cmdEditPaste.Enabled = (Clipboard.ContainsData(CLIPBOARD_DATA_NAME) && Redlines != null && _blnAllowCopyPaste);

            // The item-specific commands are hidden or disabled first, so one shown for an earlier
            // selection does not carry over; the single-selection block below turns them back on.
            mnuRedlinePolylineRemovePoint.Visible = false;
            mnuRedlineSplitSegment.Visible = false;
            cmdRedlineChangePicture.Visible = false;
            cmdPictureExport.Visible = false;
            cmdToggleDefect.Enabled = false;

            if (n == 1) {
                esgGraphic g = this.Redlines.FirstSelected;
                if (g is esgPolyline) {
                    esgPolyline p = (esgPolyline)g;
                    // Close is offered for a polyline of three or more points. For example, three
                    // points close into a triangle. The selection loop below can still hide it.
                    cmdRedlineClosePolyline.Visible = (p.Points.Count > 2);
                    // PointOnHandle returns a positive handle number when the last tool position
                    // lies on a handle; the remove handler subtracts 1 from it to get the point
                    // index.
                    if (g.PointOnHandle(this._LastToolEventArgs.World, this) > 0) {
                        // Handle Selected
                        // A polygon stores its first point again as its last point, so 4 points
                        // describe a triangle. Removing a point is not offered when that would
                        // leave fewer than 3 distinct corners. An open polyline keeps at least 2
                        // points.
                        mnuRedlinePolylineRemovePoint.Visible = p.Points.Count > ((g is esgPolygon) ? 4 : 2);
                    } else {
                        // Handle NOT selected
                        mnuRedlineSplitSegment.Visible = true;
                    }
                }
                // These apply to any single selected graphic, not only polylines.
                cmdRedlineChangePicture.Visible = (g is esgBitmap);
                cmdPictureExport.Visible = (g is esgBitmap);
                cmdToggleDefect.Enabled = g.CanRayTrace;
            }
            // Grouping needs at least two selected graphics.
            cmdRedlineGroup.Enabled = (n > 1);

            // Check the Reflectivity Toggle State
            cmdToggleDefect.Checked = false;
            cmdRedlineUnGroup.Enabled = true;
            foreach (esgGraphic x in this.Redlines.Selection) {
                // The condition holds for anything that is not a polyline and for closed polygons,
                // so any such item in the selection hides Close Polyline.
                if (!((x is esgPolyline) && !(x is esgPolygon))) {
                    cmdRedlineClosePolyline.Visible = false;
                }
                if (x.Reflective) {
                    cmdToggleDefect.Checked = true;
                }
                if (!(x is esgGroup)) {
                    cmdRedlineUnGroup.Enabled = false;
                }
            }
            esgLine[] lines = null;
            // Any exception from FirstSelected or Lines() leaves lines null, and so does a null
            // result; either way Convert to Lines is disabled.
            try {
                lines = this.Redlines.FirstSelected.Lines();
            } catch {
            }
            cmdRedlineToLines.Enabled = (lines != null);
        }

        #endregion

        #region " Redline tools "

        private void cmdRedlinesUnion_Click(object sender, EventArgs e) {
            // The boolean operations tool is chosen through ChangeTool, like any other tool.
            this.ChangeTool(esgTools.BooleanOpterations);
        }

        internal void ToolTipText(string TipText)
        {
            // The tooltip is attached to the drawing surface, not to the control itself; the
            // parameterless overload clears it with an empty string.
            toolTips.SetToolTip(surface, TipText);
        }

        internal void ToolTipText()
        {
            toolTips.SetToolTip(surface, "");
        }

        #endregion
        #region "Editing"
        /// <summary>
        /// Replaces the first selected graphic with separate lines that take on its line style and
        /// reflectivity.
        /// </summary>
        private void cmdRedlineToLines_Click(object sender, EventArgs e) {
            esgGraphic g = this.Redlines.FirstSelected;
            esgLine[] NewLines = g.Lines();
            if (NewLines == null) {
                return;
            }
            // Each line is inserted at the graphic's original index, pushing the earlier ones
            // back, so they end up in reverse order. For example, at index 5 with lines A, B, C
            // the result is C, B, A at 5 to 7 and the graphic at 8. The graphic is then removed.
            // The change is raised with GeometryChanged false.
            int n = this.Redlines.IndexOf(g);
            foreach (esgLine l in NewLines) {
                l.LineStyle = g.LineStyle;
                l.Reflective = g.Reflective;
                this.Redlines.Insert(n, l);
            }
            this.Redlines.Remove(g);
            RaiseRedlineChanged("Convert to Lines", false);
            this.RefreshDrawing();
        }
        private void mnuRedlineSplitSegment_Click(object sender, EventArgs e) {
            // This acts only when exactly one item is selected. The menu shows this command only
            // for a single polyline clicked away from its handles, and the as-cast gives null for
            // any other type.
            if (this.Redlines.SingleItemSelected) {
                esgPolyline pl = this.Redlines.FirstSelected as esgPolyline;
                // Segment i runs from point i to point i+1, so the loop tests segments 0 to
                // Count-2 in order. Snap is given a tolerance of 1.0 and returns the snapped point
                // in sp.
                for (int i = 0; i < pl.Points.Count - 1; i++) {
                    esgLine seg = pl.SegmentGraphic(i);
                    esgPoint sp;
                    if (seg.Snap(this._LastToolEventArgs.World, 1.0f, out sp)) {
                        // The snapped point sp is inserted after segment i. Only the first segment
                        // within tolerance is split.
                        pl.Points.Insert(i + 1, sp);
                        // The polyline is invalidated after its Points list is edited directly.
                        // The handler then returns, so one click adds at most one point.
                        pl.Invalidate();
                        RaiseRedlineChanged("Add Point");
                        this.RefreshDrawing();
                        return;
                    }
                }
            }
        }
        private void mnuRedlinePolylineRemovePoint_Click(object sender, EventArgs e) {
            if (this.Redlines.SingleItemSelected) {
                esgPolyline pl = (esgPolyline)this.Redlines.FirstSelected;
                // The handle number is 1-based, so subtracting 1 gives the list index; for example
                // a handle number of 3 removes Points[2]. Each branch calls PointOnHandle again
                // with the same last tool position.
                int pointIndex = pl.PointOnHandle(this._LastToolEventArgs.World, this) - 1;
                if (pl is esgPolygon) {
                    if (pointIndex == 0) {
                        // A polygon repeats its first point at the end. Removing index 0 leaves
                        // that old copy last, so it is overwritten with FirstPoint to keep the
                        // ring closed. For example, P0,P1,P2,P3,P0 becomes P1,P2,P3,P0 and then
                        // P1,P2,P3,P1.
                        pl.Points.RemoveAt(pl.PointOnHandle(this._LastToolEventArgs.World, this) - 1);
                        pl.Points[pl.Points.Count - 1] = pl.FirstPoint;
                    } else {
                        pl.Points.RemoveAt(pl.PointOnHandle(this._LastToolEventArgs.World, this) - 1);
                    }
                } else {
                    pl.Points.RemoveAt(pl.PointOnHandle(this._LastToolEventArgs.World, this) - 1);
                }
                RaiseRedlineChanged("Remove Point");
                this.RefreshDrawing();
            }
        }
        private void cmdRedlineClosePolyline_Click(object sender, EventArgs e) {
            // Each selected graphic is cast to esgPolyline. The menu shows this command only when
            // every selected item is an open polyline.
            for (int i = 0; i < this.Redlines.Count; i++) {
                esgGraphic w = this.Redlines[i];
                if (w.Selected) {
                    esgPolygon poly = new esgPolygon((esgPolyline)w);
                    poly.ClosePolygon();
                    // The new polygon replaces the polyline at the same index, so drawing order is
                    // kept.
                    this.Redlines[i] = poly;
                }
            }
            RaiseRedlineChanged("Close Polyline");
            this.RefreshDrawing();
        }
        private void cmdRedlineFlipVertically_Click(object sender, EventArgs e) {
            // The layer flips the selected graphics itself; this handler only raises the change
            // and repaints.
            this.Redlines.FlipSelectedV();
            RaiseRedlineChanged("Flip Vertically");
            this.RefreshDrawing();
        }
        private void cmdRedlineFlipHorizontally_Click(object sender, EventArgs e) {
            this.Redlines.FlipSelectedH();
            RaiseRedlineChanged("Flip Horizontally");
            this.RefreshDrawing();
        }
        private void cmdRedlineUnGroup_Click(object sender, EventArgs e) {
            if (Redlines.FirstSelected is esgGroup) {
                esgGroup o = (esgGroup)this.Redlines.FirstSelected;
                // Children are inserted from the group's index upward, so they keep their order
                // and the group moves behind them. For example, a group at 4 holding A and B gives
                // A at 4, B at 5 and the group at 6 before it is removed.
                int insertIndex = this.Redlines.IndexOf(o);
                foreach (esgGraphic x in o._Graphics) {
                    x.Selected = true;
                    // The children go in ahead of the group in their own order. The group's own
                    // list is then cleared, so the children are not owned twice when the group is
                    // removed.
                    this.Redlines.Insert(insertIndex++, x);
                }
                o._Graphics.Clear();
                this.Redlines.Remove(o);
                RaiseRedlineChanged("Un-Group");
                this.RefreshDrawing();
            }
        }

        private void cmdRedlineGroup_Click(object sender, EventArgs e) {
            esgGroup g = new esgGroup();
            // The new group goes in at the first selected item's index, ahead of the items it will
            // take in. DeleteSelected then removes those items from Redlines.
            this.Redlines.Insert(Redlines.IndexOf(this.Redlines.FirstSelected), g);
            foreach (esgGraphic y in Redlines.Selection) {
                g.Add(y);
            }
            Redlines.DeleteSelected();
            // Only after DeleteSelected is the group selected, keeping it out of the deletion; its
            // children are unselected so that only the group shows as selected.
            g.Selected = true;
            g._Graphics.UnselectAll();
            RaiseRedlineChanged("Group");
            this.RefreshDrawing();
        }

        #endregion

        #region " Picture Commands "

        private void cmdRedlineChangePicture_Click(object sender, EventArgs e) {
            // The cast relies on the menu showing this command only for a single esgBitmap. A
            // change is raised with GeometryChanged false only when PickPicture returns true.
            esgBitmap g = (esgBitmap)this.Redlines.FirstSelected;
            if (g.PickPicture()) {
                RaiseRedlineChanged("Bitmap Change", false);
                this.RefreshDrawing();
            }
        }

        private void cmdPictureExport_Click(object sender, EventArgs e) {
            try {
                // The export saves the selected bitmap's image in the format GetImageFormat picks
                // from the chosen file name. Cancel returns without saving. Any exception from the
                // cast, the dialog or the save is caught, and the export ends with no message.
                System.Drawing.Bitmap bmp = (Bitmap)((esgBitmap)this.Redlines.FirstSelected).Bitmap.Image;

                SaveFileDialog sd = new SaveFileDialog();
                sd.Title = "Save Image As";
                sd.Filter = "JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|PNG (*.png)|*.png";
                if (sd.ShowDialog() == DialogResult.Cancel) {
                    return;
                }
                System.Drawing.Imaging.ImageFormat imF = GetImageFormat(sd.FileName);
                bmp.Save(sd.FileName, imF);
            } catch (Exception) {
            }
        }

        #endregion

        public void SelectionChanged() {
            // The toolbar is updated before OnSelectionChanged fires, so handlers see the new
            // button states.
            this.UpdateToolbarState();
            if (OnSelectionChanged != null) {
                OnSelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// It is set to (-1,-1), a position outside the surface, when the mouse leaves the surface.
        /// </summary>
        private System.Drawing.PointF _ptLastMouseLocation = default(System.Drawing.Point);
        /// <summary>True if the geometry inspector form is visible.</summary>
        public System.Boolean GeometryInspectorVisible {
            // Visibility is read straight from the inspector form, and showing it passes this
            // control as the owner.
            get { return _GeometryInspector.Visible; }
            set {
                if (value) {
                    _GeometryInspector.Show(this);
                } else {
                    _GeometryInspector.Hide();
                }
            }
        }

        public esgGraphic DefaultGraphicProperties = new esgGraphic();
        public System.Drawing.Color GridColor = Color.LightGray;
        public System.Single GridX = 1.0f;
        public System.Single GridY = 1.0f;
        /// <summary>
        /// Clear() empties each layer and then this list.
        /// </summary>
        public List<esgLayer> Layers = new List<esgLayer>();
        public float OrthoTolerance = 45.0f;
        public int Pad = 20;
        /// <summary>
        /// The layer that every editing command in this code reads and changes.
        /// </summary>
        public esgLayer Redlines = new esgLayer();
        public bool SnapGrid = true;
        public float SnapTolerance = 5.0f;
        /// <summary>The scale text for markers (axes showing the Height and Length of the drawing).</summary>
        public System.Single TextScale = 1.0f;

        /// <summary>
        /// Set by RefreshDrawing. InvalidateDrawing leaves it unchanged, so that path repaints the
        /// surface without marking the buffer dirty.
        /// </summary>
        private bool _blnBackBufferDirty = true;
        private bool _blnShowRulers = true;
        private bool _blnShowAnnotations = true;
        private bool _blnShowBitmaps = true;
        /// <summary>To keep track of the location aligment of markers.</summary>
        private esgPoint ptMarkerAlignment = new esgPoint(true);
        #region " Tool Tracking "

        private readonly SolidBrush brushHandle = new SolidBrush(Color.FromArgb(138, 162, 191));
        private readonly Pen penHandle = new Pen(Color.FromArgb(83, 115, 153));
        #endregion

        private bool mblnBorder = true;
        private GalmeRix.Geometry.frmGeometryInspector _GeometryInspector = new GalmeRix.Geometry.frmGeometryInspector();
        public RenderBox() {
            InitializeComponent();
            // With user painting, all painting in WM_PAINT and repainting on resize, the control
            // draws itself in full.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.MouseWheel += new MouseEventHandler(this.MouseWheelEvent);
            // Initialize the first tool with the System.Drawing.CrossCursor
            _ActiveTool = esgTools.Arrow;
            // The array has 18 slots, one for each assignment below, and each slot is indexed by
            // the int value of its esgTools member. A new tool needs both a larger array and its
            // own assignment.
            this.Tools = new GalmeRix.Tools.esgTool[18];

            Tools[((int)esgTools.Pan)] = new GalmeRix.Tools.esgToolPan();
            Tools[((int)esgTools.Window)] = new GalmeRix.Tools.esgToolWindow();
            Tools[((int)esgTools.Arrow)] = new GalmeRix.Tools.esgToolArrow();
            Tools[((int)esgTools.DrawLine)] = new GalmeRix.Tools.esgToolDrawLine();
            Tools[((int)esgTools.DrawPolyline)] = new GalmeRix.Tools.esgToolDrawPolyline();
            Tools[((int)esgTools.DrawPolygon)] = new GalmeRix.Tools.esgToolDrawPolygon();
            Tools[((int)esgTools.DrawRectangle)] = new GalmeRix.Tools.esgToolDrawRectangle();
            Tools[((int)esgTools.DrawEllipse)] = new GalmeRix.Tools.esgToolDrawEllipse();
            Tools[((int)esgTools.DrawTextBox)] = new GalmeRix.Tools.esgToolDrawText();
            Tools[((int)esgTools.DrawSymbol)] = new GalmeRix.Tools.esgToolDrawSymbol();
            Tools[((int)esgTools.DrawDimension)] = new GalmeRix.Tools.esgToolDrawDimension();
            Tools[((int)esgTools.BooleanOpterations)] = new GalmeRix.Tools.esgToolBoolean();
            Tools[((int)esgTools.DrawArc)] = new GalmeRix.Tools.esgToolDrawArc();
            Tools[((int)esgTools.DrawBitmap)] = new GalmeRix.Tools.esgToolDrawBitmap();
            Tools[((int)esgTools.DrawAngle)] = new GalmeRix.Tools.esgToolDrawAngle();
            Tools[((int)esgTools.DrawPolyDimension)] = new GalmeRix.Tools.esgToolDrawPolyDimension();
            Tools[((int)esgTools.DrawArcDimension)] = new GalmeRix.Tools.esgToolDrawArcDimension();
            Tools[((int)esgTools.DrawCallOut)] = new GalmeRix.Tools.esgToolDrawCallOut();

            // The print defaults are landscape with margins of 50 on every side; PageSettings
            // margins are in hundredths of an inch.
            PrintDocument.DefaultPageSettings.Landscape = true;
            PrintDocument.DefaultPageSettings.Margins.Top = 50;
            PrintDocument.DefaultPageSettings.Margins.Bottom = 50;
            PrintDocument.DefaultPageSettings.Margins.Left = 50;
            PrintDocument.DefaultPageSettings.Margins.Right = 50;
            // Property edits made in the geometry inspector are routed to
            // Inspector_PropertyValueChanged.
            this._GeometryInspector.Properties.PropertyValueChanged += new PropertyValueChangedEventHandler(Inspector_PropertyValueChanged);
        }

        /// <summary>True to show the toolbar.</summary>
        public bool ShowToolbar {
            get { return toolbar.Visible; }
            set { toolbar.Visible = value; }
        }

        /// <summary>Sets a flag to enbable/disable drawing and transformation tools.</summary>
        public bool TrialMode {
            // TrialMode can only be set. True disables the five tool panels and false enables
            // them.
            set {
                panelAids.Enabled = (value == false);
                panelAnnotation.Enabled = (value == false);
                panelTools.Enabled = (value == false);
                panelPiece.Enabled = (value == false);
                panelStyle.Enabled = (value == false);
            }
        }


        private void RenderBox_Load(object sender, EventArgs e) {
            // The small style panel is moved to the same left position as panelStyle.
            this.panelSmallStyle.Left = this.panelStyle.Left;
            ConstructionValuesChanged();

            // Doing the docking manually allow for faster GUI drawing
            this.surface.Dock = System.Windows.Forms.DockStyle.Fill;
            // FixAspectRatio runs after the surface is set to fill, so it works from the filled
            // size.
            FixAspectRatio();
            // Load system localization for ZenroTix.
            try {
                // The locale name comes from the "Locale" app setting, defaulting to "English".
                // Any exception during loading or localizing is caught, and the controls keep
                // their default text.
                this.srvLocale = new SYTAREX.zennoNia();
                this.srvLocale.LoadLocaleXML(GalmeRix.Properties.Resources.ZenroTix, selnoMex.sytarexRegistry.AppSetting.Load("Locale", "English"));
                this.srvLocale.LocalizeControls(this, toolTips);
                this.srvLocale.LocalizeComponents(this.components);
            } catch (Exception) {
            }
            this.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            this.UpdateToolbarState();
        }

        private void surface_Click(object sender, EventArgs e) {
            // Clicking the surface moves focus to this control.
            this.Focus();
        }

        /// <summary><para>Clears all layers and redlines.</para> <para>Use Clear() in destructors and Closing method instead of
        /// disposing layers since shared layers may be contained in other renderblocks (like print preview).</para></summary>
        public void Clear() {
            // Layers are cleared rather than disposed, as the summary explains. The selection is
            // then cleared and the toolbar updated.
            foreach (esgLayer l in Layers) {
                l.Clear();
            }
            Layers.Clear();
            this.ClearSelection();
            this.UpdateToolbarState();
        }

        /// <summary>Trigger a redraw of the drawing region.</summary>
        public void RefreshDrawing() {
            // The back buffer is marked dirty and the surface is invalidated so the drawing
            // repaints.
            _blnBackBufferDirty = true;
            surface.Invalidate();
        }

        /// <summary>Trigger a redraw of the drawing region.</summary>
        public void InvalidateDrawing() {
            // Only invalidates the surface; surface_MouseLeave uses it to repaint when the
            // crosshair is shown.
            surface.Invalidate();
        }

        private void lockSize_Changed(object sender, EventArgs e) {
            this.UpdateToolbarState();
        }

        private void PrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            // A separate RenderBox from BackgroundRender is sized to the page margin bounds and
            // given the same Extents. FixAspectRatio then fits it to the page.
            RenderBox rb = this.BackgroundRender();
            rb.Width = e.MarginBounds.Width;
            rb.Height = e.MarginBounds.Height;
            rb.Extents = this.Extents;
            rb.FixAspectRatio();
            RectangleF rgn = new RectangleF(0, 0, e.MarginBounds.Width, e.MarginBounds.Height);
            // The clip rectangle starts at (0,0) and is the size of the margin bounds.
            e.Graphics.SetClip(rgn);
            // Don't draw tools (otherwise problem with drag selection marquee left on drawing)
            rb.Render(e.Graphics, false, true);
            // Rulers are printed only when shown on screen, and the print renderer takes over this
            // control's ScaleMode first.
            if (this._blnShowRulers) {
                rb.ScaleMode = this.ScaleMode;
                rb.DrawRulers(e.Graphics);
            }
        }

        private void surface_MouseLeave(object sender, EventArgs e) {
            // Moving the last position off the surface and repainting removes the crosshair; the
            // repaint is skipped when no crosshair is shown.
            this._ptLastMouseLocation = new Point(-1, -1);
            if (this._blnShowCrossHair) {
                this.InvalidateDrawing();
            }
        }

        private void surface_Resize(object sender, EventArgs e) {
            // The back buffer is rebuilt on every resize to match the surface size.
            this.ConstructBackBuffer();
        }

        private void ConstructBackBuffer() {
            // The old bitmap is disposed before it is replaced. A surface with a zero width or
            // height gets a 1x1 bitmap, since Bitmap rejects a zero size.
            if ((imgBackBuffer != null)) {
                imgBackBuffer.Dispose();
                imgBackBuffer = null;
            }
            if (surface.Width < 1 || surface.Height < 1) {
                imgBackBuffer = new Bitmap(1, 1);
            } else {
                imgBackBuffer = new Bitmap(surface.Width, surface.Height);
            }
        }

        private void DrawRulers(Graphics dc) {
            // ptO is the world origin in view pixels. Scale is pixels per world unit, or per 25.4
            // world units in inch mode.
            PointF ptO = this.TransWorldToView(new esgPoint(0, 0));
            float Scale = this.TransWorldToView(1);
            if (_ScaleMode == ScaleUnits.IN) {
                Scale = this.TransWorldToView(25.4f);
            }
            // The transform is reset so the rulers are drawn in plain surface pixels. Any
            // exception while drawing them is caught, and the drawing goes on without them.
            dc.ResetTransform();
            try {
                using (LinearGradientBrush brsh = new LinearGradientBrush(new Point(0, 0), new Point(RULER_SIZE, 0), Color.White, Color.LightGray)) {
                    RectangleF brdr = new System.Drawing.Rectangle(0, 0, RULER_SIZE, surface.Height);
                    dc.FillRectangle(brsh, brdr);
                    // In mm mode labelled ticks come every TEXT_SCALE_FACTOR world units and short
                    // ticks every 1 unit. In other modes Scale is pixels per 25.4 world units,
                    // giving labelled ticks every 1 unit and short ticks every 0.1 unit.
                    if (_ScaleMode == ScaleUnits.mm) {
                        DrawTicsLeft(dc, Scale, ptO.Y, RULER_SIZE, 8, TEXT_SCALE_FACTOR, true);
                        DrawTicsLeft(dc, Scale, ptO.Y, RULER_SIZE, 4, 1.0f, false);
                    } else {
                        DrawTicsLeft(dc, Scale, ptO.Y, RULER_SIZE, 8, 1.0f, true);
                        DrawTicsLeft(dc, Scale, ptO.Y, RULER_SIZE, 4, 0.1f, false);
                    }
                    dc.DrawLine(Pens.Black, RULER_SIZE, surface.Height, RULER_SIZE, 0);
                }
                using (LinearGradientBrush brsh = new LinearGradientBrush(new Point(0, 0), new Point(0, RULER_SIZE), Color.White, Color.LightGray)) {
                    RectangleF brdr = new System.Drawing.Rectangle(0, 0, surface.Width, RULER_SIZE);
                    dc.FillRectangle(brsh, brdr);
                    if (_ScaleMode == ScaleUnits.mm) {
                        DrawTicsTop(dc, Scale, ptO.X, RULER_SIZE, 8, TEXT_SCALE_FACTOR, true);
                        DrawTicsTop(dc, Scale, ptO.X, RULER_SIZE, 4, 1.0f, false);
                    } else {
                        DrawTicsTop(dc, Scale, ptO.X, RULER_SIZE, 8, 1.0f, true);
                        DrawTicsTop(dc, Scale, ptO.X, RULER_SIZE, 4, 0.1f, false);
                    }
                    dc.DrawLine(Pens.Black, 0, RULER_SIZE, surface.Width, RULER_SIZE);
                }
                using (LinearGradientBrush brsh = new LinearGradientBrush(new Point(0, 0), new Point(RULER_SIZE, RULER_SIZE), Color.White, Color.LightGray)) {
                    dc.FillRectangle(brsh, 0, 0, RULER_SIZE, RULER_SIZE);
                    // The corner outline starts at -1,-1, so its left and top edges fall off the
                    // surface and only its right and bottom edges show.
                    dc.DrawRectangle(Pens.Black, -1, -1, RULER_SIZE + 1, RULER_SIZE + 1);
                }
            } catch {
            }
        }

        /// <summary>
        /// Ticks come every Inc = Scale * TicIncrement pixels. Nothing is drawn when Inc is below 4
        /// pixels, and labels appear only when Inc is over 15 pixels.
        /// </summary>
        private void DrawTicsTop(Graphics dc, float Scale, float ZeroLocation, int RulerSize, int TicSize, float TicIncrement, bool ShowLabel) {
            using (StringFormat sf = new StringFormat()) {
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Center;
                float Inc = Scale * TicIncrement;
                if (Inc < 4) {
                    return;
                }
                float X;
                float T = 0;
                // The first tick is placed at or left of the surface edge, in step with the zero
                // tick. For example, with ZeroLocation 130 and Inc 50: T = -ceil(2.6) = -3 and X =
                // 130 - 150 = -20. Ticks then fall at -20, 30, 80, 130, with 130 labelled zero,
                // and the first label is -3 * TicIncrement.
                if (ZeroLocation > 0) {
                    T = (int)(-Math.Ceiling(ZeroLocation / Inc));
                    X = ZeroLocation + (T * Inc);
                    T = T * TicIncrement;
                } else {
                    T = (int)Math.Floor(ZeroLocation / Inc);
                    X = ZeroLocation + (T * Inc);
                    T = T * TicIncrement;
                }
                float MaxWidth = surface.Width;
                float I = X;
                while (I < MaxWidth) {
                    dc.DrawLine(Pens.DimGray, I, RulerSize, I, RulerSize - TicSize);
                    if (ShowLabel) {
                        if (Inc > 15) {
                            if (_ScaleMode == ScaleUnits.IN) {
                                dc.DrawString((T).ToString(), this.Font, Brushes.DimGray, I, 1.0f, sf);
                            } else {
                                dc.DrawString((T).ToString(), this.Font, Brushes.DimGray, I, 1.0f, sf);
                            }
                        }
                        // The label value grows only on labelled passes. It starts from the T
                        // computed above, so it stays matched to the tick position.
                        T += TicIncrement;
                    }
                    I += Inc;
                }
            }
        }

        /// <summary>
        /// Works like DrawTicsTop along the left edge, with the same 4-pixel and 15-pixel limits.
        /// </summary>
        private void DrawTicsLeft(Graphics dc, float Scale, float ZeroLocation, int RulerSize, int TicSize, float TicIncrement, bool ShowLabel) {
            float Inc = Scale * TicIncrement;
            if (Inc < 4) {
                return;
            }
            // Translating to the bottom edge and rotating by -90 maps a drawn point (x, y) to the
            // screen point (y, Height - x). Ticks drawn at y = RulerSize therefore land at the
            // ruler's right edge, and x runs upward from the bottom.
            dc.TranslateTransform(0, surface.Height);
            dc.RotateTransform(-90);
            try {
                // ZeroLocation is turned into a distance from the bottom edge. For example, a
                // surface 400 high with the origin at view Y 100 gives 300.
                ZeroLocation = surface.Height - ZeroLocation;
                using (StringFormat sf = new StringFormat()) {
                    sf.LineAlignment = StringAlignment.Near;
                    sf.Alignment = StringAlignment.Center;
                    float X;
                    float T = 0;
                    if (ZeroLocation > 0) {
                        T = (int)(-Math.Ceiling(ZeroLocation / Inc));
                        X = ZeroLocation + (T * Inc);
                        T = T * TicIncrement;
                    } else {
                        T = (int)Math.Floor(ZeroLocation / Inc);
                        X = ZeroLocation + (T * Inc);
                        T = T * TicIncrement;
                    }
                    float MaxWidth = surface.Height;
                    float I = X;
                    while (I < MaxWidth) {
                        dc.DrawLine(Pens.DimGray, I, RulerSize, I, RulerSize - TicSize);
                        if (ShowLabel) {
                            if (Inc > 15) {
                                if (_ScaleMode == ScaleUnits.IN) {
                                    dc.DrawString((T).ToString(), this.Font, Brushes.DimGray, I, 1.0f, sf);
                                } else {
                                    dc.DrawString((T).ToString(), this.Font, Brushes.DimGray, I, 1.0f, sf);
                                }
                            }

                            T += TicIncrement;
                        }
                        I += Inc;
                    }
                }
            } catch {
            }
            // The transform is reset after the rotated drawing so later drawing is not rotated.
            // The early return above happens before any transform is applied.
            dc.ResetTransform();
        }
    }
}
