using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GalmeRix;

namespace GalmeRix.Tools {
	internal class esgToolBoolean : esgTool {

		public BoolOperations Operation;


		public override void Init(RenderBox drawArea) {
			drawArea.RaisePrompt("Select second geometry");
		}

		public override Cursor ToolCursor() {
			return Cursors.Help;
		}

		public override void OnMouseDown(RenderBox drawArea, ToolEventArgs e) {
			foreach (esgGraphic Redline in drawArea.Redlines.TopDown(drawArea)) {
				//Did I hit anyone but myself?
				if (Redline != drawArea.Redlines.FirstSelected) {
					int HandleNumber = PointOnHandle(e.World, Redline, drawArea);
					if (HandleNumber > -1) {

							esgPolyline secondPolyline = Redline.Polyline();
							if (secondPolyline == null) {
								StopCommand(drawArea);
								return;
							}
							// The same Pen object is now shared by both polylines.
							secondPolyline.LineStyle = new Pen(Color.Red, 4);
							esgPolyline firstPolyline = drawArea.Redlines.FirstSelected.Polyline();
							if (firstPolyline == null) {
								StopCommand(drawArea);
								return;
							}
							firstPolyline.LineStyle = secondPolyline.LineStyle;

							//Add Both the first polyline and the second polyline to the polylines collection
							drawArea.Redlines.Add(secondPolyline);
							// The first polyline is inserted at the selected shape's index so it
							// keeps that shape's place in the stacking order.
							drawArea.Redlines.Insert(drawArea.Redlines.IndexOf(drawArea.Redlines.FirstSelected), firstPolyline);

							//The polylines will overlay nicely but we need to
							//Create a region for each polyline
							//Conbine the two regions
							//Export the points out of the newly combined polyline

							drawArea.Redlines.Remove(drawArea.Redlines.FirstSelected);
							drawArea.Redlines.Remove(Redline);

							//Get the actual points of the polyline
							GraphicsPath TempPath = new GraphicsPath();
							PointF[] TempPoints = new PointF[firstPolyline.Points.Count];
							for (int n = 0; n < firstPolyline.Points.Count; n++) {
								// These are raw world coordinates, not view coordinates.
								TempPoints[n] = (PointF)firstPolyline.Points[n];
							}
							TempPath.AddLines(TempPoints);
							//Add the polyline to the area
							Region TempRegion = new Region(TempPath);

							//Get the actual points of the second polyline
							TempPath = new GraphicsPath();
							TempPoints = new PointF[secondPolyline.Points.Count];
							for (int n = 0; n < secondPolyline.Points.Count; n++) {
								TempPoints[n] = (PointF)secondPolyline.Points[n];
							}
							TempPath.AddLines(TempPoints);
							//Add the polyline to the area
							TempRegion.Union(TempPath);

							//Oh my god what a kluge.  Basically there are and sources in the system that need to be updated first before a call like GetRegionData comes out right if you don't do this you will generate an error.
							TempRegion.GetRegionData();

							StopCommand(drawArea);
							break;
					}
				}
			}
			return;
		}

		private void StopCommand(RenderBox drawArea) {
			//We are done.
			drawArea.ActiveTool = esgTools.Arrow;
		}


		private int PointOnHandle(esgPoint Point, esgGraphic Graphic, RenderBox TheRenderBox) {
			// This is a 7x7 pixel box centred on each handle, giving 3 pixels on either side.
			RectangleF rectHandle = new RectangleF(0, 0, 7, 7);
			esgPoint ViewHandle;
			esgPoint ViewPoint = (esgPoint)TheRenderBox.TransWorldToView(Point);   //Create view point
			//Walk all the handles in the graphic
			for (int Handle = 1; Handle <= Graphic.HandleCount; Handle++) {
				ViewHandle = (esgPoint)TheRenderBox.TransWorldToView(Graphic.GetHandle(Handle));
				rectHandle.X = (float)(ViewHandle.X - 3);
				rectHandle.Y = (float)(ViewHandle.Y - 3);
				if (rectHandle.Contains((PointF)ViewPoint)) {
					return Handle;    //Did I hit a vertex?
				}
			}

			if (Graphic.PointInObject(Point, TheRenderBox)) {
				return 0;    //Did I hit inside object?
			}
			return -1;            //Nope
		}



		public override void OnMouseMove(RenderBox drawArea, ToolEventArgs e) {
		}

		public override void OnMouseUp(RenderBox drawArea, ToolEventArgs e) {
		}

		public override esgPoint LastPoint() {
			return esgPoint.NullPoint();
		}
	}
}
