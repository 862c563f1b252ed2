/*
 * Maps a drawing between world coordinates held in Extents, where Y grows upward, and pixels on
 * the surface control, where Y grows downward. Zoom, fit, rendering, export, clipboard and
 * in-place text editing are built on that mapping. Fit takes the union of layer extents, pads it,
 * and has FixAspectRatio widen it to the surface's proportions. Every TransWorldToView and
 * TransViewToWorld call reads Extents and the surface size, so the two axes agree only after that
 * step. Exports reuse Render on a second RenderBox from BackgroundRender, which shares this
 * control's layers and redlines. Key events go to the tool in Tools indexed by _ActiveTool.
 */
using galdeVo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;

namespace GalmeRix
{
    public partial class RenderBox : UserControl, IFormatReadout
    {
        /// <summary>
        /// LockBitmaps is set to the opposite of the button's checked state, then the toolbar is
        /// resynchronised and the drawing redrawn so the change shows at once.
        /// </summary>
        private void cmdRedlineBitmapLock_Click(object sender, System.EventArgs e)
        {
            Redlines.LockBitmaps = !cmdRedlineBitmapLock.Checked;
            UpdateToolbarState();
            RefreshDrawing();
        }
        public void OnKeyUp(object sender, KeyEventArgs e)
        {
        }
        internal string GetDimensionFormat(float Measurement)
        {
            // The handler is read into a local before the null test, so a handler removed between
            // the test and the call cannot cause a null invocation.
            FormatDimensionArgs value = this._FormatDimension;
            if (value != null)
            {
                return value(this, Measurement);
            }
            // Without a custom formatter the value gets two decimals and a millimetre suffix, for
            // example 12.5 becomes "12.50 mm".
            return Measurement.ToString("0.00 mm");
        }
        internal string GetPolyDimensionFormat(double Length)
        {
            // Same fallback pattern as GetDimensionFormat, for polyline lengths passed as double.
            FormatPolyDimensionArgs value = this._FormatPolyDimension;
            if (value != null)
            {
                return value(this, Length);
            }
            return Length.ToString("0.00 mm");
        }
        /// <summary>
        /// Fits the drawing to the control size based on the selected drawing center.
        /// </summary>
        public void Fit()
        {
            // Centre alignment makes FixAspectRatio split any vertical slack evenly above and
            // below the drawing.
            Fit(FitAlignment.Center);
        }
        /// <summary>
        /// Fits the drawing to the control size based on the positioning you specify.
        /// </summary>
        /// <param name="Alignment"></param>
        public void Fit(FitAlignment Alignment)
        {
            // Any exception leaves the view as it was at the point of failure, with no message.
            try
            {
                // An empty drawing has no extents to fit: the view stays on its sheet.
                if (this.LayerExtents.IsEmpty)
                {
                    return;
                }
                // Starts from the combined extents of the layers, replacing whatever view was
                // current.
                Extents = this.LayerExtents;
                // Pad is in pixels. Dividing by ScaleFactor, which is computed from the extents
                // just assigned, turns it into world units. With Pad 10 and 2 pixels per unit, 5
                // units are added on every side.
                double padding = this.Pad / this.ScaleFactor;
                // Top grows and Bottom shrinks because world Y increases upward, so both moves
                // enlarge the region.
                Extents.Top += padding;
                Extents.Left -= padding;
                Extents.Bottom -= padding;
                Extents.Right += padding;
                // Stored before FixAspectRatio, which reads it to decide where vertical slack
                // goes.
                this.mFitAlignment = Alignment;
                if (_blnShowRulers)
                {
                    // Ruler space is reserved only on the top and left edges. ScaleFactor here is
                    // recomputed from the already padded extents.
                    Extents.Top += RULER_SIZE / this.ScaleFactor;
                    Extents.Left -= RULER_SIZE / this.ScaleFactor;
                }
                // Widens the padded extents to the surface's proportions so the X and Y scales
                // match. Without it the drawing would be stretched.
                this.FixAspectRatio();
                this.RefreshDrawing();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zooms the drawing by a given factor.
        /// </summary>
        /// <param name="Factor">Use a factor less than 1 to zoom in.  Use a factor greater than 1 to zoom out.</param>
        public void Zoom(float Factor)
        {
            // _Zoom scales width and height by Factor while keeping Left and Top. CenterAt is then
            // given the current Extents to reposition the region before it replaces the view. A
            // factor of 0.85 on a view 100 units wide shows 85 units.
            esgRegion r = _Zoom(Factor);
            r.CenterAt(ref Extents);
            Extents = r;
            RefreshDrawing();
        }
        /// <summary>
        /// Zooms the drawing by a given factor.  The center point of the control will be reset to the coordinates supplied.
        /// </summary>
        /// <param name="Factor">Use a factor less than 1 to zoom in. Use a factor greater than 1 to zoom out.</param>
        /// <param name="Center">The coordinates to center the zoom on.</param>
        public void Zoom(float Factor, esgPoint Center)
        {
            esgRegion thisExtents = _Zoom(Factor);
            // The scaled region is centred on the given world point.
            thisExtents.CenterAt(Center);
            Extents = thisExtents;
            RefreshDrawing();
        }
        /// <summary>
        /// The reciprocal of the zoom function.
        /// </summary>
        /// <param name="Factor">Use a factor greater than 1 to zoom in.</param>
        public void ZoomIn(float Factor)
        {
            // Passes the reciprocal, so ZoomIn(2) calls Zoom(0.5) and halves the visible width and
            // height.
            Zoom(1F / Factor);
        }
        /// <summary>
        /// Zooms the drawing out by a given factor.
        /// </summary>
        /// <param name="Factor">Use a factor greater than 1 to zoom out.</param>
        public void ZoomOut(float Factor)
        {
            // Factor passes through unchanged, so ZoomOut(2) doubles the visible width and height.
            Zoom(Factor);
        }
        #region "Declarations and Basic Properties"
        /// <summary>
        /// When true, the default user editing menu appears when pressing the right mouse button inside the render window.
        /// </summary>
        public bool EditRedlineMenu
        {
            get
            {
                return _blnEditRedlineMenu;
            }
            set
            {
                _blnEditRedlineMenu = value;
            }
        }
        /// <summary>
        /// For advanced image processing programs, when true, the user can set a marker on the control for alignment comparisons.
        /// </summary>
        public bool ShowAlignmentMarker
        {
            get
            {
                return _blnShowAlignmentMarker;
            }
            set
            {
                _blnShowAlignmentMarker = value;
            }
        }

        /// <summary>
        /// When true, the control will draw a ruler display on the top and left portions of the control for alignment purposes.
        /// </summary>
        public bool ShowRulers
        {
            get
            {
                return _blnShowRulers;
            }
            // The setter only stores the flag and neither redraws nor refits. Fit reads it to
            // reserve ruler space.
            set
            {
                _blnShowRulers = value;
            }
        }

        /// <summary>
        /// When true, the control will draw a grid display in addition to the regular layers.
        /// </summary>
        public bool ShowGrid
        {
            get
            {
                return _blnShowGrid;
            }
            set
            {
                _blnShowGrid = value;
            }
        }

        /// <summary>
        /// For advanced image alignment software, when true, users will see an overlay crosshair on the control with the actual mouse buttons hidden.
        /// </summary>
        public bool ShowCrossHair
        {
            get
            {
                return _blnShowCrossHair;
            }
            set
            {
                _blnShowCrossHair = value;
            }
        }
        public bool ShowGridAxis
        {
            get
            {
                return _blnShowGridAxis;
            }
            set
            {
                _blnShowGridAxis = value;
            }
        }
        /// <summary>
        /// Set a valid esgTool to this variable to take advantage of user enhanced tools.
        /// </summary>
        public esgTools ActiveTool
        {
            get
            {
                return _ActiveTool;
            }
            set
            {
                // Selection is cleared and redrawn before the switch, so the outgoing tool's
                // handles disappear first.
                Redlines.UnselectAll();
                RefreshDrawing();
                ChangeTool(value);
                // A click point recorded under the previous tool is not carried over to the new
                // one.
                ptLastClicked.Invalidate();
                if (_ToolChanged != null)
                {
                    // The event is raised with null event arguments, so handlers cannot rely on
                    // them.
                    _ToolChanged(this, null);
                }
                // Listeners hear of the cleared selection only after the tool has changed. The
                // control then takes focus.
                SelectionChanged();
                Focus();
            }
        }
        /// <summary>
        /// When true, the control will draw a black rectangle around the outside of itself.
        /// </summary>
        public bool DrawBorder
        {
            get
            {
                return mblnBorder;
            }
            set
            {
                mblnBorder = value;
                // Invalidate repaints, so the border appears or disappears at once, unlike the
                // plain flag setters above.
                Invalidate();
            }
        }

        /// <summary>
        /// The ration between the world coordinates and the control coordinates.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                // Uses the whole control size minus one pixel, not the surface size used by
                // FixAspectRatio and the Trans methods.
                double viewWidth = this.Width - 1;
                double viewHeight = this.Height - 1;
                // Gives pixels per world unit: the width ratio, unless the height would then
                // overflow, in which case the smaller height ratio. For a 401 by 201 control and
                // 100 by 100 extents, 400/100 gives 4; 100×4 exceeds 200, so the result is 200/100
                // = 2.
                double result = viewWidth / this.Extents.Width;
                if (this.Extents.Height * result > viewHeight)
                {
                    result = viewHeight / this.Extents.Height;
                }
                return result;
            }
        }
        #endregion
        #region "Tool Management and Drawing"
        /// <summary>
        /// Called internally to stop the current tool and start another tool.
        /// </summary>
        /// <param name="NewTool"></param>
        internal void ChangeTool(esgTools NewTool)
        {
            // Tools is indexed by the enum's integer value, so each esgTools value needs an entry
            // at that position.
            GalmeRix.Tools.esgTool tool = Tools[(int)_ActiveTool];
            // The old tool is stopped before _ActiveTool changes, so Stop runs on the tool being
            // left. Choosing the current tool again stops and re-initialises it.
            tool.Stop(this);
            _ActiveTool = NewTool;
            tool = Tools[(int)_ActiveTool];
            tool.Init(this);
            // The cursor is taken from the new tool after its Init.
            UpdateMouseCursor();
        }

        private void Render(Graphics dc)
        {
            // Normal painting follows DrawBorder and clears the background first.
            Render(dc, mblnBorder, true);
        }

        private void Render(Graphics dc, bool Border, bool Clear)
        {
            // Any exception ends the frame silently, leaving whatever was drawn so far.
            try
            {
                if (Clear)
                {
                    // Metafile exports pass Clear false, so no background rectangle is recorded.
                    dc.FillRectangle(new SolidBrush(this.BackColor), 0, 0, this.Width, this.Height);
                }
                // Read once per frame. Round handles on single shapes are drawn only when exactly
                // one item is selected.
                bool blnSingleSelection = Redlines.SingleItemSelected;
                if (_blnShowBitmaps && Redlines != null)
                {
                    // Redline bitmaps are drawn first, under the grid and every layer.
                    RenderLayer(dc, Redlines.Bitmaps, blnSingleSelection);
                }
                RenderGrid(dc);
                // When there are no layers, or RedlinePaintIndex is past the last one, the
                // redlines are drawn here before the loop, so every layer paints over them.
                if ((Layers.Count == 0) || (RedlinePaintIndex > (Layers.Count - 1)))
                {
                    if ((Redlines != null))
                    {
                        // ShowAnnotations chooses between all redline vectors and only the
                        // reflective subset.
                        if (ShowAnnotations)
                        {
                            RenderLayer(dc, Redlines.Vectors, blnSingleSelection);
                        }
                        else
                        {
                            RenderLayer(dc, Redlines.Reflective, blnSingleSelection);
                        }
                    }
                }
                for (int i = 0; i < Layers.Count; i++)
                {
                    // Otherwise the redlines are drawn just before the layer at RedlinePaintIndex.
                    // That layer and later ones cover them; earlier ones lie beneath.
                    if ((i == RedlinePaintIndex) && (Redlines != null))
                    {
                        if (ShowAnnotations)
                        {
                            RenderLayer(dc, Redlines.Vectors, blnSingleSelection);
                        }
                        else
                        {
                            RenderLayer(dc, Redlines.Reflective, blnSingleSelection);
                        }
                    }
                    RenderLayer(dc, Layers[i], blnSingleSelection);
                }
                // The marker is a 6-pixel filled dot with a 12-pixel cross centred on the point's
                // view position.
                if ((ptMarkerAlignment.IsValid) && (_blnShowAlignmentMarker))
                {
                    esgPoint p = TransWorldToView(ptMarkerAlignment);
                    dc.FillEllipse(new SolidBrush(Color.DarkBlue), (float)p.X - 3, (float)p.Y - 3, 6, 6);
                    dc.DrawEllipse(Pens.DarkBlue, (float)p.X - 3, (float)p.Y - 3, 6, 6);
                    dc.DrawLine(Pens.DarkBlue, (float)p.X, (float)p.Y - 6, (float)p.X, (float)p.Y + 6);
                    dc.DrawLine(Pens.DarkBlue, (float)p.X - 6, (float)p.Y, (float)p.X + 6, (float)p.Y);
                }
                if (Border)
                {
                    // Antialiasing is switched off so the 1-pixel border is crisp. Width - 1 and
                    // Height - 1 keep the right and bottom edges inside the control.
                    dc.SmoothingMode = SmoothingMode.None;
                    dc.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
                }
                // A group selection is outlined and given square handles last, on top of
                // everything else.
                esgGroup g = Redlines.SelectionGroup;
                if (g != null)
                {
                    g.DrawMBR(this, dc);
                    DrawHandles(dc, g, false);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        private void RenderLayer(Graphics dc, System.Collections.IEnumerable Layer, bool bDrawSelectionHandles)
        {
            // A null layer is skipped without drawing.
            if (Layer == null) { return; }
            // Set on every call, since Render switches smoothing off for the border later in a
            // frame.
            dc.SmoothingMode = SmoothingMode.AntiAlias;
            dc.TextRenderingHint = TextRenderingHint.AntiAlias;
            foreach (esgGraphic g in Layer)
            {
                try
                {
                    // A failing shape is skipped so the rest of the layer still draws. Its handles
                    // are still drawn if it is selected.
                    g.Draw(this, dc);
                }
                catch (Exception)
                {
                }
                if (g.Selected)
                {
                    if (bDrawSelectionHandles)
                    {
                        DrawHandles(dc, g, true);
                    }
                }
            }
        }
        #region "Event Drawing Code"
        internal void DrawHandles(Graphics dc, esgGraphic Graphic, bool StyleRound)
        {
            PointF p;
            // Handle indices run from 1 to HandleCount inclusive.
            for (int i = 1; i <= Graphic.HandleCount; i++)
            {
                p = TransWorldToView(Graphic.GetHandle(i));
                // The box is HANDLE_WIDTH square, with its corner HANDLE_PAD left of and above the
                // handle, so it is centred when HANDLE_PAD is half of HANDLE_WIDTH.
                Rectangle r = new Rectangle((int)(p.X - HANDLE_PAD), (int)(p.Y - HANDLE_PAD), HANDLE_WIDTH, HANDLE_WIDTH);
                // Round handles mark single shapes in RenderLayer; square ones mark a group
                // selection in Render.
                if (StyleRound)
                {
                    dc.FillEllipse(brushHandle, r);
                    dc.DrawEllipse(penHandle, r);
                }
                else
                {
                    dc.FillRectangle(brushHandle, r);
                    dc.DrawRectangle(penHandle, r);
                }
            }
        }
        #endregion
        #region "Mouse and Key Code"
        public void RenderBox_Resize(System.Object sender, System.EventArgs e)
        {
            // Extents are refitted to the new surface proportions before the toolbar panels are
            // laid out.
            FixAspectRatio();
            Rectangle rectClient = this.ClientRectangle;
            int styleMinWidth = 1032;
            int editMinWidth = 1208;
            int panelGap = 6;
            // Panels drop out as the control narrows. Below 1032 pixels both the edit and style
            // panels hide; from 1032 to 1207 only style shows; from 1208 both show. A 1100-pixel
            // control shows the style panel but not the edit panel.
            if (rectClient.Width < styleMinWidth)
            {
                this.panelEdit.Visible = false;
                this.panelStyle.Visible = false;
            }
            else if (this.ClientRectangle.Width < editMinWidth)
            {
                this.panelEdit.Visible = false;
                this.panelStyle.Visible = true;
            }
            else
            {
                this.panelEdit.Visible = true;
                this.panelStyle.Visible = true;
            }
            // The piece panel follows the edit panel when that is visible, otherwise the tools
            // panel. The annotation, aids and style panels then chain to its right with 6-pixel
            // gaps.
            if (rectClient.Width >= editMinWidth)
            {
                this.panelPiece.Left = this.panelEdit.Right + panelGap;
            }
            else
            {
                this.panelPiece.Left = this.panelTools.Right + panelGap;
            }
            this.panelAnnotation.Left = this.panelPiece.Right + panelGap;
            this.panelAids.Left = this.panelAnnotation.Right + panelGap;
            this.panelStyle.Left = this.panelAids.Right + panelGap;
            // The small style panel shares the full style panel's left edge.
            this.panelSmallStyle.Left = this.panelStyle.Left;
        }
        private void MouseWheelEvent(object sender, MouseEventArgs e)
        {
            // The mouse position is converted to world coordinates before zooming, because the
            // zoom changes Extents and with it the mapping.
            esgPoint pt = TransViewToWorld((PointF)new esgPoint(e.X, e.Y));
            // Wheel up shows 85% of the current width and height. Wheel down uses 1/0.85, about
            // 1.18, so one notch each way returns to the same size. A delta of zero does nothing.
            if ((e.Delta > 0))
            {
                // CenterMouse centres the new view on the point under the cursor. CenterScreen
                // uses the overload that does not take that point.
                if (_MouseWheelMode == MouseZoomModes.CenterMouse)
                {
                    Zoom(0.85F, pt);
                }
                else
                {
                    Zoom(0.85F);
                }
            }
            if (e.Delta < 0)
            {
                if (_MouseWheelMode == MouseZoomModes.CenterMouse)
                {
                    Zoom(1.0F / 0.85F, pt);
                }
                else
                {
                    Zoom(1.0F / 0.85F);
                }
            }
        }

        private void cmdZoomFit_Click(object sender, System.EventArgs e)
        {
            Fit();
        }
        #endregion
        #region "Creating Static Snapshots"
        public void ExportToFile(string FileName, int Width, int Height)
        {
            // Exact size, no watermark, quality 100.
            ExportToFile(FileName, Width, Height, false, 100);
        }

        public void ExportToFile(string FileName, int Width, bool Watermark)
        {
            // A height of 0 makes the height follow the drawing's aspect ratio.
            ExportToFile(FileName, Width, 0, Watermark, 100);
        }

        public void ExportToFile(string FileName, int Width, int Height, bool Watermark, int Quality)
        {
            string sExt = selnoMex.sytarexFileSpec.ExtractExtn(FileName);
            // A DXF extension, in any letter case, writes vector data and ignores size and
            // watermark.
            if (string.Compare(sExt, "DXF", true) == 0)
            {
                ExportDXF(FileName); return;
            }
            ImageFormat fmt = GetImageFormat(FileName);
            // The copy shares this control's layers and redlines, and BackgroundRender clears the
            // selection first.
            RenderBox Rndr = BackgroundRender(Width);
            if (Height > 0)
            {
                // A positive Height is used as given.
                Rndr.Width = Width; Rndr.Height = Height;
            }
            else
            {
                Rndr.Width = Width;
                // Otherwise the height follows the layer extents' aspect. Width 800 with extents
                // 200 wide and 100 high gives 400.
                esgRegion r = Rndr.LayerExtents;
                Rndr.Height = (int)(Rndr.Width * (r.Height / r.Width));
                // A negative computed height falls back to 10 by 10.
                if (Rndr.Height < 0) { Rndr.Width = Rndr.Height = 10; }
                // A negative Height acts as a ceiling: with Height -300 the 400 above becomes 300,
                // and the width stays 800.
                if (Height < 0)
                {
                    Height = -Height;
                    if (Rndr.Height > Height) { Rndr.Height = Height; }
                }
            }
            // Fitting after sizing makes the drawing fill the chosen image size.
            Rndr.Fit();
            try
            {
                if (fmt == ImageFormat.Emf || fmt == ImageFormat.Wmf)
                {
                    // This control's screen device context serves only as the metafile's
                    // reference. It is released and disposed before recording starts.
                    Graphics dc = this.CreateGraphics();
                    IntPtr hdc = dc.GetHdc();
                    Metafile mf = new Metafile(hdc, EmfType.EmfPlusOnly);
                    dc.ReleaseHdc(hdc);
                    dc.Dispose();
                    dc = Graphics.FromImage(mf);
                    // No border and no background fill are recorded into the metafile.
                    Rndr.Render(dc, false, false);
                    // The recording ends when its Graphics is disposed; only then does the metafile hold the drawing.
                    dc.Dispose();
                    mf.Save(FileName, fmt);
                }
                else
                {
                    // Sizes below 1 pixel are replaced by 10 by 10, since Bitmap needs positive
                    // dimensions.
                    if (Rndr.Width < 1 || Rndr.Height < 1) { Rndr.Width = Rndr.Height = 10; }
                    Bitmap bmp = new Bitmap(Rndr.Width, Rndr.Height);
                    Graphics dc = Graphics.FromImage(bmp);
                    Rndr.Render(dc, false, true);
                    if (Watermark) { AddImageTag(dc); }
                    // The saved format follows the file extension chosen by GetImageFormat.
                    bmp.Save(FileName, fmt);
                }
            }
            catch (Exception)
            {
                // The caller is told that the file was not written.
                throw;
            }
        }
        /// <summary>
        /// Called internally to determine the image format from a valid file specification.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        private static ImageFormat GetImageFormat(string FileName)
        {
            // A missing dot, or one only at the first character, gives BMP. The last dot anywhere
            // in the path is used, so a dotted folder holding an extensionless file yields a
            // non-matching string and also gives BMP.
            if (FileName.LastIndexOf(".") <= 0) { return ImageFormat.Bmp; }
            // Lowercased so ".PNG" and ".png" match. For "plan.JPEG" the key is ".jpeg" and JPEG
            // is chosen.
            string Extn = FileName.Substring(FileName.LastIndexOf(".")).ToLower();
            switch (Extn)
            {
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".emf":
                    return ImageFormat.Emf;
                case ".exif":
                    return ImageFormat.Exif;
                case ".gif":
                    return ImageFormat.Gif;
                case ".ico":
                    return ImageFormat.Icon;
                case ".jpg":
                    return ImageFormat.Jpeg;
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".png":
                    return ImageFormat.Png;
                case ".tif":
                    return ImageFormat.Tiff;
                case ".wmf":
                    return ImageFormat.Wmf;
                default:
                    return ImageFormat.Bmp;
            }
        }
        public void ExportDXF(string FileName)
        {
            // Every layer is exported, with the redlines added as the last layer, using full
            // rather than simplified geometry.
            List<esgLayer> lstLayers = new List<esgLayer>();
            lstLayers.AddRange(this.Layers);
            lstLayers.Add(this.Redlines);
            // SwapXY is not set here, so a value left by the four-argument overload stays in
            // effect.
            DXF.SimpleExport = false;
            DXF.ExportDXF(FileName, lstLayers);
            lstLayers.Clear();
        }
        public void ExportDXF(string FileName, List<esgLayer> Layers, bool SwapXY, bool SimpleGeometry)
        {
            // Both options stay set on DXF after this call and affect later exports.
            DXF.SwapXY = SwapXY;
            DXF.SimpleExport = SimpleGeometry;
            DXF.ExportDXF(FileName, Layers);
        }
        private static void SaveJpeg(string path, Image img, int quality)
        {
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");

            // Encoder parameter for image quality
            EncoderParameter qualityParam =
                new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            // Jpeg image codec
            ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");

            // One parameter carries the 0–100 quality to the JPEG encoder found by MIME type.
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;
            img.Save(path, jpegCodec, encoderParams);
        }

        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // A linear search by exact, case-sensitive MIME string. It returns null when no
            // installed encoder matches.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; j++)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        #endregion
        #region "Clears Selection from all Layers"
        public void ClearSelection()
        {
            // Redlines may be null; the other layers are always walked. Toolbar state is
            // refreshed, but the drawing is not redrawn.
            if (Redlines != null)
            {
                Redlines.UnselectAll();
            }
            foreach (esgLayer lyr in Layers)
            {
                lyr.UnselectAll();
            }
            UpdateToolbarState();
        }
        #endregion
        #region "Support Methods"
        private RenderBox BackgroundRender()
        {
            return BackgroundRender(this.Width);
        }
        private RenderBox BackgroundRender(int Width)
        {
            // Selection is cleared first because the copy draws the same redlines, and selected
            // shapes would otherwise carry their handles into the output.
            ClearSelection();
            esgRegion ext = LayerExtents;
            RenderBox Rndr = new RenderBox();
            Rndr.FormatDimension += this._FormatDimension;
            // The copy takes the surface size. Its height is then set from the layer extents'
            // aspect so its proportions match the drawing.
            Rndr.Size = this.surface.Size;
            Rndr.Width = this.surface.Width;
            Rndr.ShowRulers = false;
            Rndr.Height = (int)(Rndr.Width / ext.Width * ext.Height);
            Rndr.Refresh();
            // The copy is given this control's layer list and redline layer, not separate ones.
            Rndr.Layers = this.Layers;
            Rndr.Redlines = this.Redlines;
            Rndr.surface.Dock = DockStyle.Fill;
            // The copy starts from the current view's extents and padding, which callers may
            // replace by calling Fit.
            Rndr.Extents = Extents;
            Rndr.Pad = this.Pad;
            Rndr.RefreshDrawing();
            return Rndr;
        }
        private RenderBox BackgroundRender(int Width, int Height)
        {
            esgRegion ext = LayerExtents;
            RenderBox Rndr = new RenderBox();
            // Hiding the toolbar lets the docked surface fill the requested size.
            Rndr.toolbar.Visible = false;
            Rndr.surface.Dock = DockStyle.Fill;
            Rndr.FormatDimension += this._FormatDimension;
            Rndr.Size = this.Size;
            Rndr.Width = Width;
            Rndr.Height = Height;
            Rndr.Layers = Layers;
            Rndr.Redlines = Redlines;
            // Unlike the one-argument form, this copy is fitted to the whole drawing and does not
            // clear the selection.
            Rndr.Fit();
            return Rndr;
        }
        /// <summary>
        /// Called internally to add txttag to images.
        /// </summary>
        /// <param name="dc"></param>
        private void AddImageTag(Graphics dc)
        {
        }
        #endregion
        #region "Clipboard Code"
        public void CopyBitmapToClipboard()
        {
            // Captures the current view at the surface's size, with background and without border.
            Bitmap TempImage = new Bitmap(this.surface.Width, this.surface.Height);
            Graphics dc = Graphics.FromImage(TempImage);
            Render(dc, false, true);
            AddImageTag(dc);
            System.Windows.Forms.Clipboard.SetImage(TempImage);
        }
        public Bitmap CopyBitmap(int Width, int Height)
        {
            return CopyBitmap(Width, Height, true);
        }

        public Bitmap CopyBitmap(int Width, int Height, bool Fit)
        {
            // The caller owns the returned bitmap; the temporary RenderBox is disposed here.
            RenderBox Sized = BackgroundRender(Width, Height);
            Bitmap TempImage = new Bitmap(Width, Height);
            Graphics dc = Graphics.FromImage(TempImage);
            // With Fit false, the copy keeps the extents BackgroundRender gave it.
            if (Fit) { Sized.Fit(); }
            Sized.Render(dc, false, true);
            AddImageTag(dc);
            Sized.Dispose();
            return TempImage;
        }
        public void CopyMetafileToClipboard(EmfType MetafileType)
        {
            //Copy of the drawing to emetafile w/ a temporaray graphics path
            RenderBox Rndr = this.BackgroundRender();
            // Uses the same metafile recording as ExportToFile, with the caller's EMF type.
            Graphics dc = this.CreateGraphics();
            IntPtr hdc = dc.GetHdc();
            Metafile mf = new Metafile(hdc, MetafileType);
            dc.ReleaseHdc(hdc);
            dc.Dispose();
            dc = Graphics.FromImage(mf);
            Rndr.Render(dc, false, false);
            dc.Dispose();

            //Begin Clipboard code
            IntPtr HWMF;
            IntPtr CWMF;
            bool res;
            IntPtr hwnd = this.Handle;
            // GetHenhmetafile hands back the GDI handle of the recording; the Metafile object is
            // not usable for drawing after that.
            HWMF = mf.GetHenhmetafile();
            if (!HWMF.Equals(new IntPtr(0)))
            {
                // A null file name makes an in-memory copy. That copy, not the original, goes to
                // the clipboard, which owns it after SetClipboardData.
                CWMF = CopyEnhMetaFile(HWMF, new IntPtr(0));
                if (!CWMF.Equals(new IntPtr(0)))
                {
                    res = OpenClipboard(hwnd);
                    if (res)
                    {
                        res = EmptyClipboard();
                        if (res)
                        {
                            // 14 is the standard Windows clipboard format for an enhanced
                            // metafile.
                            SetClipboardData(14, CWMF);
                            CloseClipboard();
                        }
                    }
                }
                // The original handle is freed here whether or not the clipboard accepted the
                // copy.
                DeleteEnhMetaFile(HWMF);
            }
            Rndr.Dispose();
        }
        #endregion
        #region "Zoom and Pan Methods"
        private esgRegion LayerExtents
        {
            get
            {
                // Starts empty and grows by each layer's freshly refreshed extents, so every read
                // reflects the current content.
                esgRegion RET = esgRegion.Empty;
                foreach (esgLayer lyr in this.Layers)
                {
                    RET.UpdateExtents(lyr.RefreshExtents());
                }
                if (Redlines != null)
                {
                    // Redlines count only when they hold items and are visible. Hidden or empty
                    // redlines do not affect Fit or exports.
                    if ((Redlines.Count > 0) && (Redlines.Visible == true))
                    {
                        RET.UpdateExtents(Redlines.RefreshExtents());
                    }
                }
                return RET;
            }
        }
            #endregion
        #region "Public Interface"

        public bool AllowCopyPaste
        {
            get
            {
                return _blnAllowCopyPaste;
            }
            set
            {
                _blnAllowCopyPaste = value;
            }
        }

        /// <summary>
        /// When false, Render draws only the reflective redlines. Setting the flag does not redraw.
        /// </summary>
        public bool ShowAnnotations
        {
            get
            {
                return _blnShowAnnotations;
            }
            set
            {
                _blnShowAnnotations = value;
            }
        }

        public bool ShowBitmaps
        {
            get
            {
                return _blnShowBitmaps;
            }
            set
            {
                _blnShowBitmaps = value;
            }
        }

        public bool SelectionBox
        {
            get
            {
                return _blnSelectionBox;
            }
            set
            {
                _blnSelectionBox = value;
            }
        }

        public ScaleUnits ScaleMode
        {
            get
            {
                return _ScaleMode;
            }
            set
            {
                _ScaleMode = value;
            }
        }

        public RenderBox.MouseZoomModes MouseWheelMode
        {
            get
            {
                return _MouseWheelMode;
            }
            set
            {
                _MouseWheelMode = value;
            }
        }

        #endregion
        #region "Super Zoom"
        private esgRegion _Zoom(float Factor)
        {
            // Works on a clone, so Extents is untouched until the caller assigns the result.
            esgRegion r = Extents.Clone();
            // Left and Top stay fixed while Right and Bottom move. With Left 0, Top 100, width
            // 200, height 100 and factor 0.5, Right becomes 100 and Bottom 50. Bottom is Top minus
            // the height because world Y increases upward.
            r.Right = r.Left + r.Width * Factor;
            r.Bottom = r.Top - r.Height * Factor;
            return r;
        }
        #endregion
        #region "Transformations - Zoom and Pan Code"
        /// <summary>
        /// Transformation code that relies on the current layer extents for its calculations.
        /// </summary>
        internal void FixAspectRatio()
        {
            // Uses the surface size, so the fitted proportions match the scale the Trans methods
            // use.
            double viewWidth = surface.Width;
            double viewHeight = surface.Height;
            // Tries the width-limited scale first. If the height would then overflow, height
            // limits instead and the width absorbs the slack.
            double result = viewWidth / Extents.Width;
            if ((Extents.Height * result > viewHeight))
            {
                result = viewHeight / Extents.Height;
                // Horizontal slack is shared equally left and right. With a 400×200 surface and
                // 100×100 extents, scale 4 overflows, so the scale becomes 2 and p is
                // ((400-200)/2)/2 = 50, widening the extents to 200 units.
                double p = ((viewWidth - Extents.Width * result) / result) / 2;
                Extents.Right = Extents.Right + p;
                Extents.Left = Extents.Left - p;
            }
            else
            {
                // With a 400×400 surface and 100×50 extents, scale 4 gives a height of 200, which
                // fits. p is ((400-200)/4)/2 = 25, so centred fitting adds 25 above and 25 below,
                // giving 100 units high.
                double p = ((viewHeight - Extents.Height * result) / result) / 2;
                // Alignment only chooses where vertical slack goes. Top keeps the top edge and
                // puts all 2p below; Bottom keeps the bottom edge and puts it above. Horizontal
                // slack is always centred.
                if (mFitAlignment == FitAlignment.Top)
                {
                    Extents.Bottom = Extents.Bottom - p * 2;
                }
                else if (mFitAlignment == FitAlignment.Bottom)
                {
                    Extents.Top = Extents.Top + p * 2;
                }
                else
                {
                    Extents.Bottom = Extents.Bottom - p; Extents.Top = Extents.Top + p;
                }
            }
        }
        #endregion
        #region "Transformation Code"
        /// <summary>
        /// Transforms a list of points from the world to the document view.
        /// </summary>
        /// <param name="thePoints"></param>
        /// <returns></returns>
        public PointF[] TransWorldToView(List<esgPoint> thePoints)
        {
            // One output point per input, in the same order.
            PointF[] Result = new PointF[thePoints.Count];
            for (int i = 0; i < thePoints.Count; i++)
            {
                Result[i] = TransWorldToView(thePoints[i]);
            }
            return Result;
        }
        /// <summary>
        /// A ration of the control size to the drawing size.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public float TransformScale
        {
            get
            {
                // Uses the full control width, not the surface width the point transforms use.
                return (float)(Width / Extents.Width);
            }
        }
        /// <summary>
        /// Transforms a point from the world coordinates to the control coordinates.
        /// </summary>
        /// <param name="thePoint"></param>
        /// <returns></returns>
        public PointF TransWorldToView(esgPoint thePoint)
        {
            // X is scaled from Extents.Left. Y is flipped so Extents.Bottom maps to surface.Height
            // and Extents.Top to 0. With extents Left 0, Bottom 0, 100×50 and a 400×200 surface,
            // world (25, 10) becomes (100, 160). X and Y use separate scales that agree only after
            // FixAspectRatio.
            return new PointF((float)(surface.Width / Extents.Width * (thePoint.X - Extents.Left)), (float)(surface.Height - (surface.Height / Extents.Height * (thePoint.Y - Extents.Bottom))));
        }
        /// <summary>
        /// Transforms a single linear measurement from the world scale into the control scale.
        /// </summary>
        /// <param name="Distance"></param>
        /// <returns></returns>
        public float TransWorldToView(float Distance)
        {
            // Distances use the horizontal scale only.
            return (float)(surface.Width / Extents.Width * Distance);
        }

        public double TransWorldToView(double Distance)
        {
            return surface.Width / Extents.Width * Distance;
        }
        /// <summary>
        /// Transforms a rectle from the drawing coordinates into the view coordinates.
        /// </summary>
        /// <param name="theRectangle"></param>
        /// <returns></returns>
        public RectangleF TransWorldToView(RectangleF theRectangle)
        {
            // The location is taken as the top-left corner in world terms, so the opposite corner
            // lies below it at Y minus Height.
            PointF p1 = TransWorldToView((esgPoint)theRectangle.Location);
            PointF p2 = TransWorldToView((esgPoint)new PointF(theRectangle.X + theRectangle.Width, theRectangle.Location.Y - theRectangle.Height));
            PointF p3 = new PointF();
            if (p1.X < p2.X) { p3.X = p1.X; } else { p3.X = p2.X; }
            if (p1.Y < p2.Y) { p3.Y = p1.Y; } else { p3.Y = p2.Y; }
            // Size is the absolute corner difference, so it is non-negative whichever way the axes
            // flip.
            SizeF ss = new SizeF(System.Math.Abs(p2.X - p1.X), System.Math.Abs(p2.Y - p1.Y));
            return new RectangleF(p3.X, p3.Y - ss.Height, ss.Width, ss.Height);
        }
        /// <summary>
        /// Transforms a rectangle from the control coordinates to the drawing coordinates.
        /// </summary>
        /// <param name="theRectangle"></param>
        /// <returns></returns>
        public RectangleF TransViewToWorld(RectangleF theRectangle)
        {
            PointF p1 = TransViewToWorld(theRectangle.Location);
            // Built the same way as the forward overload, with the second corner at view Y minus
            // Height.
            PointF p2 = TransViewToWorld(new PointF(theRectangle.X + theRectangle.Width, theRectangle.Location.Y - theRectangle.Height));
            PointF p3 = new PointF();
            if (p1.X < p2.X) { p3.X = p1.X; } else { p3.X = p2.X; }
            if (p1.Y < p2.Y) { p3.Y = p1.Y; } else { p3.Y = p2.Y; }
            SizeF ss = new SizeF(System.Math.Abs(p2.X - p1.X), System.Math.Abs(p2.Y - p1.Y));
            return new RectangleF(p3.X, p3.Y - ss.Height, ss.Width, ss.Height);
        }
        /// <summary>
        /// Transforms a point from view coordinates into drawing coordinates.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public esgPoint TransViewToWorld(double X, double Y)
        {
            // The inverse of TransWorldToView for points. With the numbers from that method, view
            // (100, 160) maps back to world (25, 10).
            return new esgPoint(Extents.Left + (Extents.Width / surface.Width * X), Extents.Bottom + (Extents.Height / surface.Height * (surface.Height - Y)));
        }
        /// <summary>
        /// Returns a point in drawing coordinates given a control coordinate.
        /// </summary>
        /// <param name="thePoint"></param>
        /// <returns></returns>
        public esgPoint TransViewToWorld(PointF thePoint)
        {
            return new esgPoint(Extents.Left + (Extents.Width / surface.Width * thePoint.X), Extents.Bottom + (Extents.Height / surface.Height * (surface.Height - thePoint.Y)));
        }
        /// <summary>
        /// Converts a linear measurement fro world scale to control scale.
        /// </summary>
        /// <param name="Distance"></param>
        /// <returns></returns>
        public double TransViewToWorld(double Distance)
        {
            // Scales by the full control width, unlike TransWorldToView(double), which uses the
            // surface width.
            return Extents.Width / this.Width * Distance;
        }
        /// <summary>
        /// Transforms a line in drawing coordinates to control coordinates.
        /// </summary>
        /// <param name="theLine"></param>
        /// <returns></returns>
        public esgLine TransViewToWorld(esgLine theLine)
        {
            // Converts each endpoint through the PointF overload.
            return new esgLine(TransViewToWorld((PointF)theLine.Start), TransViewToWorld((PointF)theLine.End));
        }
        /// <summary>
        /// Transforms a line in the drawing window coordinates to view coordinates.
        /// </summary>
        /// <param name="theLine"></param>
        /// <returns></returns>
        public esgLine TransWorldToView(esgLine theLine)
        {
            return new esgLine(TransWorldToView(theLine.Start), TransWorldToView(theLine.End));
        }
        #endregion
        #region "Key Event Structure"
        private void RenderSurface_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // The tool is looked up on each key event, so a tool change takes effect on the next
            // key.
            GalmeRix.Tools.esgTool tl = Tools[(int)this._ActiveTool];
            tl.OnKeyPress(this, e);
        }

        private void RenderSurface_KeyUp(System.Object sender, KeyEventArgs e)
        {
            // The Ctrl flag clears on the release of any key, not only Ctrl.
            _blnCTRLDown = false;
            GalmeRix.Tools.esgTool tl = Tools[(int)this._ActiveTool];
            tl.OnKeyUp(this, e);
        }

        private void RenderSurface_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Set only when Ctrl is held for this key; KeyDown never clears it.
            if ((e.Control))
            {
                _blnCTRLDown = true;
            }

            GalmeRix.Tools.esgTool tl = Tools[(int)this._ActiveTool];
            tl.OnKeyDown(this, e);
        }
        #endregion
        #region "Misc Helper Methods"
        private void UpdateMouseCursor()
        {
            Cursor cursor = null;
            try
            {
                // If a tool's cursor lookup throws, its message is shown and the default cursor is
                // used.
                cursor = Tools[(int)_ActiveTool].ToolCursor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // A null cursor also means the default. Failures while assigning the cursor are
            // ignored.
            if (cursor == null)
            {
                try
                {
                    this.surface.Cursor = Cursors.Default;
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    this.surface.Cursor = cursor;
                }
                catch
                {
                }
            }
        }
        #endregion
        #region "Editing Code"
        private void cmdRedlineProperties_Click(object sender, System.EventArgs e)
        {
            GalmeRix.Tools.frmProperties dlg = new GalmeRix.Tools.frmProperties();
            // Apply is wired before the dialog is shown, so the dialog's apply action updates the
            // whole selection while it stays open.
            dlg.Apply += ApplyRedlineChanged;
            esgGraphic g = Redlines.FirstSelected;
            // With nothing selected, the dialog is never shown.
            if (g == null) { return; }
            // Only the first selected shape fills the dialog, but OK writes its values to every
            // selected shape.
            dlg.LoadGraphic(g);
            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (esgGraphic g2 in Redlines.Selection)
                    {
                        dlg.UpdateGraphic(g2);
                    }
                    RaiseRedlineChanged("Edit Appearance");
                    RefreshDrawing();
                }
                // Focus returns to the control whether the dialog ends with OK or not.
                this.Focus();
            }
            catch
            {
            }
        }
        private void ApplyRedlineChanged(System.Object sender, System.EventArgs e)
        {
            // The sender is cast to frmProperties, so only that dialog may raise this handler.
            foreach (esgGraphic g2 in Redlines.Selection)
            {
                ((GalmeRix.Tools.frmProperties)sender).UpdateGraphic(g2);
            }
            RefreshDrawing();
        }
        private void cmdToggleDefect_Click(object sender, System.EventArgs e)
        {
            // The new value is the inverse of the first selected shape's flag and is applied to
            // all, so a mixed selection becomes uniform: first true and the others false gives all
            // false.
            bool blnValue = !Redlines.FirstSelected.Reflective;
            foreach (esgGraphic g2 in Redlines.Selection)
            {
                g2.Reflective = blnValue;
            }
            RaiseRedlineChanged("Toggle Reflective");
            RefreshDrawing();
        }
        private void cmdRedlineMoveToFront_Click(object sender, System.EventArgs e)
        {
            Redlines.MoveSelectedToFront();
            RaiseRedlineChanged("Move to Front", false);
            RefreshDrawing();
        }
        private void cmdRedlineMoveToBack_Click(object sender, System.EventArgs e)
        {
            Redlines.MoveSelectionToBack();
            RaiseRedlineChanged("Move to Back", false);
            RefreshDrawing();
        }
        private void cmdRedlineDeleteSelected_Click(object sender, System.EventArgs e)
        {
            // Unlike Cut, nothing is placed on the clipboard.
            Redlines.DeleteSelected();
            RaiseRedlineChanged("Delete");
            RefreshDrawing();
        }
        internal void EditRedlineText(esgGraphic theGraphic)
        {
            // Reset each time because the callout branch switches on a single-line border.
            txtTextBoxEdit.BorderStyle = BorderStyle.None;
            if (theGraphic is esgTextBox)
            {
                // editTextBox records the target that txtTextBoxEdit_Leave writes back to.
                editTextBox = theGraphic;
                esgTextBox textBox = (esgTextBox)theGraphic;
                PointF p1 = TransWorldToView(textBox.TopLeft);
                PointF p2 = TransWorldToView(textBox.BottomRight);
                // Font height in pixels is 3 times TextScale world units, converted with control
                // width over Extents.Width. 800 pixels over 200 units with TextScale 2 gives 24
                // pixels.
                txtTextBoxEdit.Font = new Font("Arial Unicode MS", (float)(this.Width / Extents.Width * (3 * textBox.TextScale)), GraphicsUnit.Pixel);
                // The editor covers the box's view rectangle, inset by one pixel.
                txtTextBoxEdit.Left = (int)p1.X + 1;
                txtTextBoxEdit.Top = (int)p1.Y + 1;
                txtTextBoxEdit.Width = (int)(p2.X - p1.X - 1);
                txtTextBoxEdit.Height = (int)(p2.Y - p1.Y - 1);
                txtTextBoxEdit.Text = textBox.Text;
                txtTextBoxEdit.TextAlign = HorizontalAlignment.Left;
                txtTextBoxEdit.Visible = true;
                txtTextBoxEdit.Focus();
            }
            if (theGraphic is esgDimension)
            {
                editTextBox = theGraphic;
                esgDimension dimension = (esgDimension)theGraphic;
                // The editor is centred horizontally on the view midpoint of the dimension's
                // handle line and placed just below it.
                PointF p0 = TransWorldToView(dimension.HandleLine().Center);
                PointF p1 = TransWorldToView(editTextBox.GetHandle(1));
                PointF p2 = TransWorldToView(editTextBox.GetHandle(3));
                txtTextBoxEdit.Font = new Font("Arial Unicode MS", (float)(this.Width / Extents.Width * (3 * dimension.TextScale)), GraphicsUnit.Pixel);
                // Width and height come from handles 1 and 3, taken as absolute values so reversed
                // handles still give a positive size.
                txtTextBoxEdit.Width = (int)Math.Abs(p2.X - p1.X - 6);
                txtTextBoxEdit.Height = (int)Math.Abs(p2.Y - p1.Y - 1);
                txtTextBoxEdit.Left = (int)p0.X + 1 - txtTextBoxEdit.Width / 2;
                txtTextBoxEdit.Top = (int)p0.Y + 1;
                txtTextBoxEdit.Text = dimension.Text;
                txtTextBoxEdit.TextAlign = HorizontalAlignment.Center;
                txtTextBoxEdit.Visible = true;
                txtTextBoxEdit.Focus();
            }
            if (theGraphic is esgCallOut)
            {
                editTextBox = theGraphic;
                esgCallOut callOut = (esgCallOut)theGraphic;
                txtTextBoxEdit.Font = new Font("Arial Unicode MS", (float)(this.Width / Extents.Width * (3 * callOut._TextScale)), GraphicsUnit.Pixel);
                // Sized from the callout's measured text rectangle, 6 pixels taller and 2 pixels
                // higher so the framed editor clears the text.
                Rectangle r = callOut.GetTextBoundingRectangle(this, Graphics.FromHwnd(this.Handle));
                txtTextBoxEdit.Width = r.Width;
                txtTextBoxEdit.Height = r.Height + 6;
                txtTextBoxEdit.Left = r.Left;
                txtTextBoxEdit.Top = r.Top - 2;
                txtTextBoxEdit.BorderStyle = BorderStyle.FixedSingle;
                txtTextBoxEdit.Text = callOut.Text;
                // Text is left-aligned when the callout runs left to right, otherwise
                // right-aligned.
                if (callOut.Start.X < callOut.End.X)
                {
                    txtTextBoxEdit.TextAlign = HorizontalAlignment.Left;
                }
                else
                {
                    txtTextBoxEdit.TextAlign = HorizontalAlignment.Right;
                }
                txtTextBoxEdit.Visible = true;
                txtTextBoxEdit.Focus();
            }
        }
        #endregion
    }
}
