/*
 * Treats a list of member graphics as one rectangle-shaped object. Whenever members are added,
 * moved, scaled, flipped or loaded, the group recomputes its bounding region from them and copies
 * it into Start and End, so handle math and hit tests work on the current extents. Style and text
 * properties read their value from the first suitable member and write it to every member. Draw,
 * hit tests and snaps walk the members in list order, and XML persistence stores only the member
 * layer.
 */
namespace GalmeRix
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using selnoMex;
	using System.Xml;

	public class esgGroup : esgRectangle, IGeometryText
	{
		/// <summary>
		/// The last region returned by the layer's RefreshExtents, from which Start and End are
		/// copied.
		/// </summary>
		private esgRegion _MBR;
		/// <summary>
		/// The member list. Most edits go through this class so that the extents get refreshed.
		/// </summary>
		internal esgLayer _Graphics = new esgLayer();
		/// <summary>
		/// Selects the outline colour in DrawMBR: green when true, blue otherwise.
		/// </summary>
		public bool SelectionBox = false;

		// **************************************************************
		// CONSTRUCTORS
		// **************************************************************

		public esgGroup() { }

		/// <summary>
		/// The extents are computed right after adding, so a group built this way already has a
		/// valid Start and End.
		/// </summary>
		public esgGroup(IEnumerable<esgGraphic> Layer)
		{
			_Graphics.AddRange(Layer);
			RefreshExtents();
		}
		
		// **************************************************************
		// PROPERTIES
		// **************************************************************
		public override Brush FillStyle
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return null;
				}
				// The group reports the first member's style and returns null when it is empty.
				return _Graphics[0].FillStyle;
			}
			set
			{
				// Setting a style applies it to every member; an empty group ignores it.
				foreach (esgGraphic Item in _Graphics)
				{
					Item.FillStyle = value;
				}
			}

		}
		
		public override Pen LineStyle
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return null;
				}
				return _Graphics[0].LineStyle;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineStyle = value;
				}
			}
		}

		public esgLayer Graphics
		{
			get
			{
				return _Graphics;
			}
		}

        public override string GeometryTypeName
        {
            get
            {
                return "Group";
            }
        }

		// **************************************************************
		// MEMBER FUNCTIONS
		// **************************************************************
		public override esgGraphic Clone()
		{
			esgGroup Dest = new esgGroup();
			Dest.Copy(this);
			return Dest;
		}

		/// <summary>
		/// The base copy sets this shape's own fields while it has no members yet, so its style
		/// setters don't overwrite the clones. Each member is then deep-cloned so the copy can be
		/// edited on its own.
		/// </summary>
		public void Copy(esgGroup Source)
		{
			base.Copy(Source);
			foreach (esgGraphic Item in Source._Graphics)
			{
				_Graphics.Add(Item.Clone());
			}
		}

		public void DrawMBR(RenderBox TheRenderBox, Graphics dc)
        {
			// Draws a translucent 5-pixel outline (alpha 50 of 255) around the group's view
			// rectangle.
			Rectangle ViewRect = ViewRectangle(TheRenderBox);
			if (SelectionBox)
			{
				dc.DrawRectangle(new Pen(Color.FromArgb(50, Color.DarkSeaGreen), 5), ViewRect);
			}
			else
			{
				dc.DrawRectangle(new Pen(Color.FromArgb(50, Color.DodgerBlue), 5), ViewRect);
			}
		}

		public override void Draw(RenderBox TheRenderBox, Graphics dc)
		{
			// Members are painted in list order, so later ones cover earlier ones.
			foreach (esgGraphic Item in _Graphics)
			{
				Item.Draw(TheRenderBox, dc);
			}

			// The selection outline is painted after the members so it lies on top, and an empty
			// group draws none.
			if (Selected && _Graphics.Count > 0)
			{
				esgRectangle MBR = this.MBR();
				MBR.LineStyle = new Pen(Color.FromArgb(50, Color.DodgerBlue), 5);
				MBR.Draw(TheRenderBox, dc);
			}
		}

		public void Clear()
		{
			// This leaves Start and End unchanged; only the paths that call RefreshExtents update
			// them.
			_Graphics.Clear();
		}

		public void Add(esgGraphic Graphic)
		{
			_Graphics.Add(Graphic);
			RefreshExtents();
		}

		public void AddRange(IEnumerable<esgGraphic> Layer)
		{
			_Graphics.AddRange(Layer);
			RefreshExtents();
		}

		public override bool IsValid()
		{
			// A group reports itself valid even when it has no members.
			return true;
		}

		private void RefreshExtents()
		{
			// The layer's top-left becomes Start and its bottom-right becomes End, and GetHandle
			// builds on these.
			_MBR = _Graphics.RefreshExtents();
			Start.X = _MBR.TopLeft.X;
			Start.Y = _MBR.TopLeft.Y;
			End.X = _MBR.BottomRight.X;
			End.Y = _MBR.BottomRight.Y;
		}

		public override esgLine[] Lines()
		{
			return null;
		}

		/// <summary>
		/// Each member flips about the same center, so the group mirrors as a whole.
		/// </summary>
		public override void FlipH(esgPoint Center)
		{
			foreach (esgGraphic Item in _Graphics)
			{
				Item.FlipH(Center);
			}
			// The extents are rebuilt because each member's position changes after the flip.
			RefreshExtents();
		}

		public override void FlipV(esgPoint Center)
		{
			foreach (esgGraphic Item in _Graphics)
			{
				Item.FlipV(Center);
			}
			RefreshExtents();
		}
		
		public override int HandleCount
		{
			get
			{
				// Eight resize handles are counted, yet GetHandle also answers 9 with the center,
				// which MoveHandleTo uses for moving.
				return 8;
			}
		}

		public override esgPoint GetHandle(int handleNumber)
		{
			double X = Start.X;
			double Y = Start.Y;

			// Handles run clockwise from Start: 1 is Start, 3 is (End.X, Start.Y), 5 is End and 7
			// is (Start.X, End.Y). The even numbers are edge midpoints and 9 is the center. Any
			// other number returns Start.
			switch (handleNumber)
			{
				case 1:
					{
						X = Start.X;
						Y = Start.Y;
						break;
					}
				case 2:
					{
						X = Center.X;
						Y = Start.Y;
						break;
					}
				case 3:
					{
						X = End.X;
						Y = Start.Y;
						break;
					}
				case 4:
					{
						X = End.X;
						Y = Center.Y;
						break;
					}
				case 5:
					{
						X = End.X;
						Y = End.Y;
						break;
					}
				case 6:
					{
						X = Center.X;
						Y = End.Y;
						break;
					}
				case 7:
					{
						X = Start.X;
						Y = End.Y;
						break;
					}
				case 8:
					{
						X = Start.X;
						Y = Center.Y;
						break;
					}
				case 9:
					{
						X = Center.X;
						Y = Center.Y;
						break;
					}
			}
			return new esgPoint(X, Y);
		}

		public override Cursor GetHandleCursor(int handleNumber)
		{
			// Corners get diagonal cursors and edges straight ones; anything else gets the default
			// cursor.
			switch (handleNumber)
			{
				case 1: return Cursors.SizeNWSE;
				case 2: return Cursors.SizeNS;
				case 3: return Cursors.SizeNESW;
				case 4: return Cursors.SizeWE;
				case 5: return Cursors.SizeNWSE;
				case 6: return Cursors.SizeNS;
				case 7: return Cursors.SizeNESW;
				case 8: return Cursors.SizeWE;
			}
			return Cursors.Default;
		}

		public override esgPoint OrthoRefPoint(int Handle)
		{
			// A group offers no reference point for any handle.
			return esgPoint.NullPoint();
		}

		public override bool PointInObject(esgPoint PointView, RenderBox TheRenderBox)
		{
			// The group hits if any member hits. Otherwise it falls back to the bounding box, so
			// clicking blank space inside the group still selects it.
			foreach (esgGraphic Item in _Graphics)
			{
				if (Item.PointInObject(PointView, TheRenderBox))
				{
					return true;
				}
			}

			esgRectangle MBR = this.MBR();
			return MBR.PointInObject(PointView, TheRenderBox);
		}

		internal override bool IntersectsWith(RectangleF rectangle, RenderBox TheRenderBox)
		{
			// Only members are tested, with no bounding-box fallback, so an empty group never
			// intersects.
			foreach (esgGraphic Item in _Graphics)
			{
				if (Item.IntersectsWith(rectangle, TheRenderBox))
				{
					return true;
				}
			}

			return false;
		}

		public override void Move(double deltaX, double deltaY)
		{
			foreach (esgGraphic Item in _Graphics)
			{
				Item.Move(deltaX, deltaY);
			}
			// The extents are recomputed because the members have moved.
			RefreshExtents();
		}

		public override void Scale(esgPoint RefPoint, double ScaleX, double ScaleY)
		{
			foreach (esgGraphic Item in _Graphics)
			{
				Item.Scale(RefPoint, ScaleX, ScaleY);
			}
			RefreshExtents();
		}

		public override void MoveHandleTo(esgPoint point, int handleNumber)
		{
			esgPoint Anchor = default(esgPoint);
			double X = 1;
			double Y = 1;

			switch (handleNumber)
			{
				case 1:
				{
					// This repeats esgBitmap's handle rules. Corners scale both axes by the larger
					// ratio; for example, old 200x100 and new 220x150 give 1.1 and 1.5, and both
					// become 1.5.
					Anchor = GetHandle(5);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(1));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 2:
				{
					Anchor = GetHandle(6);
					// Edge handles scale one axis by the unsigned distance ratio; for example, 80
					// to 120 gives 1.5.
					Y = Anchor.Distance(point) / Anchor.Distance(GetHandle(2));
					break;
				}

				case 3:
				{
					Anchor = GetHandle(7);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(3));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 4:
				{
					Anchor = GetHandle(8);
					X = Anchor.Distance(point) / Anchor.Distance(GetHandle(4));
					break;
				}

				case 5:
				{
					Anchor = GetHandle(1);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(5));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 6:
				{
					Anchor = GetHandle(2);
					Y = Anchor.Distance(point) / Anchor.Distance(GetHandle(6));
					break;
				}

				case 7:
				{
					Anchor = GetHandle(3);
					esgRectangle OldRect = new esgRectangle(Anchor, GetHandle(7));
					esgRectangle NewRect = new esgRectangle(Anchor, point);
					X = NewRect.Width / OldRect.Width;
					Y = NewRect.Height / OldRect.Height;
					if (Y < X)
					{
						Y = X;
					}
					else
					{
						X = Y;
					}
					break;
				}

				case 8:
				{
					Anchor = GetHandle(4);
					X = Anchor.Distance(point) / Anchor.Distance(GetHandle(8));
					break;
				}

				case 9:
				{
					esgPoint delta = point - GetHandle(9);
					foreach (esgGraphic Item in _Graphics)
					{
						Item.Move(delta.X, delta.Y);
					}
					RefreshExtents();
					return; // to ignore the refresh below
				}
			}
			// The members are scaled directly about the anchor, and the extents are refreshed once
			// afterwards. Out-of-range handles scale by 1.
			foreach (esgGraphic Item in _Graphics)
			{
				Item.Scale(Anchor, X, Y);
			}
			RefreshExtents();		
		}
		
		public override void XMLNodeSave(XmlElement Node)
		{
			// Only the member layer is written; the group's own Start and End are not stored.
			_Graphics.XMLSave(Node);
		}
		
		public override void XMLNodeLoad(XmlElement Node)
		{
			_Graphics.XMLLoad(Node);
			// The extents are rebuilt from the loaded members, since they are not stored.
			RefreshExtents();
		}

		public override Color LineColor
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return Color.Black;
				}
				return _Graphics[0].LineColor;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineColor = value;
				}
			}
		}

		public override float LineWidth
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return 1;
				}
				return _Graphics[0].LineWidth;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineWidth = value;
				}
			}
		}

		public override DashStyle LineDashStyle
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return DashStyle.Solid;
				}
				return _Graphics[0].LineDashStyle;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineDashStyle = value;
				}
			}
		}

		public override LineCap LineStartCap
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return LineCap.Flat;
				}
				return _Graphics[0].LineStartCap;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineStartCap = value;
				}
			}
		}

		public override LineCap LineEndCap
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return LineCap.Flat;
				}
				return _Graphics[0].LineEndCap;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item.LineEndCap = value;
				}
			}
		}
		
		public override bool Reflective
		{
			get
			{
				if (_Graphics.Count == 0)
				{
					return false;
				}
				// This reads and writes the members' _Reflective field directly rather than their
				// Reflective property.
				return _Graphics[0]._Reflective;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					Item._Reflective = value;
				}
			}
		}		

		public Color TextColor
		{
			get
			{
				// Reads from the first member that has text, or returns black when none does.
				foreach (esgGraphic Item in _Graphics)
				{
					if (Item is IGeometryText)
					{
						return (Item as IGeometryText).TextColor;
					}
				}
				return Color.Black;
			}
			set
			{
				// Members without text are left alone.
				foreach (esgGraphic Item in _Graphics)
				{
					if (Item is IGeometryText) (Item as IGeometryText).TextColor = value;
				}
			}
		}

		public float TextScale
		{
			get
			{
				foreach (esgGraphic Item in _Graphics)
				{
					if (Item is IGeometryText)
					{
						// The first text member's scale is returned, or 1 when there is no text
						// member.
						return (Item as IGeometryText).TextScale;
					}
				}
				return 1;
			}
			set
			{
				foreach (esgGraphic Item in _Graphics)
				{
					if (Item is IGeometryText) (Item as IGeometryText).TextScale = value;
				}
			}
		}

		// **************************************************************
		// Snaps
		// **************************************************************
		public override bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
		{
			PointSnap = esgPoint.NullPoint();

			esgPoint P1;
			// The search starts at Tolerance times SNAP_BUFFER, so snaps somewhat beyond the
			// tolerance can still be recorded.
			double MinDist = Tolerance * SNAP_BUFFER;
			double CurDist;
			// The explicit type in foreach casts every member, so a member that is not an
			// ISnapHelper throws InvalidCastException.
			foreach (ISnapHelper Item in _Graphics)
			{
				if (Item.SnapMiddle(PointRef, Tolerance, out P1))
				{
                    CurDist = PointRef.Distance(P1);
					// The closest member snap wins. For example, with Tolerance 5 and member hits
					// at 7 and 3, the hit at 3 is kept and the result is true.
					if(CurDist < MinDist)
					{
						MinDist = CurDist;
						PointSnap = P1;
					}
				}
			}
			// PointSnap can hold a candidate while this returns false, when the best hit lies
			// between Tolerance and the buffered limit.
			return MinDist < Tolerance;
		}

		public override bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
		{
			PointSnap = esgPoint.NullPoint();

			esgPoint P1;
			double MinDist = Tolerance * SNAP_BUFFER;
			double CurDist;
			foreach (ISnapHelper Item in _Graphics)
			{
				if (Item.SnapNearest(PointRef, Tolerance, out P1))
				{
                    CurDist = PointRef.Distance(P1);
					if(CurDist < MinDist)
					{
						MinDist = CurDist;
						PointSnap = P1;
					}
				}
			}
			// The same rules apply as for SnapMiddle: the nearest member result wins, and true is
			// returned only within Tolerance.
			return MinDist < Tolerance;
		}
		
		public override bool SnapPoint(esgPoint PointRef, double Tolerance, out esgPoint PointSnap)
        {
			PointSnap = esgPoint.NullPoint();

			esgPoint P1;
			double MinDist = Tolerance * SNAP_BUFFER;
			double CurDist;
			// Unlike the two methods above, this loop needs no ISnapHelper cast, because SnapPoint
			// is called on esgGraphic.
			foreach (esgGraphic Item in _Graphics)
			{
				if (Item.SnapPoint(PointRef, Tolerance, out P1))
				{
                    CurDist = PointRef.Distance(P1);
					if(CurDist < MinDist)
					{
						MinDist = CurDist;
						PointSnap = P1;
					}
				}
			}
			return MinDist < Tolerance;
		}
	
	}
}
