namespace GalmeRix.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("GalmeRix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ArcFillCord {
            get {
                object obj = ResourceManager.GetObject("ArcFillCord", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArcFillRadius {
            get {
                object obj = ResourceManager.GetObject("ArcFillRadius", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClickRelativePoint {
            get {
                object obj = ResourceManager.GetObject("ClickRelativePoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ClosePolyline {
            get {
                object obj = ResourceManager.GetObject("ClosePolyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ConvertToLines {
            get {
                object obj = ResourceManager.GetObject("ConvertToLines", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DrawTools {
            get {
                object obj = ResourceManager.GetObject("DrawTools", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditCopy {
            get {
                object obj = ResourceManager.GetObject("EditCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditCut {
            get {
                object obj = ResourceManager.GetObject("EditCut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditPaste {
            get {
                object obj = ResourceManager.GetObject("EditPaste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Group {
            get {
                object obj = ResourceManager.GetObject("Group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Group_un {
            get {
                object obj = ResourceManager.GetObject("Group_un", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Height {
            get {
                object obj = ResourceManager.GetObject("Height", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocationX {
            get {
                object obj = ResourceManager.GetObject("LocationX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LocationY {
            get {
                object obj = ResourceManager.GetObject("LocationY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockAngle {
            get {
                object obj = ResourceManager.GetObject("LockAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LockDistance {
            get {
                object obj = ResourceManager.GetObject("LockDistance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PictureExport {
            get {
                object obj = ResourceManager.GetObject("PictureExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PointAdd {
            get {
                object obj = ResourceManager.GetObject("PointAdd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PointRemove {
            get {
                object obj = ResourceManager.GetObject("PointRemove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redDrawArc {
            get {
                object obj = ResourceManager.GetObject("redDrawArc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineBitmapLock {
            get {
                object obj = ResourceManager.GetObject("RedlineBitmapLock", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineClone {
            get {
                object obj = ResourceManager.GetObject("RedlineClone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineDrawArc {
            get {
                object obj = ResourceManager.GetObject("RedlineDrawArc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineDrawBitmap {
            get {
                object obj = ResourceManager.GetObject("RedlineDrawBitmap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineDrawBitmap1 {
            get {
                object obj = ResourceManager.GetObject("RedlineDrawBitmap1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineFlipH {
            get {
                object obj = ResourceManager.GetObject("RedlineFlipH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineFlipV {
            get {
                object obj = ResourceManager.GetObject("RedlineFlipV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlineGrid {
            get {
                object obj = ResourceManager.GetObject("RedlineGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlinelDrawAngle {
            get {
                object obj = ResourceManager.GetObject("RedlinelDrawAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlinelDrawArcDim {
            get {
                object obj = ResourceManager.GetObject("RedlinelDrawArcDim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlinelDrawCallOut {
            get {
                object obj = ResourceManager.GetObject("RedlinelDrawCallOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedlinelDrawPolyDim {
            get {
                object obj = ResourceManager.GetObject("RedlinelDrawPolyDim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redToolDrawEllipse {
            get {
                object obj = ResourceManager.GetObject("redToolDrawEllipse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redToolDrawLine {
            get {
                object obj = ResourceManager.GetObject("redToolDrawLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redToolDrawPolygon {
            get {
                object obj = ResourceManager.GetObject("redToolDrawPolygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redToolDrawPolyline {
            get {
                object obj = ResourceManager.GetObject("redToolDrawPolyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap redToolDrawRectangle {
            get {
                object obj = ResourceManager.GetObject("redToolDrawRectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowAlignmentMarker {
            get {
                object obj = ResourceManager.GetObject("ShowAlignmentMarker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowCrosshair {
            get {
                object obj = ResourceManager.GetObject("ShowCrosshair", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ShowRuler {
            get {
                object obj = ResourceManager.GetObject("ShowRuler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SnapGrid {
            get {
                object obj = ResourceManager.GetObject("SnapGrid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SnapLine {
            get {
                object obj = ResourceManager.GetObject("SnapLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SnapMidPoint {
            get {
                object obj = ResourceManager.GetObject("SnapMidPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SnapOrtho {
            get {
                object obj = ResourceManager.GetObject("SnapOrtho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SnapPoint {
            get {
                object obj = ResourceManager.GetObject("SnapPoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StyleFill {
            get {
                object obj = ResourceManager.GetObject("StyleFill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StyleLine {
            get {
                object obj = ResourceManager.GetObject("StyleLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StyleText {
            get {
                object obj = ResourceManager.GetObject("StyleText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbDeleteGraphic {
            get {
                object obj = ResourceManager.GetObject("tbbDeleteGraphic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbRedlineProperties {
            get {
                object obj = ResourceManager.GetObject("tbbRedlineProperties", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbShowRedline {
            get {
                object obj = ResourceManager.GetObject("tbbShowRedline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawDimension {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawDimension", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawEllipse {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawEllipse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawLine {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawPolygon {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawPolygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawPolyline {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawPolyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawRectangle {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawRectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawSymbol {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawSymbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbToolDrawText {
            get {
                object obj = ResourceManager.GetObject("tbbToolDrawText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tbbZoomFit {
            get {
                object obj = ResourceManager.GetObject("tbbZoomFit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TipAlignmentMarker {
            get {
                object obj = ResourceManager.GetObject("TipAlignmentMarker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToBack {
            get {
                object obj = ResourceManager.GetObject("ToBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ToFront {
            get {
                object obj = ResourceManager.GetObject("ToFront", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Width {
            get {
                object obj = ResourceManager.GetObject("Width", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DXFHeader {
            get {
                return ResourceManager.GetString("DXFHeader", resourceCulture);
            }
        }
        
        internal static string ZenroTix {
            get {
                return ResourceManager.GetString("ZenroTix", resourceCulture);
            }
        }
    }
}
