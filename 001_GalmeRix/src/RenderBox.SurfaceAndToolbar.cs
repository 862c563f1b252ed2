/*
 * Handles the drawing surface and the editing toolbar of the RenderBox control. Mouse events on
 * the surface pass through ProcessSnap, which converts the pixel position to world coordinates and
 * applies ortho, grid, object and construction-lock snapping. The resulting ToolEventArgs go to
 * the tool that _ActiveTool selects in Tools, except that middle-button presses and drags pan the
 * view instead. Painting copies a back buffer, which Render redraws only while _blnBackBufferDirty
 * is set, and then draws rulers, crosshair and the selection rectangle on top. UpdateToolbarState
 * copies the Redlines selection into the toolbar controls, and the change handlers write control
 * values back to every selected graphic before raising a change and redrawing. World distances are
 * millimetres and are shown in inches when _ScaleMode is ScaleUnits.IN.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using GalmeRix.Tools;

namespace GalmeRix
{
	public partial class RenderBox : System.Windows.Forms.UserControl, IFormatReadout
	{
		/// <summary>
		/// Converts rectSelection to view pixels and clamps its end point to the control size. It
		/// then orders the two corners so the Rectangle has a non-negative width and height.
		/// Example: start (100,50) and end (40,80) give X 40, width 60, Y 50, height 30. Because
		/// start X is greater than end X, that drag is drawn green with a dashed border.
		/// </summary>
		internal void DrawSelectionRectangle(Graphics dc)
		{
			esgLine ln;
			Rectangle r;

			/* There are really two rectangles - start from selection and start from construction line */
			ln = TransWorldToView(rectSelection);
			if(ln.End.X < 0)
				ln.End.X = 0;
			if(ln.End.X > Width)
				ln.End.X = Width;
			if(ln.End.Y < 0)
				ln.End.Y = 0;
			if(ln.End.Y > Height)
				ln.End.Y = Height;
			r = new Rectangle();
			Point pStart = ln.Start;
			Point pEnd = ln.End;

			if(pStart.X < pEnd.X)
			{
				r.X = pStart.X;
				r.Width = pEnd.X - pStart.X;
			}
			else
			{
				r.X = pEnd.X;
				r.Width = pStart.X - pEnd.X;
			}
			if(pStart.Y < pEnd.Y)
			{
				r.Y = pStart.Y;
				r.Height = pEnd.Y - pStart.Y;
			}
			else
			{
				r.Y = pEnd.Y;
				r.Height = pStart.Y - pEnd.Y;
			}

			using(Pen pen = new Pen(Color.Black))
			{
				// An alpha of 15 out of 255 keeps the fill faint so the geometry underneath stays
				// visible. The gray starting colour is replaced in both branches below.
				using(SolidBrush brush = new SolidBrush(Color.FromArgb(15, Color.Gray.R, Color.Gray.G, Color.Gray.B)))
				{
					/* start from selection starts at top left going right bottom. that is left to right */
					if(ln.Start.X < ln.End.X)
					{
						brush.Color = Color.FromArgb(15, Color.Blue);
					}
					else
					/* start from right bottom going topleft, that is right to left */
					{
						brush.Color = Color.FromArgb(15, Color.Green);
						pen.DashStyle = DashStyle.Dash;
					}
					dc.FillRectangle(brush, r);
				}
				// The outline is drawn after the brush is disposed but inside the pen's scope, so
				// the dash style chosen above still applies.
				dc.DrawRectangle(pen, r);
			}
		}

		/// <summary>
		/// Draws nothing unless _blnShowGrid is set. The extents are rounded to the nearest
		/// multiple of the spacing so lines sit on world grid coordinates. Example: Bottom 3.7 with
		/// GridY 2 gives Math.Round(1.85) * 2 = 4. Lines run from the rounded bottom up to the
		/// rounded top, so no horizontal line is drawn unless Top is at least Bottom.
		/// </summary>
		private void RenderGrid(Graphics dc)
		{
			if(_blnShowGrid) // Native Display method
			{
				// Round extents to nearest grid point
				float t = (float)(Math.Round(Extents.Top / GridY) * GridY);
				float b = (float)(Math.Round(Extents.Bottom / GridY) * GridY);
				float l = (float)(Math.Round(Extents.Left / GridX) * GridX);
				float r = (float)(Math.Round(Extents.Right / GridX) * GridX);

				// These quality settings stay on dc after this method returns, so any later
				// drawing on the same Graphics also uses them.
				dc.SmoothingMode = SmoothingMode.None;
				dc.PixelOffsetMode = PixelOffsetMode.HighSpeed;
				dc.InterpolationMode = InterpolationMode.Low;

				using(Pen _pen = new Pen(GridColor, 1))
				{
					// Draw Horizontal Lines
					if(GridY > 0.01f)
					{
						// Rounding can put the first or last line slightly outside the extents,
						// for example at 4 when Bottom is 3.7.
						double y = b;
						while(y <= t)
						{
							dc.DrawLine(
								_pen,
								TransWorldToView(new esgPoint(Extents.Left, y)),
								TransWorldToView(new esgPoint(Extents.Right, y)));

							y += GridY;
						}
					}

					// Draw Vertical Lines
					if(GridX > 0.01f)
					{
						double x = l;
						while(x <= r)
						{
							dc.DrawLine(
								_pen,
								TransWorldToView(new esgPoint(x, Extents.Top)),
								TransWorldToView(new esgPoint(x, Extents.Bottom)));
							x += GridX;
						}
					}
				}

				// Draw Axis
				if(_blnShowGridAxis)
				{
					using(Pen _pen = new Pen(Color.Blue, 1))
					{
						dc.DrawLine(
							_pen,
							TransWorldToView(new esgPoint(0, Extents.Top)),
							TransWorldToView(new esgPoint(0, Extents.Bottom)));
						dc.DrawLine(
							_pen,
							TransWorldToView(new esgPoint(Extents.Left, 0)),
							TransWorldToView(new esgPoint(Extents.Right, 0)));
					}
				}
			}
		}

		/// <summary>
		/// Location is already in view pixels, because surface_MouseMove converts the snapped world
		/// point before storing it. The two lines span the full client area of the surface.
		/// </summary>
		private void DrawCrossHair(Graphics dc, PointF Location)
		{
			PointF p = new PointF(Location.X, 0);
			PointF p2 = new PointF(Location.X, surface.ClientSize.Height);

			dc.DrawLine(Pens.Black, p, p2);

			p = new PointF(0, Location.Y);
			p2 = new PointF(surface.ClientSize.Width, Location.Y);
			dc.DrawLine(Pens.Black, p, p2);
		}

		#region IFormatReadout Members

		/// <summary>
		/// Value is in millimetres. In inch mode 50.8 becomes 2.00" and otherwise 12.34 becomes
		/// 12.3mm. string.Format uses the current culture's decimal separator.
		/// </summary>
		public string FormatDistance(double Value)
		{
			if(_ScaleMode == ScaleUnits.IN)
				return string.Format("{0:0.00}\"", (Value / 25.4f ));
			else
				return string.Format("{0:0.0}mm", Value);
		}

		public string FormatAngle( double Value )
		{
			return string.Format("{0:0.0}°", Value );
		}

		#endregion

		/// <summary>
		/// Converts a distance typed by the user into world millimetres, so 2 in inch mode becomes
		/// 50.8. ScaleDistanceWorldToUser below is its inverse.
		/// </summary>
		internal double ScaleDistanceValue(double Value)
		{
			if(_ScaleMode == ScaleUnits.IN)
				return Value * 25.4f;
			else
				return Value;
		}

		internal double ScaleDistanceWorldToUser(double Value)
		{
			if(_ScaleMode == ScaleUnits.IN)
				return Value / 25.4f;
			else
				return Value;
		}

		/// <summary>
		/// While lockSize is checked, every edit of the width text is copied into the height box.
		/// </summary>
		private void txtWidth_TextChanged(object sender, System.EventArgs e)
		{
			if(lockSize.Checked)
				txtHeight.Text = txtWidth.Text;
		}

		/// <summary>
		/// This and the other Enter handlers select the whole box, so typing replaces the old value
		/// instead of inserting into it.
		/// </summary>
		private void txtLocationX_Enter(object sender, System.EventArgs e)
		{
			txtLocationX.SelectAll();
		}

		private void txtLocationY_Enter(object sender, System.EventArgs e)
		{
			txtLocationY.SelectAll();
		}

		private void txtWidth_Enter(object sender, System.EventArgs e)
		{
			txtWidth.SelectAll();
		}

		private void txtHeight_Enter(object sender, System.EventArgs e)
		{
			txtHeight.SelectAll();
		}

		/// <summary>
		/// Changing the reference point changes which point of the selection region the location
		/// boxes and the marker show, so both are recalculated before the redraw.
		/// </summary>
		private void alignSelected_Changed(object sender, System.EventArgs e)
		{
			UpdateSelectedConstructionHelper();
			RefreshDrawing();
		}

		/// <summary>
		/// On Enter, both location boxes are evaluated as expressions and converted to world units.
		/// The whole selection then moves so the chosen alignment point of its region lands on the
		/// typed point. Example: alignment point (10,20) and typed (15,20) move every selected
		/// graphic by dx 5, dy 0. Setting Handled stops the text box from processing the Enter
		/// character.
		/// </summary>
		private void txtLocationX_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				try
				{
					GalmeRix.ExpressionEvaluator.Calculator c = new GalmeRix.ExpressionEvaluator.Calculator();

					esgPoint pOrig = new esgPoint(WorldValue(c.Evaluate(txtLocationX.Text)), WorldValue(c.Evaluate(txtLocationY.Text)));
					esgRegion rgn = Redlines.SelectionRegion;
					esgPoint pOff = rgn.GetLocation(alignSelected.Alignment);

					double dx = pOrig.X - pOff.X;
					double dy = pOrig.Y - pOff.Y;

					foreach(esgGraphic g in Redlines.Selection)
						g.Move(dx, dy);
				}
				catch{}
				finally
				{
					// Runs even when evaluation or the move threw and the error was swallowed. The
					// toolbar refresh then rewrites the boxes with the selection's real position.
					RaiseRedlineChanged("Edit");
					RefreshDrawing();
					UpdateToolbarState();
				}
			}
		}

		/// <summary>
		/// The scale factors are the typed size divided by the current region size. They are
		/// applied about the alignment point, which therefore stays fixed. Example: a region 40
		/// wide with 60 typed gives dx 1.5. Errors are ignored, and the finally block still
		/// refreshes as in the location handler.
		/// </summary>
		private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				try
				{
					GalmeRix.ExpressionEvaluator.Calculator c = new GalmeRix.ExpressionEvaluator.Calculator();

					esgPoint pOrig = new esgPoint(WorldValue(c.Evaluate(txtWidth.Text)), WorldValue(c.Evaluate(txtHeight.Text)));
					esgRegion rgn = Redlines.SelectionRegion;
					esgPoint pOff = rgn.GetLocation(alignSelected.Alignment);

					double dx = pOrig.X/rgn.Width;
					double dy = pOrig.Y/rgn.Height;

					foreach(esgGraphic g in Redlines.Selection)
						g.Scale(pOff, dx, dy);

				}
				catch(Exception)
				{
				}
				finally
				{
					RaiseRedlineChanged("Edit");
					RefreshDrawing();
					UpdateToolbarState();
				}
			}
		}

		/// <summary>
		/// The back buffer is created on first use and redrawn only while marked dirty. The rulers,
		/// crosshair and selection rectangle are painted straight onto e.Graphics on every paint,
		/// so moving them needs no full re-render.
		/// </summary>
		private void surface_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				if(imgBackBuffer == null)
					ConstructBackBuffer();
				if(_blnBackBufferDirty)
				{
					using (Graphics g = Graphics.FromImage(imgBackBuffer))
					{
						Render(g);
						// Cleared only after Render returns, so if rendering throws, the buffer
						// stays dirty and is tried again on the next paint.
						_blnBackBufferDirty = false;
					}
				}
			}
			catch{}

			e.Graphics.DrawImage(imgBackBuffer, 0, 0);

			if(_blnShowRulers)
				DrawRulers(e.Graphics);

			if(_blnShowCrossHair)
				DrawCrossHair(e.Graphics, _ptLastMouseLocation);

			if(rectSelection != null)
				DrawSelectionRectangle(e.Graphics);
		}

		/// <summary>
		/// Double clicks reach the active tool without snapping, as plain EventArgs.
		/// </summary>
		private void surface_DoubleClick(object sender, System.EventArgs e)
		{
			esgTool tool = Tools[(int)_ActiveTool];
			tool.OnDoubleClick(this, e);
		}

		/// <summary>
		/// A middle-button press only starts panning: it shows the pan tool's cursor and stores the
		/// anchor in ptMouseDown, and the active tool never sees it. If the inline text editor is
		/// open, its leave handling runs before the tool receives the press.
		/// </summary>
		private void surface_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Middle)
			{
				surface.Cursor = Tools[(int)esgTools.Pan].ToolCursor();
				ptMouseDown = new PointF(e.X, e.Y);
				return;
			}
			if(txtTextBoxEdit.Visible)
				txtTextBoxEdit_Leave(sender,null);

			esgTool tool = Tools[(int)_ActiveTool];
			_LastToolEventArgs = ProcessSnap(e);
			tool.OnMouseDown(this, _LastToolEventArgs);
		}

		/// <summary>
		/// Every release, middle button included, is snapped and passed to the active tool.
		/// UpdateMouseCursor then resets the cursor, for example after a pan.
		/// </summary>
		private void surface_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_LastToolEventArgs = ProcessSnap(e);
			esgTool tool = Tools[(int)_ActiveTool];

			tool.OnMouseUp(this, _LastToolEventArgs);
			UpdateMouseCursor();
		}

		/// <summary>
		/// A move to the same pixel as the previous one is ignored, so tools and listeners see each
		/// position only once.
		/// </summary>
		private void surface_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point ptCurrent = new Point(e.X, e.Y);

			if(ptCurrent == ptLastMove)
				return;
			ptLastMove = ptCurrent;

			_LastToolEventArgs = ProcessSnap(e);

			if(e.Button == MouseButtons.Middle)
			{
				// Gives the pixel delta since the last move event. The anchor is reset each time,
				// so panning is incremental.
				PointF ptCurrentMove = new PointF(e.X - ptMouseDown.X, e.Y - ptMouseDown.Y);
				ptMouseDown = new PointF(e.X, e.Y);

				// Pixel deltas are turned into world units by the ratio of extents to size.
				// Example: extents 200 wide on an 800-pixel control, dragged 40 pixels right,
				// offset X by -10. X is negated and Y is not, because the world Y axis runs upward
				// while pixel Y runs down.
				ptCurrentMove.X *= (float)(-Extents.Width) / Width;
				ptCurrentMove.Y *= (float)Extents.Height / surface.Height;
				Extents.Offset(ptCurrentMove.X, ptCurrentMove.Y);
				RefreshDrawing();
			}
			else
			{
				esgTool tool = Tools[(int)_ActiveTool];
				tool.OnMouseMove(this, _LastToolEventArgs);
			}

			if(_PositionChanged != null)
			{
				esgPoint w = _LastToolEventArgs.Snap;
				// Reports the snapped world position in user units with two decimals, so the
				// readout follows inch mode.
				_PositionChanged(string.Format("{0:#0.00} , {1:#0.00}", this.ScaleDistanceWorldToUser(w.X), this.ScaleDistanceWorldToUser(w.Y)));
			}

			if(_blnShowCrossHair)
			{
				_ptLastMouseLocation = TransWorldToView(_LastToolEventArgs.Snap);
				InvalidateDrawing();
			}
		}

		/// <summary>
		/// The relative-point command needs both boxes to parse, while each lock button needs only
		/// its own box.
		/// </summary>
		private void ConstructionValuesChanged()
		{
			cmdClickReletivePoint.Enabled = ValidLockAngle() && ValidLockDistance();
			cmdLockAngle.Enabled = ValidLockAngle();
			cmdLockDistance.Enabled = ValidLockDistance();
		}

		/// <summary>
		/// The two lock buttons are mutually exclusive: checking one clears the other.
		/// </summary>
		private void cmdLockDistance_Click(object sender, System.EventArgs e)
		{
			if(cmdLockDistance.Checked)
				cmdLockAngle.Checked = false;
		}
		private void cmdLockAngle_Click(object sender, System.EventArgs e)
		{
			if(cmdLockAngle.Checked)
				cmdLockDistance.Checked = false;
		}

		/// <summary>
		/// Valid only when float.Parse succeeds under the current culture, so empty text fails. The
		/// parsed value is discarded.
		/// </summary>
		private bool ValidLockAngle()
		{
			try
			{
				float.Parse(txtLockAngle.Text);
				return true;
			}
			catch
			{
				return false;
			}
		}

		private bool ValidLockDistance()
		{
			try
			{
				float.Parse(txtLockDistance.Text);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The steps run in a fixed order. Ortho snapping, or grid snapping when ortho is off,
		/// comes first. Object snapping may then replace that result, and a checked construction
		/// lock replaces everything. The returned args carry both the raw world point and the
		/// snapped one.
		/// </summary>
		private ToolEventArgs ProcessSnap(System.Windows.Forms.MouseEventArgs e)
		{
			esgPoint ptMouse = TransViewToWorld(new PointF(e.X, e.Y));
			esgPoint ptSnapped = ptMouse;

			/* To make sure Nearest-Point Snapping kicks in if it is close enough and preferred */
			double dblThreshold = (SnapTolerance * 2);

			/* snap orthogonal */
			ptLastClicked = Tools[(int)_ActiveTool].LastPoint();
			// Ortho keeps the distance from the tool's last point and rounds the angle to a
			// multiple of OrthoTolerance. Example: tolerance 45 and angle 50 give Math.Round(1.11)
			// * 45 = 45. It applies only when the active tool reports a valid last point.
			if(SnapOrtho && ptLastClicked.IsValid)
			{
				float dist = (float)esgMath.Distance(ptLastClicked, ptMouse);
				float angle = (float)(Math.Round(ptLastClicked.Angle(ptMouse) / OrthoTolerance) * OrthoTolerance);
				ptSnapped = ptLastClicked.Project(dist, angle);
			}
			else
			{
				/* Grid Snapping */
				if(SnapGrid)
				{
					// Rounds each axis to the nearest grid line. Example: mouse (13,7) on a 5 by 5
					// grid gives (15,5).
					esgPoint ptGrid = new esgPoint(
						(float)(Math.Round(ptMouse.X / GridX) * GridX),
						(float)(Math.Round(ptMouse.Y / GridY) * GridY));

					// With point snapping on, the grid wins only when the threshold, twice
					// SnapTolerance, exceeds the larger grid spacing. Example: tolerance 3 gives
					// 6, which snaps to a grid of 5 but leaves a grid of 10 unsnapped, so object
					// points can win there.
					if(SnapPoint && dblThreshold > -1)
					{
						if(dblThreshold > esgMath.MaxValue(GridX, GridY))
							ptSnapped = ptGrid;
					}
					else
					{
						ptSnapped = ptGrid;
					}
				}
			}

			/* Object Snapping */
			if(SnapPoint || SnapMidPoint || SnapNearest)
			{
				if(Redlines.Count > 0)
				{
					esgPoint ptTest;
					double dblTest;
					// blnMid is declared outside the loop. Once any midpoint or end point is
					// accepted, nearest-point snapping is skipped for that graphic and for all
					// later ones.
					bool blnMid = false;

					foreach(esgGraphic g in Redlines)
					{
						// Selected graphics are skipped as well as ones in edit, so a selection
						// being dragged does not snap onto its own geometry.
						if(!g.Selected && !g.InEdit)
						{
							/* do not snap to lines in edit, it is too confusing */
							if(SnapMidPoint)
							{
								if(g is ISnapHelper)
								{
									if((g as ISnapHelper).SnapMiddle(ptMouse, SnapTolerance, out ptTest))
									{
										dblTest = ptMouse.Distance(ptTest);
										if(dblTest < dblThreshold)
										{
											ptSnapped = ptTest;
											// Shrinking the threshold to the accepted distance
											// means each later candidate must be closer, so the
											// nearest candidate across all graphics wins.
											dblThreshold = ptMouse.Distance(ref ptSnapped);
											blnMid = true;
										}
									}
								}
							}
							if(SnapPoint && g.SnapPoint(ptMouse, SnapTolerance, out ptTest))
							{
								dblTest = ptMouse.Distance(ptTest);
								if(dblTest < dblThreshold)
								{
									ptSnapped = ptTest;
									dblThreshold = ptMouse.Distance(ref ptSnapped);
									blnMid = true;
								}
							}
							if(SnapNearest && !blnMid && g is ISnapHelper)
							{
								if((g as ISnapHelper).SnapNearest(ptMouse, SnapTolerance, out ptTest))
								{
									dblTest = ptMouse.Distance(ptTest);
									// Nearest-point hits must lie within SnapTolerance itself,
									// which is stricter than the doubled threshold used for end
									// and middle points.
									if(dblTest < SnapTolerance)
									{
										if(dblTest < dblThreshold)
										{
											ptSnapped = ptTest;
											dblThreshold = ptMouse.Distance(ref ptSnapped);
										}
									}
								}
							}
						}
					}
				}
			}

            /* construction helper overrides all */
            if (cmdLockDistance.Checked && ptLastClicked.IsValid && ValidLockDistance() )
            {
                // The distance lock keeps the mouse direction from the last point but fixes the
                // length at the typed value converted to world units. ValidLockDistance is checked
                // first, so this Parse succeeds.
                float angle = esgMath.Angle(ptLastClicked, ptMouse);
                ptSnapped = ptLastClicked.Project(ScaleDistanceValue(float.Parse(txtLockDistance.Text)), angle);
            }
            else if (cmdLockAngle.Checked && ptLastClicked.IsValid)
            {
                // The angle lock keeps the mouse distance and fixes the direction. Unparsable
                // angle text leaves the earlier snapped point in place.
                try
                {
                    float distance = (float)esgMath.Distance(ptLastClicked, ptMouse);
                    ptSnapped = ptLastClicked.Project(distance, float.Parse(txtLockAngle.Text));
                }
                catch
                {
                }
            }
            return new ToolEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta, ptMouse, ptSnapped);
		}

		private void txtLockDistance_Enter(object sender, System.EventArgs e)
		{
			txtLockDistance.SelectAll();
		}

		private void txtLockAngle_Enter(object sender, System.EventArgs e)
		{
			txtLockAngle.SelectAll();

		}

		/// <summary>
		/// Typing in a lock box turns its lock on and, through the click handler, turns the other
		/// lock off. It then re-checks which commands can be enabled.
		/// </summary>
		private void txtLockDistance_TextChanged(object sender, System.EventArgs e)
		{
			cmdLockDistance.Checked = true;
			cmdLockDistance_Click(sender, e);
			ConstructionValuesChanged();
		}

		private void txtLockAngle_TextChanged(object sender, System.EventArgs e)
		{
			cmdLockAngle.Checked = true;
			cmdLockAngle_Click(sender, e);
			ConstructionValuesChanged();
		}

		/// <summary>
		/// Builds the point at the typed distance and angle from the tool's last point. It then
		/// feeds that point to the tool as a complete left click: down, move, then up with the same
		/// args. The pixel fields are zero, because tools get the position from the world points in
		/// the args. ConstructionValuesChanged enables this button only when both boxes parse.
		/// </summary>
		private void cmdClickReletivePoint_Click(object sender, System.EventArgs e)
		{
			esgTool tool = Tools[(int)_ActiveTool];
			ptLastClicked = tool.LastPoint();
			if(!ptLastClicked.IsValid)
				return;

			esgPoint pt = ptLastClicked.Project(ScaleDistanceValue(float.Parse(txtLockDistance.Text)), float.Parse(txtLockAngle.Text));
			ToolEventArgs click = new ToolEventArgs(MouseButtons.Left, 1, 0, 0, 0, pt, pt);
			tool.OnMouseDown(this, click);
			tool.OnMouseMove(this, click);
			tool.OnMouseUp(this, click);
		}

		internal void SetCursor(Cursor theCursor)
		{
			this.surface.Cursor = theCursor;
		}

		/// <summary>
		/// Layout is suspended while many controls change. With no layer, the inspector is cleared
		/// and every geometry-dependent control is disabled. Otherwise the prompt shows the
		/// selection count, and the inspector shows a graphic only when exactly one is selected.
		/// </summary>
		public void UpdateToolbarState()
		{
			this.SuspendLayout();
			esgLayer layer = Redlines;
			bool blnGeometry = false;
			bool blnFill = false;
			bool blnText = false;
			esgGraphic gFill = null;
			esgGraphic gText = null;
			int intSelected = 0;

			if(layer == null)
			{
				// remove all geometry from inspector
				_GeometryInspector.Select(null);
			}
			else
			{
				intSelected = layer.CountSelected;
				cmdStyle.Enabled = intSelected > 0;

				if(intSelected == 0)
					RaisePrompt();
				else
					RaisePrompt(string.Format("{0} geometries selected.", intSelected));

				// select geometry in inspector
				if(intSelected == 1)
					_GeometryInspector.Select(layer.FirstSelected);
				else
					_GeometryInspector.Select(null);

				if(intSelected > 0)
				{
					blnGeometry = true;

					// look for fill and text
					foreach(esgGraphic g in layer.Selection)
					{
						// The first selected graphic that supports fill is the source shown in the
						// fill colour control. The loop stops at the first match.
						if(g is IGeometryFill)
						{
							blnFill = true;
							if(gFill != null)
								break;
							gFill = g;
							break;
						}
					}
					foreach(esgGraphic g in layer.Selection)
					{
						if(g is IGeometryText)
						{
							blnText = true;
							if(gText != null)
								break;
							gText = g;
							break;
						}
					}
				}
			}

			fillColor.Enabled = blnFill;
			if(blnFill)
			{
				// A null FillStyle is shown as Color.Empty, which fillColor_Changed maps back to
				// null. The cast needs a SolidBrush, and fillColor_Changed only ever assigns a
				// SolidBrush or null.
				if(gFill.FillStyle == null)
					fillColor.Color = System.Drawing.Color.Empty;
				else
				{
					SolidBrush b = (SolidBrush)gFill.FillStyle;
					fillColor.Color = b.Color;
				}
			}

			textColor.Enabled = blnText;
			textSize.Enabled = blnText;
			if(blnText)
			{
				textColor.Color = GetTextColor(gText);
				// The control holds an integer, so the scale is multiplied by TEXT_SCALE_FACTOR
				// and truncated. textSize_Changed divides by the same factor.
				textSize.FontScale = (int)(GetTextScale(gText) * TEXT_SCALE_FACTOR);
			}

			lineColor.Enabled = blnGeometry;
			lineStyle.Enabled = blnGeometry;
			lineWeight.Enabled = blnGeometry;
			lineCapStart.Enabled = blnGeometry;
			lineCapEnd.Enabled = blnGeometry;

			// Line properties always come from FirstSelected, even when the selected graphics
			// differ.
			if(blnGeometry)
			{
				esgGraphic g = layer.FirstSelected;
				lineColor.Color = g.LineStyle.Color;
				lineWeight.LineWeight = g.LineStyle.Width;
				lineStyle.LineStyle = g.LineStyle.DashStyle;
				lineCapStart.LineCapStyle = g.LineStyle.StartCap;
				lineCapEnd.LineCapStyle = g.LineStyle.EndCap;
			}

			// The toggle buttons are reset from their fields here. That is why each click handler
			// below stores the inverse of the button's Checked value and then calls this method.
			cmdRedlineGridVisible.Checked = _blnShowGrid;
			cmdRedlineSnapGrid.Checked = SnapGrid;
			cmdRedlineSnapPoint.Checked = SnapPoint;
			cmdRedlineSnapMidpoint.Checked = SnapMidPoint;
			cmdRedlineSnapNearest.Checked = SnapNearest;
			cmdSnapOrtho.Checked = SnapOrtho;
			cmdRedlineCrosshairVisible.Checked = _blnShowCrossHair; // ESG3.3.5.2.2 Hide Crosshair
			cmdRedlineRulerVisible.Checked = _blnShowRulers;
			cmdRedlineAlignmentMarkerVisible.Checked = _blnShowAlignmentMarker;
			// A failure reading these layer settings is ignored so the remaining controls still
			// get updated.
			try
			{
				cmdRedlineVisible.Checked = ShowAnnotations;
				if(Redlines != null)
					cmdRedlineBitmapLock.Checked = Redlines.LockBitmaps;
			}
			catch{}
			
			cmdToolArrow.Checked = (ActiveTool == esgTools.Arrow);
			txtHeight.Enabled = !lockSize.Checked;

			alignSelected.Enabled = blnGeometry;
			txtLocationX.Enabled = blnGeometry;
			txtLocationY.Enabled = blnGeometry;
			txtWidth.Enabled = blnGeometry;
			txtHeight.Enabled = blnGeometry;
			lockSize.Enabled = blnGeometry;
			// With nothing selected, the location and size boxes are emptied; otherwise
			// UpdateSelectedConstructionHelper refills them from the selection region.
			if(!blnGeometry)
			{
				ptMarkerAlignment.Invalidate();
				txtWidth.Text = "";
				txtHeight.Text = "";
				txtLocationX.Text = "";
				txtLocationY.Text = "";
			}
			else
				UpdateSelectedConstructionHelper();


			editRedlineClone.Enabled = intSelected > 0;
			editRedlineDelete.Enabled = intSelected > 0;
			editRedlineCut.Enabled = intSelected > 0;
			editRedlineCopy.Enabled = intSelected > 0;
			// Paste needs data stored under CLIPBOARD_DATA_NAME, a layer, and copy-paste allowed.
			// Group needs at least two selected graphics.
			editRedlinePaste.Enabled =	((Clipboard.ContainsData(CLIPBOARD_DATA_NAME))
										&& Redlines != null
										&& _blnAllowCopyPaste);
			editRedlineFlipH.Enabled = intSelected > 0;
			editRedlineFlipV.Enabled = intSelected > 0;
			editRedlineToBack.Enabled = intSelected > 0;
			editRedlineToFront.Enabled = intSelected > 0;
			editRedlineGroup.Enabled = intSelected > 1;
			editRedlineUnGroup.Enabled = intSelected > 0;

			if(Redlines != null)
			{
				// Ungroup stays enabled only when every selected graphic is an esgGroup; the first
				// one that is not disables it.
				foreach(esgGraphic g in Redlines.Selection)
				{
					if(!(g is esgGroup))
					{
						editRedlineUnGroup.Enabled = false;
						break;
					}
				}
			}

			this.ResumeLayout();
		}

		/// <summary>
		/// Invalidate is called on the current marker before it is replaced. If nothing is
		/// selected, the method returns there. Otherwise the marker moves to the chosen point of
		/// the selection region. The boxes show display units with up to three decimals, so 50.8 in
		/// inch mode shows "2" and 1.23456 shows "1.235".
		/// </summary>
		private void UpdateSelectedConstructionHelper()
		{
			ptMarkerAlignment.Invalidate();

			if(!Redlines.ItemSelected)
				return;

			esgRegion rgn;
			esgPoint pLoc;

			rgn = Redlines.SelectionRegion;
			pLoc = rgn.GetLocation(alignSelected.Alignment);
			ptMarkerAlignment = pLoc;
			txtLocationX.Text = this.DisplayValue(pLoc.X).ToString("0.###");
			txtLocationY.Text = this.DisplayValue(pLoc.Y).ToString("0.###");
			txtWidth.Text = this.DisplayValue(rgn.Width).ToString("0.###");
			txtHeight.Text = this.DisplayValue(rgn.Height).ToString("0.###");
		}

		/// <summary>
		/// Divides by 25.4 in inch mode. WorldValue below is its inverse and turns typed values
		/// back into millimetres.
		/// </summary>
		private double DisplayValue(double dblWorldValue)
		{
			if(_ScaleMode == ScaleUnits.IN)
				return dblWorldValue / 25.4;
			else
				return dblWorldValue;
		}

		private double WorldValue(double dblDisplayValue)
		{
			if(_ScaleMode == ScaleUnits.IN)
				return dblDisplayValue * 25.4;
			else
				return dblDisplayValue;
		}

		/// <summary>
		/// A graphic without text support gives Color.Empty, and GetTextScale gives 0.
		/// </summary>
		private Color GetTextColor(esgGraphic graphic)
		{
			if(graphic is IGeometryText)
				return (graphic as IGeometryText).TextColor;
			else
				return Color.Empty;
		}

		private float GetTextScale(esgGraphic graphic)
		{
			if(graphic is IGeometryText)
				return (graphic as IGeometryText).TextScale;
			else
				return 0;
		}

		/// <summary>
		/// Each property handler below writes the control value to every selected graphic. A
		/// graphic that throws is skipped so the rest are still updated. The handler then raises a
		/// named change and redraws.
		/// </summary>
		private void lineColor_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try{g.LineColor = lineColor.Color;}
				catch{}
			}
			RaiseRedlineChanged("Edit Line Color", false);
			RefreshDrawing();
		}

		private void lineWeight_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try{g.LineWidth = lineWeight.LineWeight;}
				catch{}
			}
			RaiseRedlineChanged("Edit Weight", false);
			RefreshDrawing();
		}

		private void lineStyle_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try{g.LineDashStyle = lineStyle.LineStyle;}
				catch{}
			}
			RaiseRedlineChanged("Edit Line Style", false);
			RefreshDrawing();
		}

		private void lineCapStart_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try{g.LineStartCap = lineCapStart.LineCapStyle;}
				catch{}
			}
			RaiseRedlineChanged("Edit Cap Start", false);
			RefreshDrawing();
		}

		private void lineCapEnd_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try{g.LineEndCap = lineCapEnd.LineCapStyle;}
				catch{}
			}
			RaiseRedlineChanged("Edit Cap End", false);
			RefreshDrawing();
		}

		private void fillColor_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try
				{
					// Color.Empty means no fill, so FillStyle becomes null. Any other colour gives
					// each graphic its own new SolidBrush.
					if(fillColor.Color == System.Drawing.Color.Empty)
						g.FillStyle = null;
					else
						g.FillStyle = new SolidBrush(fillColor.Color);
				}
				catch{}
			}
			RaiseRedlineChanged("Edit Fill", false);
			RefreshDrawing();
		}

		private void textColor_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try
				{
					if(g is IGeometryText)
						(g as IGeometryText).TextColor = textColor.Color;
				}
				catch{}
			}
			RaiseRedlineChanged("Edit Text Color", false);
			RefreshDrawing();
		}

		private void textSize_Changed(object sender, System.EventArgs e)
		{
			foreach(esgGraphic g in (Redlines.Selection))
			{
				try
				{
					if(g is IGeometryText)
						(g as IGeometryText).TextScale = (float)textSize.FontScale/(TEXT_SCALE_FACTOR);
				}
				catch{}
			}
			RaiseRedlineChanged("Edit Text Size", false);
			RefreshDrawing();
		}

		/// <summary>
		/// Sets Reflective on DefaultGraphicProperties before the tool is switched. The piece
		/// handlers and the annotation handlers choose the same tools and differ only in this flag.
		/// </summary>
		private void DrawPieceGeometry()
		{
            DefaultGraphicProperties.Reflective = true;
		}

		private void drawPieceLine_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawLine;
		}

		private void drawPieceArc_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawArc;
		}

		private void drawPiecePolyline_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawPolyline;
		}

		private void drawPieceRectangle_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawRectangle;
		}

		private void drawPieceEllipse_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawEllipse;
		}

		private void drawPiecePolygon_Click(object sender, System.EventArgs e)
		{
			DrawPieceGeometry();
			ActiveTool = esgTools.DrawPolygon;
		}

		/// <summary>
		/// Every annotation handler clears the flag, so a setting left by a piece tool does not
		/// carry over.
		/// </summary>
		private void DrawAnnotation()
		{
			DefaultGraphicProperties.Reflective = false;
		}

		private void drawLine_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawLine;
		}

		private void drawArc_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawArc;
		}

		private void drawPolyline_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawPolyline;
		}

		private void drawRectangle_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawRectangle;
		}

		private void drawEllipse_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawEllipse;
		}

		private void drawPolygon_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawPolygon;
		}

		private void drawText_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawTextBox;
		}

		private void drawSymbol_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawSymbol;
		}

		private void drawBitmap_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawBitmap;
		}

		private void drawDimLinear_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawDimension;
		}

		private void mnuDimCallOut_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawCallOut;
		}

		private void cmdDrawArcDim_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawArcDimension;
		}

		private void drawDimAngle_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawAngle;
		}

		private void drawDimPoly_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation();
			ActiveTool = esgTools.DrawPolyDimension;
		}

		/// <summary>
		/// Selecting the arrow tool leaves the Reflective flag as it is.
		/// </summary>
		private void cmdToolArrow_Click(object sender, System.EventArgs e)
		{
			ActiveTool = esgTools.Arrow;
		}
		/// <summary>
		/// Each toggle below follows the same steps: it stores the inverse of the button's Checked
		/// value in the field, lets UpdateToolbarState set the button from that field, and then
		/// redraws.
		/// </summary>
		private void cmdRedlineGridVisible_Click(object sender, System.EventArgs e)
		{
			_blnShowGrid = !cmdRedlineGridVisible.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineRulerVisible_Click(object sender, System.EventArgs e)
		{
			_blnShowRulers = !cmdRedlineRulerVisible.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineCrosshairVisible_Click(object sender, System.EventArgs e) // ESG3.3.5.2.2 Hide Crosshair
		{
			_blnShowCrossHair = !cmdRedlineCrosshairVisible.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineAlignmentMarkerVisible_Click(object sender, System.EventArgs e)
		{
			_blnShowAlignmentMarker = !cmdRedlineAlignmentMarkerVisible.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineSnapGrid_Click(object sender, System.EventArgs e)
		{
			SnapGrid = !cmdRedlineSnapGrid.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineSnapPoint_Click(object sender, System.EventArgs e)
		{
			SnapPoint = !cmdRedlineSnapPoint.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdSnapOrtho_Click(object sender, System.EventArgs e)
		{
			SnapOrtho = !cmdSnapOrtho.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineSnapMidpoint_Click(object sender, System.EventArgs e)
		{
			SnapMidPoint = !cmdRedlineSnapMidpoint.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineSnapNearest_Click(object sender, System.EventArgs e)
		{
			SnapNearest = !cmdRedlineSnapNearest.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}

		private void cmdRedlineVisible_Click(object sender, System.EventArgs e)
		{
			ShowAnnotations = !cmdRedlineVisible.Checked;
			UpdateToolbarState();
			RefreshDrawing();
		}
	}
}
