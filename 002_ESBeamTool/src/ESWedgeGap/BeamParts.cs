/*
 * Wedge and pipe parts that are drawn with GDI+ and exported as esg shapes onto a layer, with
 * green annotations on a second layer. myPart holds the position, a reference origin and a pen,
 * and every drawing starts at (X - XRef, Y - YRef). Setting X, Y, colour or a size raises Change
 * with the part's rectangle. Draw(g, xx, yy) first stores its coordinates as the position, and
 * Draw(g) uses the stored position. AddToLayer swaps in a thin pen that later screen drawing keeps
 * using.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalmeRix;
using selnoMex;
using galneLia;

namespace ESWedgeGap
{

	public class myPart
	{
		
		// Delegates
		public delegate void PartChangedEventHandler(myPart sender, RectangleF rectangle);

		// Events
		private PartChangedEventHandler change;
		public event PartChangedEventHandler Change
		{
			add
			{
				change = (PartChangedEventHandler)Delegate.Combine(change, value);
			}
			remove
			{
				change = (PartChangedEventHandler)Delegate.Remove(change, value);
			}
		}
		
		// Fields and Properties
		internal float _Height = 100.0F;	// height of enclosing box
		/// <summary>
		/// In these classes _Width and _Height only size the rectangle that each Change event
		/// reports.
		/// </summary>
		internal float _Width = 100.0F;	// width of enclosing box
		public Color backColor = Color.White; // background color
		internal SolidBrush myBrush = new SolidBrush(Color.White);
		internal Pen myPen = new Pen(Color.Black);
		public Color PartColor
		{
			get { return myPen.Color; }
			set 
			{ 
				myPen.Color = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		internal float _X;
		public float X
		{
			get { return _X; }
			set 
			{ 
				_X = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		internal float _Y;
		public float Y
		{
			get { return _Y; }
			set 
			{ 
				_Y = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		internal float _XRef;
		public float XRef
		{
			get { return _XRef; }
			set 
			{ 
				// _X moves by the same amount as the reference, so the drawn x, _X - _XRef, stays
				// put. For example, _X 10 with _XRef 0 and XRef set to 5 gives _X 15, still drawn
				// at 10. No Change is raised.
				_X = _X + value - _XRef;	// preserve relative position
				_XRef = value; 
			}
		}
		internal float _YRef;
		public float YRef
		{
			get { return _YRef; }
			set 
			{ 
				_Y = _Y + value - _YRef;	// preserve relative position
				_YRef = value; 
			}
		}

		// Methods
		protected void OnChange(myPart sender, RectangleF rectangle)
		{
			if (change != null) 
			{
				change(sender, rectangle);
			}
		}
		public virtual void Draw(Graphics g, float xx, float yy)
		{
		}
		public virtual void Draw(Graphics g)
		{
		}
		public void OnRedraw(object sender, PaintEventArgs e)
		{
			this.Draw(e.Graphics);
		}

	}

	public class myWedge : myPart
	{
		private float _Length = 50.0F;
		
		private float _ROC = 100.0F;
		public float ROC
		{
			get { return _ROC; }
			set 
			{ 
				_ROC = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		public float DOC
		{
			get { return _ROC * 2; }
			set 
			{ 
				_ROC = value / 2;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		public float Length
		{
			get { return _Length; }
			set 
			{ 
				_Length = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		public float H
		{
			get { return _Length / 2; }
		}
		/// <summary>
		/// Arc midpoint in y-up part coordinates: -H plus the signed sagitta ROC(1 -
		/// sin(acos(Length/2|ROC|))). For Length 50 and ROC 100, sin is 0.968 and the crest is (25,
		/// -21.82). Needs |ROC| &gt;= Length/2, otherwise Math.Acos returns NaN.
		/// </summary>
		public PointF Crest
		{
			get {
				float tr = Math.Abs(_ROC);
				float tang = (float)Math.Acos(_Length / 2 / tr);
				return new PointF(_Length/2, -H - _ROC * ((float)Math.Sin(tang) - 1));
			}
		}

		public override void Draw(Graphics g, float xx, float yy)
		{
			_X = xx;
			_Y = yy;
			float tx = _X - _XRef;
			float ty = _Y - _YRef;

			g.SmoothingMode = SmoothingMode.AntiAlias;

			float tr = Math.Abs(_ROC);
			float tang = (float)Math.Acos(_Length / (2 * _ROC));
			float tang2 = 2 * (float)((Math.PI/2) - Math.Acos(_Length / (2 * tr))); // complementary

			g.DrawLine(myPen, tx, ty, tx + _Length, ty);	// straight line
			g.DrawLine(myPen, tx, ty, tx, ty + H);	
			g.DrawLine(myPen, tx + _Length, ty, tx + _Length, ty + H);	
			// The bounding square's centre lies sqrt(ROC² - Length²/4) from the chord: below it
			// for positive ROC, so the arc bulges toward the straight edge, and above it for
			// negative ROC. For Length 50 and ROC 100 the arc starts at 255.52° and sweeps 28.96°
			// clockwise.
			g.DrawArc(myPen, 
				tx + _Length/2 - tr, ty + H + (float)(_ROC * Math.Sin(tang)) - tr, 
				2 * tr, 2*tr, 
				(float)(180 + (_ROC/tr) * tang * 180/Math.PI) , 
				(float)(tang2 * 180/Math.PI));
		
		}
		public override void Draw(Graphics g)
		{
			// A temporary pen of width 10 / DpiX (0.104 at 96 dpi), so myPen is left unchanged.
			using (Pen pen = new Pen(myPen.Color,(10.0F / g.DpiX)))
			{
				float tx = _X - _XRef;
				float ty = _Y - _YRef;

				g.SmoothingMode = SmoothingMode.AntiAlias;

				float tr = Math.Abs(_ROC);
				float tang = (float)Math.Acos(_Length / (2 * _ROC));
				float tang2 = 2 * (float)((Math.PI/2) - Math.Acos(_Length / (2 * tr))); // complementary

				g.DrawLine(pen, tx, ty, tx + _Length, ty);	// straight line
				g.DrawLine(pen, tx, ty, tx, ty + H);	
				g.DrawLine(pen, tx + _Length, ty, tx + _Length, ty + H);	
				g.DrawArc(pen, 
					tx + _Length/2 - tr, ty + H + (float)(_ROC * Math.Sin(tang)) - tr, 
					2 * tr, 2*tr, 
					(float)(180 + (_ROC/tr) * tang * 180/Math.PI) , 
					(float)(tang2 * 180/Math.PI));
			}
		}
		public void AddToLayer(esgLayer Layer, esgLayer AnnotationLayer)
		{
			// Later Draw(g, xx, yy) calls keep this 0.001-wide pen.
			this.myPen = new Pen(myPen.Color,0.001F);

			float tx = _X - _XRef;
			float ty = _Y - _YRef;

			float tr = Math.Abs(_ROC);

			esgPolyline ep =  new esgPolyline(tx, (ty-H));
			ep.Points.Add(new esgPoint(tx,ty));
			ep.Points.Add(new esgPoint((tx+_Length),ty));
			ep.Points.Add(new esgPoint((tx+_Length),(ty-H)));
			ep.LineStyle = myPen;

			esgArc3pt ca = new esgArc3pt();
			switch (_ROC > 0f)
			{
				case true :	// outer radius
					// The last argument is the sagitta |ROC| - sqrt(ROC² - Length²/4), which is
					// 3.18 for Length 50 and ROC 100.
					ca = new esgArc3pt(tx, (ty-H),(tx+_Length),(ty-H),(tr - Math.Sqrt(tr*tr - _Length*_Length/4f)));
					break;
				case false : // inner radius define end of chord first.
					ca = new esgArc3pt((tx+_Length),(ty-H),tx,(ty-H),(tr - Math.Sqrt(tr*tr - _Length*_Length/4f)));
					break;
			}
			ca.LineStyle = myPen;
			
			// A ROC of 99998 or more counts as flat: no arc is added and the polyline closes into
			// a rectangle.
			if (_ROC < 99998)
			{
				Layer.Add(ca);
			}
			else
			{
				ep.Points.Add(new esgPoint(tx, (ty-H)));		// make a box if flat
			}
			Layer.Add(ep);
			
			// annotate the wedge
			esgCallOut ec = new esgCallOut((tx+Crest.X),(ty+Crest.Y),(tx+Crest.X)+_Length/8,(ty+Crest.Y)+Length/6,string.Format("DOC = {0}",Math.Abs(2 * _ROC)));
			// Text grows with the wedge but never goes below 0.3: Length 50 gives 1, and Length 10
			// gives 0.3.
			ec.TextScale = (Math.Max((Length/50),0.3f));
			if (_ROC > 99998)
			{
				ec.Text = "DOC = Inf.";
			}
			ec.LineColor = Color.Green;
			AnnotationLayer.Add(ec);

			// show the width
			esgDimension ed = new esgDimension(tx,ty,(tx+Length),ty);
			ed.LineColor = Color.Green;
			ed.Height = _Length / 5f;	// width of end lugs
			ed.TextScale = Math.Max((Length/50f),0.3f);
			AnnotationLayer.Add(ed);
		}
	}

	public class myPipe : myPart
	{
		private float _ROC = 150.0F;
		public float ROC
		{
			get { return _ROC; }
			set 
			{ 
				_ROC = value;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		public float DOC
		{
			get { return _ROC * 2; }
			set 
			{ 
				_ROC = value / 2;
				OnChange(this, new RectangleF(_X, _Y, _Width, _Height));
			}
		}
		public float StartAngle = 0.0f;
		public float EndAngle = 360.0f;
		
		public void AddToLayer(esgLayer Layer, esgLayer AnnotationLayer, float length)
		{
			this.myPen = new Pen(myPen.Color,0.02F);

			float tx = _X - _XRef;
			float ty = _Y - _YRef;

			// The centre sits ROC right of and below (tx, ty), so that point is the top-left of
			// the circle's square, as in Draw.
			esgArcCenter es = new esgArcCenter(new esgPoint(tx + _ROC, ty - _ROC), _ROC, StartAngle, EndAngle);
			es.LineStyle = myPen;

		   Layer.Add(es);
		   
			// annotate the Pipe
			float tangle = (float) ((StartAngle + Math.Abs((float)(360/(2 * Math.PI))* Math.Asin(length/_ROC)) * 0.5f) * (Math.PI/180f));	// middle angle of the pipe in radians
			if (StartAngle >= 180) {tangle = (float)((540 - tangle * 180/Math.PI) * Math.PI/180);}

			esgCallOut ec = new esgCallOut(tx + _ROC + _ROC*Math.Cos(tangle),
				(ty - _ROC + _ROC*Math.Sin(tangle)),
				(tx + _ROC + _ROC*Math.Cos(tangle))+length/4f,
				(ty - _ROC + _ROC*Math.Sin(tangle))+length/2f,
				string.Format("DOC = {0}",Math.Abs(2 * _ROC)));
			ec.LineColor = Color.Green;
			ec.TextScale = (Math.Max((length/50f),0.3f));
			AnnotationLayer.Add(ec);
		}

		
		
		public override void Draw(Graphics g, float xx, float yy)
		{
			_X = xx;
			_Y = yy;
			float tx = _X - _XRef;
			float ty = _Y - _YRef;

			g.SmoothingMode = SmoothingMode.AntiAlias;
         
			g.DrawEllipse(myPen, tx, ty, 2 * _ROC, 2 * _ROC);
		}
		
		public override void Draw(Graphics g)
		{
			// This overwrites myPen on each call, so its width stays for later Draw(g, xx, yy)
			// calls.
			myPen = new Pen(myPen.Color,(10.0F / g.DpiX));
			
			float tx = _X - _XRef;
			float ty = _Y - _YRef;

			g.SmoothingMode = SmoothingMode.AntiAlias;
         
			g.DrawEllipse(myPen, tx, ty, 2 * _ROC, 2 * _ROC);
		}
		
	}

}
