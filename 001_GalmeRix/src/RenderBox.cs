/*
 * Holds the shared state of a drawing canvas user control: layout and clipboard constants, view
 * and snap flags, the tool array and active tool, cached status and change argument objects, and
 * the designer-created menus, tool panels and style editors. It also declares Win32 clipboard and
 * enhanced-metafile imports, and releases the designer component container on disposal. All
 * members of one instance read and write these same fields without locking, so Windows Forms
 * expects that access to stay on the UI thread.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Windows.Forms;
using GalmeRix.Tools;
using RectF = System.Drawing.RectangleF;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Path = System.Drawing.Drawing2D.GraphicsPath;
using PathData = System.Drawing.Drawing2D.PathData;
using Tool = GalmeRix.Tools.esgTool;

namespace GalmeRix {
	public partial class RenderBox: UserControl, IFormatReadout {
		#region Vars

		/// <summary>
		/// A private const, so it is visible only inside this class and its value is substituted at
		/// compile time.
		/// </summary>
		private const string strCaption = "Generated with Northbeam Instruments ESBeamTool2";
		/// <summary>
		/// The three layout sizes are int constants, so division with them truncates unless it is
		/// cast; HANDLE_WIDTH (6) is exactly twice HANDLE_PAD (3).
		/// </summary>
		private const int RULER_SIZE = 24;
		private const int HANDLE_PAD = 3;
		private const int HANDLE_WIDTH = 6;
		/// <summary>
		/// When a string is used as a custom data format name, the code that stores the data and
		/// the code that reads it must use the identical string, or the data will not be found.
		/// </summary>
		private const string CLIPBOARD_DATA_NAME = "ESBeamTool.Selection.XML";
		/// <summary>
		/// A float constant, so expressions that divide by it are computed in floating point even
		/// when the other operand is an int; for example, 7 / TEXT_SCALE_FACTOR gives 0.7, not 0.
		/// </summary>
		private const float TEXT_SCALE_FACTOR = 10;

		/// <summary>
		/// The event stays null until a handler subscribes, so raising it needs a null check first.
		/// </summary>
		public event EventHandler OnSelectionChanged;

		private EventHandler _ToolChanged;
		private FormatDimensionArgs _FormatDimension;
		private FormatPolyDimensionArgs _FormatPolyDimension;
		private bool _blnShowCrossHair;
		private bool _blnShowGrid;
		private bool _blnShowGridAxis;
		private bool _blnShowAlignmentMarker;
		/// <summary>
		/// Internal rather than private, so this flag and rectSelection can be read and written by
		/// other types in the same assembly.
		/// </summary>
		internal bool _blnSelectionBox;

		/// <summary>
		/// Unlike the private view flags, public fields such as Extents, RedlinePaintIndex, the
		/// snap flags and PrintDocument can be set by any caller directly, and setting them runs no
		/// code, so no change notification fires.
		/// </summary>
		public esgRegion Extents;
		private Bitmap imgBackBuffer;
		private MouseZoomModes _MouseWheelMode;
		public int RedlinePaintIndex;
		private Point ptLastMove;
		internal esgLine rectSelection;
		private ScaleUnits _ScaleMode;
		private RedlineChangedArgs _RedlineChanged;
		private GraphicModifiedArgs _GraphicModified;
		private StatusMessageArgs _Prompt;
		private StatusMessageArgs _PositionChanged;
		/// <summary>
		/// These are four separate booleans rather than one mode value, so any combination of
		/// ortho, point, midpoint and nearest snapping can be on at the same time.
		/// </summary>
		public bool SnapOrtho;
		public bool SnapPoint;
		public bool SnapMidPoint;
		public bool SnapNearest;
		private bool _blnAllowCopyPaste;
		/// <summary>
		/// readonly fixes only the array reference after construction; its elements can still be
		/// replaced, and its length cannot change once it is allocated.
		/// </summary>
		private readonly GalmeRix.Tools.esgTool[] Tools;
		private esgTools _ActiveTool;
		private GalmeRix.Tools.ToolEventArgs _LastToolEventArgs;
		private bool _blnCTRLDown;
		private esgGraphic editTextBox;
		private FitAlignment mFitAlignment;
		private esgPoint ptLastClicked;
		/// <summary>
		/// The mouse positions use different types: Point converts to PointF implicitly, but going
		/// from PointF back to Point needs an explicit rounding or truncation.
		/// </summary>
		private System.Drawing.PointF ptMouseDown;
		private SYTAREX.zennoNia srvLocale;
		#endregion

		#region Controls
		/// <summary>
		/// This is the designer container for components owned by the control; Dispose releases
		/// everything it holds.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem cmdZoomFit;
		private ToolStripSeparator toolStripMenuItem1;
		internal ContextMenuStrip menuRedlines;
		private ToolStripMenuItem cmdRedlineMoveToFront;
		private ToolStripMenuItem cmdRedlineMoveToBack;
		private ToolStripMenuItem cmdRedlineProperties;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem cmdRedlineDeleteSelected;
		private ToolStripSeparator toolStripMenuItem3;
		internal TextBox txtTextBoxEdit;
		private ToolStripMenuItem cmdToggleDefect;
		internal ContextMenuStrip menuCommands;
		private ToolStripMenuItem cmdDrawingTools;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem cloneSelectedToolStripMenuItem;
		private ToolStripMenuItem cmdRedlinesUnion;
		private ToolTip toolTips;
		private ToolStripMenuItem cmdRedlineToLines;
		private ToolStripMenuItem cmdRedlineFlipHorizontally;
		private ToolStripMenuItem cmdRedlineFlipVertically;
		private ToolStripMenuItem cmdRedlineChangePicture;
		private SYTAREX.Plastic.Dock toolbar;
		private SYTAREX.Plastic.ToolGroup panelStyle;
		private PictureBox pictureBox5;
		private PictureBox pictureBox4;
		private SYTAREX.Style.StyleLineEnd lineCapEnd;
		private SYTAREX.Style.StyleLineEnd lineCapStart;
		private SYTAREX.Style.StyleColor fillColor;
		private SYTAREX.Style.StyleColor lineColor;
		private SYTAREX.Style.StyleLineWeight lineWeight;
		private PictureBox pictureBox6;
		private SYTAREX.Style.StyleLineStyle lineStyle;
		private SYTAREX.Plastic.ToolGroup panelTools;
		private SYTAREX.Plastic.ToolButton editRedlineToFront;
		private SYTAREX.Plastic.ToolButton editRedlineFlipV;
		private SYTAREX.Plastic.ToolButton editRedlineFlipH;
		private SYTAREX.Plastic.ToolButton editRedlineClone;
		private SYTAREX.Plastic.ToolButton editRedlineToBack;
		private SYTAREX.Plastic.ToolButton editRedlineDelete;
		private SYTAREX.Plastic.ToolGroup panelAnnotation;
		private SYTAREX.Plastic.ToolButton drawBitmap;
		private SYTAREX.Plastic.ToolButton drawDimLinear;
		private SYTAREX.Plastic.ToolButton drawPolyline;
		private SYTAREX.Plastic.ToolButton drawArc;
		private SYTAREX.Plastic.ToolButton drawSymbol;
		private SYTAREX.Plastic.ToolButton drawText;
		private SYTAREX.Plastic.ToolButton drawPolygon;
		private SYTAREX.Plastic.ToolButton drawLine;
		private SYTAREX.Plastic.ToolButton drawRectangle;
		private SYTAREX.Plastic.ToolButton drawEllipse;
		private SYTAREX.Plastic.ToolGroup panelPiece;
		private SYTAREX.Plastic.ToolButton drawPieceLine;
		private SYTAREX.Plastic.ToolButton drawPiecePolyline;
		private SYTAREX.Plastic.ToolButton drawPiecePolygon;
		private SYTAREX.Plastic.ToolButton drawPieceEllipse;
		private SYTAREX.Plastic.ToolButton drawPieceArc;
		private SYTAREX.Plastic.ToolButton drawPieceRectangle;
		private SYTAREX.Plastic.ToolButton cmdRedlineBitmapLock;
		private SYTAREX.Plastic.ToolButton cmdRedlineSnapPoint;
		private SYTAREX.Plastic.ToolButton cmdRedlineSnapGrid;
		private SYTAREX.Plastic.ToolButton cmdRedlineGridVisible;
		private SYTAREX.Plastic.ToolButton cmdRedlineVisible;
		private SYTAREX.Plastic.ToolButton cmdToolArrow;
		private SYTAREX.Popups.SuperTooltip superTooltips;
		private SYTAREX.Plastic.ToolButton cmdRedlineDrawingTools;
		internal RenderSurface surface;
		private SYTAREX.Plastic.ToolGroup panelAids;
		private SYTAREX.Plastic.ToolButton cmdLockDistance;
		private SYTAREX.Plastic.ToolButton cmdClickReletivePoint;
		private TextBox txtLockAngle;
		private TextBox txtLockDistance;
		private SYTAREX.Plastic.ToolButton cmdLockAngle;
		private Label label2;
		private Label label1;
		private Label label3;
		private PictureBox pictureBox1;
		private SYTAREX.Style.StyleColor textColor;
		private PictureBox pictureBox2;
		private ContextMenuStrip menuTextScale;
		private ToolStripMenuItem toolStripMenuItem14;
		private ToolStripMenuItem toolStripMenuItem13;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem toolStripMenuItem15;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripMenuItem toolStripMenuItem17;
		private ToolStripMenuItem toolStripMenuItem18;
		private SYTAREX.Style.StyleFontScale textSize;
		private PictureBox pictureBox3;
		private TextBox txtHeight;
		private TextBox txtWidth;
		private PictureBox pictureBox7;
		private PictureBox pictureBox8;
		private SYTAREX.Style.StyleAlignment alignSelected;
		private SYTAREX.Plastic.LockBar lockSize;
		private PictureBox pictureBox9;
		private PictureBox pictureBox10;
		private TextBox txtLocationY;
		private TextBox txtLocationX;
		private ToolStripMenuItem cmdPictureExport;
		public System.Drawing.Printing.PrintDocument PrintDocument;
		private SYTAREX.Plastic.ToolButton cmdSnapOrtho;
		private SYTAREX.Plastic.ToolButton cmdRedlineRulerVisible;
		private SYTAREX.Plastic.ToolButton cmdRedlineCrosshairVisible;
		private SYTAREX.Plastic.ToolGroup panelSmallStyle;
		private SYTAREX.Plastic.ToolButton cmdStyle;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem cmdEditPaste;
		private ToolStripMenuItem cmdEditCopy;
		private ToolStripMenuItem cmdEditCut;
		private ToolStripMenuItem cmdEditPaste2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem cmdRedlineClosePolyline;
		private ToolStripMenuItem cmdRedlineUnGroup;
		private ToolStripMenuItem cmdRedlineGroup;
		private SYTAREX.Plastic.ToolGroup panelEdit;
		private SYTAREX.Plastic.ToolButton editRedlineGroup;
		private SYTAREX.Plastic.ToolButton editRedlineUnGroup;
		private SYTAREX.Plastic.ToolButton editRedlinePaste;
		private SYTAREX.Plastic.ToolButton editRedlineCut;
		private SYTAREX.Plastic.ToolButton editRedlineCopy;
		private SYTAREX.Plastic.ToolButton cmdRedlineAlignmentMarkerVisible;
		private ToolStripMenuItem mnuRedlineSplitSegment;
		private ToolStripMenuItem mnuRedlinePolylineRemovePoint;
		private SYTAREX.Plastic.ToolButton cmdRedlineSnapNearest;
		private SYTAREX.Plastic.ToolButton cmdRedlineSnapMidpoint;
		private ContextMenuStrip menuDimension;
		private ToolStripMenuItem mnuDimLinear;
		private ToolStripMenuItem mnuDimArc;
		private ToolStripMenuItem mnuDimAngle;
		private ToolStripMenuItem mnuDimPoly;
		private ToolStripMenuItem mnuDimCallOut;
		#endregion

		#region Clip Board Objects
		/// <summary>
		/// OpenClipboard must succeed before EmptyClipboard or SetClipboardData is called, and
		/// CloseClipboard must follow so that other windows can open the clipboard again; while one
		/// window holds it open, OpenClipboard calls from others fail.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool OpenClipboard(IntPtr hWndNewOwner);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool EmptyClipboard();

		/// <summary>
		/// Returns IntPtr.Zero on failure. On success the system owns hMem, so the caller must not
		/// free or delete that handle afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool CloseClipboard();

		/// <summary>
		/// Passing a null file name makes an in-memory copy and returns a new handle, or
		/// IntPtr.Zero on failure; handing that copy to the clipboard lets the original handle stay
		/// with its owner.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		static extern IntPtr CopyEnhMetaFile(IntPtr hemfSrc, IntPtr hNULL);

		/// <summary>
		/// Frees an enhanced metafile handle; a handle already given to SetClipboardData belongs to
		/// the system and must not be passed here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		static extern bool DeleteEnhMetaFile(IntPtr hemf);
		#endregion

		#region Construction && Destruction Routines
		/// <summary>
		/// disposing is true only on a call through Dispose(), not from a finalizer, and managed
		/// components are released only in that case. A null container means nothing was
		/// registered, so the release is skipped.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			// Base disposal runs last and on both paths, so the inherited window handle and
			// resources are released after the owned components.
			base.Dispose(disposing);
		}
		#endregion
	}
}
