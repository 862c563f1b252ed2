/*
 * Traces a beam from a start point through a layer of graphics. At each step it bounces off the
 * nearest reflective shape and collects the hit points into a polyline. The ProjectRay overloads
 * store their arguments in public fields and then call the parameterless ProjectRay. That method
 * repeatedly calls LocateClosestIntersectGeometry, which tests each reflective, non-excluded
 * graphic through FindIntersection against a fixed-length probe line and keeps the nearest hit.
 * ReflectionAngle then turns each hit line into a new heading. Because the heading and scene live
 * in fields, each trace overwrites the previous trace's state, and _fltAngle ends holding the last
 * heading.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalmeRix
{
	// Basic ray tracing implementation.
    public class esgRayTrace
	{
		#region Constants

        /// <summary>
        /// Length of every probe line fired from a point. Surfaces farther away are never found,
        /// and this value is also the starting shortest distance.
        /// </summary>
        private const int BEAM_LENGTH = 2000;
		/// <summary>
		/// Minimum distance from the beam start for a hit to count, so a ray leaving a surface does
		/// not hit the point it just left.
		/// </summary>
		private const double BUFFER = 0.1f;

		#endregion

		#region Members

		public bool _Debug;
		public double _fltAngle;
		public double _fltMaxBeamLength;
		/// <summary>
		/// Compared with a post-incremented counter, so the limit is reached on the 102nd
		/// reflection. _intSegments usually ends the loop sooner.
		/// </summary>
		public int _intMaxReflections = 100;
		public int _intSegments = 10;
		/// <summary>
		/// Layer searched by the locate methods. The full ProjectRay overload replaces it on each
		/// call.
		/// </summary>
		public esgLayer _layerScene = new esgLayer();

		public esgPoint _ptStart;

		/// <summary>
		/// Optional layer that receives the normal lines built by ReflectionAngle; when it is null,
		/// none are added.
		/// </summary>
		public esgLayer DebugScene;

		/// <summary>
		/// Graphics whose Tag equals this, ignoring case, are skipped. An empty string excludes
		/// none.
		/// </summary>
		public string _strExcludeGeometryTag = "";

		#endregion

		#region Methods

		/// <summary>
		/// 	Fire a beam at the scene and return the beam vector clipped at the
		/// 	distance specified.
		/// </summary>
        public esgPolyline ProjectRay(esgPoint Start, double Angle, double BeamLength, esgLayer Reflectors, esgLayer layerAnnotation)
		{
			// The literal 100 is an int, so this calls the Segments overload with no distance
			// limit. The beam is traced over up to 100 segments and only cut to BeamLength
			// afterwards.
			esgPolyline Beam = ProjectRay(Start, Angle, 100, Reflectors, layerAnnotation);
			return (Beam.ClipToLength(BeamLength));
		}

		/// <summary>
		/// 	Fire a beam at the scene and return the beam vector without a length limit
		/// </summary>
        public esgPolyline ProjectRay(esgPoint Start, double Angle, int Segments, esgLayer Reflectors, esgLayer layerAnnotation)
		{
			// -1 means no distance limit, since the length check only runs for positive values.
			return (ProjectRay(Start, Angle, Segments, -1, Reflectors, layerAnnotation));
		}

		/// <summary>
		/// 	Fire a beam at the scene and return the beam vector, stopping once it exceeds
		/// 	the maximum distance. A distance of zero or less means no limit.
		/// </summary>
        public esgPolyline ProjectRay(esgPoint Start, double Angle, int Segments, double MaxDistance, esgLayer Reflectors, esgLayer layerAnnotation)
		{
			// These fields are the only input of the parameterless ProjectRay, and _fltAngle keeps
			// changing there on each bounce.
			_ptStart = Start;
			_fltAngle = Angle;
			_intSegments = Segments;
			_fltMaxBeamLength = MaxDistance;
			_layerScene = Reflectors;
			DebugScene = layerAnnotation;

			return (ProjectRay());
		}

		public esgPolyline ProjectRay()
		{
			esgPoint ptBeamStart = _ptStart;
            esgPolyline Beam = new esgPolyline(ptBeamStart);
			esgLine LineBeam;
			esgPoint ptIntersection = new esgPoint();
            esgLine lineIntersection = null;
            int intBounces = 0;
            esgGraphic Geometry=null;

			// ----------------------------------------
			// Loop for each segment
			// ----------------------------------------
			for (int intSegment = 0; intSegment < _intSegments; intSegment++)
			{
                // Each pass fires a probe from the last hit at the current heading. If nothing is
                // hit, the trace ends with the points gathered so far.
                LocateClosestIntersectGeometry(ptBeamStart, _fltAngle, out LineBeam, out Geometry, out ptIntersection, out lineIntersection);
                if (lineIntersection == null)
                    break;

                // The new heading is taken from the incoming probe before the start point moves to
                // the hit.
                _fltAngle = ReflectionAngle(LineBeam,ptIntersection,lineIntersection);

                ptBeamStart = ptIntersection;
				Beam.AddPoint(ptBeamStart);

				// Check we have not got too long without a reflection
				if (_fltMaxBeamLength > 0 && Beam.Length > _fltMaxBeamLength)
				{
					// The limit is checked after the point is added, so the returned beam can
					// overshoot MaxDistance by up to one segment.
					return (Beam);
				}

                // An absorbing surface keeps its hit point as the final vertex.
                if (Geometry.AbsorbRay)
                {
                    return (Beam);
                }

                if (intBounces++ > _intMaxReflections)
                {
                    return (Beam);
                }
			}

			// After _intSegments passes the trace ends, even if the beam would reflect further.
			return (Beam);
		}


		/// <summary>
		/// Builds its own BEAM_LENGTH probe from Start at Angle and hands it back through Beam for
		/// ReflectionAngle. With no scene layer, it returns false after Beam is set but before any
		/// hit is sought.
		/// </summary>
		public bool LocateClosestIntersectGeometry(esgPoint Start, double Angle, out esgLine Beam, out esgGraphic IntersectGeometry, out esgPoint IntersectPoint, out esgLine IntersectLine)
		{
			esgPoint ptIntersect = new esgPoint();
			esgLine lineIntersectLine = new esgLine();

			IntersectGeometry = null;
			IntersectLine = null;
			IntersectPoint = new esgPoint();
			IntersectPoint.Invalidate();

			// -------------------------------------
			// Fire a beam vector into the scene
			// -------------------------------------
            Beam = new esgLine(Start, Start.Project(BEAM_LENGTH, Angle));

			// A hit must be strictly nearer than the current shortest. On equal distances, the
			// graphic met first in the layer wins.
			double dblShortest = BEAM_LENGTH;

			if (_layerScene == null)
			{
				return (false);
			}

			// -------------------------------------
			// Determine the closest intersecting surface
			// -------------------------------------
			foreach (esgGraphic esgGeometry in _layerScene)
			{
				if (esgGeometry.Reflective)
				{
					if (!ExcludeGeometryByTag(esgGeometry, ref _strExcludeGeometryTag))
					{
						if (FindIntersection(Beam, esgGeometry, out ptIntersect, out lineIntersectLine))
						{
							double Distance = esgMath.Distance(Beam.Start, ptIntersect);
							if (Distance < dblShortest)
							{
								dblShortest = Distance;
								IntersectLine = lineIntersectLine;
								IntersectPoint = ptIntersect;
								IntersectGeometry = esgGeometry;

								if (!IntersectPoint.IsValid)
								{
									// Asks an attached debugger to break when the kept hit point
									// is invalid.
									Debugger.Break();
								}
							}
						}
					}
				}
			}

			// Success depends on the hit line rather than the point.
			return (IntersectLine != null);
		}

        /// <summary>
        /// Performs the same nearest-hit search for a beam line the caller supplies, measuring
        /// distances from that line's Start.
        /// </summary>
        public bool LocateClosestIntersectGeometry(esgLine Beam, out esgGraphic IntersectGeometry, out esgPoint IntersectPoint, out esgLine IntersectLine)
		{
			esgPoint ptIntersect = new esgPoint();
			esgLine lineIntersectLine = new esgLine();

			IntersectGeometry = null;
			IntersectLine = null;
			IntersectPoint = new esgPoint();
			IntersectPoint.Invalidate();


			// -------------------------------------
			// Determine the closest intersecting surface
			// -------------------------------------
			double dblShortest = BEAM_LENGTH;
            foreach (esgGraphic esgGeometry in _layerScene)
            {
                if (esgGeometry.Reflective)
                {
                    if (!ExcludeGeometryByTag(esgGeometry, ref _strExcludeGeometryTag))
                    {
                        if (FindIntersection(Beam, esgGeometry, out ptIntersect, out lineIntersectLine))
                        {
                            double Distance = esgMath.Distance(Beam.Start, ptIntersect);
                            if (Distance < dblShortest)
                            {
                                dblShortest = Distance;
                                IntersectLine = lineIntersectLine;
                                IntersectPoint = ptIntersect;
                                IntersectGeometry = esgGeometry;
                            }
                        }
                    }
                }
            }

			return (IntersectLine != null);
		}

        /// <summary>
        /// On a hit, gives the point and the line to reflect from. For arcs and ellipses that line
        /// comes from AngleCord at the hit; for a polyline or rectangle it is the struck side; for
        /// a line it is the line itself. The type tests run in order, so a graphic matched early
        /// never reaches a later test.
        /// </summary>
        public bool FindIntersection(esgLine Beam, esgGraphic Geometry, out esgPoint IntersectPoint, out esgLine IntersectLine)
        {
            esgPoint ptIntersect = new esgPoint();
            esgPoint ptIntersect2 = new esgPoint();

            IntersectLine = null;
            IntersectPoint = new esgPoint();
            IntersectPoint.Invalidate();

            if (Geometry is esgArc3pt)
            {
                esgArc3pt theArc = (esgArc3pt)Geometry;

                if (theArc.Intersect(ref Beam, ref ptIntersect, ref ptIntersect2))
                {
                    ptIntersect = BestArcPoint(Beam, ptIntersect, ptIntersect2);
                    if (ptIntersect.IsValid)
                    {
                        // Being within Beam.Length of the far end rejects hits behind the start.
                        // Example: on a probe from 0 to 2000, a hit at -5 is 2005 from the end and
                        // fails.
                        if ((esgMath.Distance(ptIntersect, Beam.End) < Beam.Length) &&
                            !(esgMath.Distance(ptIntersect, Beam.Start) < BUFFER))
                        {
                            IntersectLine = theArc.AngleCord(ptIntersect);
                            IntersectPoint = ptIntersect;
                            return (true);
                        }
                    }
                }
                
                // A miss on an arc returns at once without trying the later type tests.
                return (false);
            }

            if (Geometry is esgArcCenter)
            {
                esgArcCenter theArc = (esgArcCenter)Geometry;

                if (theArc.Intersect(ref Beam, ref ptIntersect, ref ptIntersect2))
                {
                    ptIntersect = BestArcPoint(Beam, ptIntersect, ptIntersect2);
                    if (ptIntersect.IsValid)
                    {
                        if ((esgMath.Distance(ptIntersect, Beam.End) < Beam.Length) &&
                            !(esgMath.Distance(ptIntersect, Beam.Start) < BUFFER))
                        {
                            IntersectLine = theArc.AngleCord(ptIntersect);
                            IntersectPoint = ptIntersect;
                            return (true);
                        }
                    }
                }
                
                return (false);
            }

            if (Geometry is esgEllipse)
            {
                esgEllipse theEllipse = (esgEllipse)Geometry;

                if (theEllipse.Intersect(ref Beam, ref ptIntersect, ref ptIntersect2))
                {
                    ptIntersect = BestArcPoint(Beam, ptIntersect, ptIntersect2);
                    // The hit must lie within the ellipse's bounds, rounded to three decimals as OnSegment rounds.
                    if ((esgMath.Distance(ptIntersect, Beam.Start) > BUFFER) &&
                        (esgMath.Distance(ptIntersect, Beam.End) < Beam.Length) &&
                         Math.Round(ptIntersect.X, 3) >= Math.Round(theEllipse.Left, 3) && Math.Round(ptIntersect.X, 3) <= Math.Round(theEllipse.Right, 3) &&
                         Math.Round(ptIntersect.Y, 3) >= Math.Round(theEllipse.Bottom, 3) && Math.Round(ptIntersect.Y, 3) <= Math.Round(theEllipse.Top, 3) &&
                         Beam.OnSegment(ref ptIntersect))
                    {
                        IntersectLine = theEllipse.AngleCord(ptIntersect);
                        IntersectPoint = ptIntersect;
                        return (true);
                    }

                    // This return is reached when the ellipse reports an intersection that fails
                    // the filter. If Intersect itself fails, control falls to the final return.
                    return (false);

                }
            }
            else if ((Geometry is esgPolyline || Geometry is esgRectangle) && Geometry.Lines() != null)
            {
                // Each side is a mirror of its own; the hit nearest the beam start is kept.
                foreach (esgLine Segment in Geometry.Lines())
                {
                    esgPoint ptSegment;
                    esgLine lineSegment;
                    // Each side goes through the esgLine branch, and its hit replaces the kept one
                    // only when it is nearer the beam start.
                    if (FindIntersection(Beam, Segment, out ptSegment, out lineSegment) &&
                        (IntersectLine == null || esgMath.Distance(Beam.Start, ptSegment) < esgMath.Distance(Beam.Start, IntersectPoint)))
                    {
                        IntersectLine = lineSegment;
                        IntersectPoint = ptSegment;
                    }
                }
                return (IntersectLine != null);
            }
            else if (Geometry is esgLine)
            {
                esgLine theLine = (esgLine)Geometry;

                // Both the beam and the line must contain the point, so crossings of their
                // extensions are dropped.
                if (theLine.Intersect(ref Beam, ref ptIntersect))
                {
                    if ((esgMath.Distance(ptIntersect, Beam.Start) > BUFFER) &&
                        (esgMath.Distance(ptIntersect, Beam.End) < Beam.Length))
                    {
                        if (theLine.OnSegment(ref ptIntersect) && Beam.OnSegment(ref ptIntersect))
                        {
                            IntersectLine = theLine;
                            IntersectPoint = ptIntersect;
                            return (true);
                        }
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Picks the arc intersection to use, skipping the first candidate when it lies at the beam start.
        /// </summary>
        private esgPoint BestArcPoint(esgLine Beam, esgPoint Candidate1, esgPoint Candidate2)
        {
            // Example: if Candidate1 is 0.05 from the start, below BUFFER's 0.1, Candidate2 is
            // returned unchecked, and the caller's own tests then judge it.
            esgPoint Best = Candidate1;

            if (esgMath.Distance(Beam.Start, Best) < BUFFER)
            {
                Best = Candidate2;
            }

            return (Best);
        }

		public esgLine Beam(esgPoint Start, float Angle)
		{
			// Returns the same BEAM_LENGTH probe that LocateClosestIntersectGeometry fires from a
			// point and heading.
			return (new esgLine(Start, Start.Project(BEAM_LENGTH, Angle)));
		}

		public double ReflectionAngle(esgLine lineBeam, esgPoint ptIntersection, esgLine lineIntersection)
		{
			// Starts from the reversed beam heading, then turns it by twice the beam's deviation,
			// with the result wrapped by FixAngle.
			double dblAngle = esgMath.FixAngle(lineBeam.Angle + 180);

			// Normalize works on a copy, so the scene's own line is left as drawn.
			lineIntersection = (esgLine)lineIntersection.Clone();
			lineIntersection.Normalize();
			// Pt1 and Pt2 lie 5 units either side of the hit, perpendicular to the surface,
			// forming a short normal through the hit.
			esgPoint Pt1 = ptIntersection.Project(5, lineIntersection.Angle - 90);
			esgPoint Pt2 = ptIntersection.Project(5, lineIntersection.Angle + 90);

			esgLine lineTemp = new esgLine(Pt1, Pt2);

			// Determine the side the beam strikes first
			double dblRelativeAngle;
			// The normal end nearer the beam start marks the struck side and sets the sign of the
			// turn. Example: a RelativeAngle of 60 gives (90-60)*2 = 60 on one side and -60 on the
			// other.
			if (lineTemp.Start.Distance(ref lineBeam.Start) < lineTemp.End.Distance(ref lineBeam.Start))
			{
				dblRelativeAngle = (90 - lineBeam.RelativeAngle(ref lineIntersection)) * 2;
			}
			else
			{
				dblRelativeAngle = (lineBeam.RelativeAngle(ref lineIntersection) - 90) * 2;
			}

			dblAngle = dblAngle + dblRelativeAngle;

			if (DebugScene != null)
			{
                // The normal line is added only for inspection and does not affect the result.
                DebugScene.Add(lineTemp);
			}

			return (esgMath.FixAngle(dblAngle));
		}

		/// <summary>
		/// The incidence angle is measured between the direction back to the beam start and
		/// whichever 0.1-unit normal end lies nearer that start. The beam heading is then turned by
		/// RefractedAngle's output minus that incidence angle.
		/// </summary>
		public double RefractionAngle(esgLine lineBeam, esgPoint ptIntersection, esgLine lineIntersection, float VelocityFrom, float VelocityTo)
		{
			esgPoint ptStart = lineBeam.Start;
			esgLine lineBisector = new esgLine(ptIntersection, ptIntersection.Project(.1, lineIntersection.Angle + 90));
			esgLine lineBisector2 = new esgLine(ptIntersection, ptIntersection.Project(.1, lineIntersection.Angle - 90));

			esgLine lineBest;
			if (ptStart.Distance(lineBisector.End) < ptStart.Distance(lineBisector2.End))
			{
				lineBest = lineBisector;
			}
			else
			{
				lineBest = lineBisector2;
			}

			float InAngle = (float)(ptIntersection.Angle(ref ptStart) - lineBest.Angle);
			float OutAngle = RefractedAngle(InAngle, VelocityFrom, VelocityTo);
			OutAngle = lineBeam.Angle + (OutAngle - InAngle);
			return (esgMath.FixAngle(OutAngle));
		}

		/// <summary>
		/// Also adds a normal line to DebugScene when one is set, because it calls ReflectionAngle.
		/// </summary>
		public double RelativeAngle(esgLine lineBeam, esgPoint ptIntersection, esgLine lineIntersection)
		{
			return (esgMath.FixAngle(90 - ReflectionAngle(lineBeam, ptIntersection, lineIntersection)));
		}

		/// <summary>
		/// Draws four 2-unit lines crossing at the point, at 45-degree steps, each in the given
		/// colour.
		/// </summary>
		private void MarkPoint(esgLayer Layer, esgPoint ThePoint, Color colour)
		{
			esgLine lineMark = new esgLine(ThePoint.Project(1, 45), ThePoint.Project(1, 225));

			lineMark.Color = colour;
            Layer.Add(lineMark);

			lineMark = new esgLine(ThePoint.Project(1, 135), ThePoint.Project(1, 315));
			lineMark.Color = colour;
			Layer.Add(lineMark);

			lineMark = new esgLine(ThePoint.Project(1, 0), ThePoint.Project(1, 180));
			lineMark.Color = colour;
			Layer.Add(lineMark);

			lineMark = new esgLine(ThePoint.Project(1, 90), ThePoint.Project(1, 270));
			lineMark.Color = colour;
			Layer.Add(lineMark);
		}

		private bool ExcludeGeometryByTag(esgGraphic Graphic, ref string Tag)
		{
			// An empty Tag disables exclusion before Graphic.Tag is read.
			if (Tag.Length == 0)
			{
				return (false);
			}

			if (String.Equals(Graphic.Tag, Tag, StringComparison.OrdinalIgnoreCase))
			{
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// Computes asin(Velocity2 * sin(Angle1) / Velocity1) in degrees, converting with 180/pi.
		/// Example: Angle1 30, Velocity1 2, Velocity2 1 gives asin(0.25), about 14.48. Math.Asin
		/// returns NaN when the ratio exceeds 1.
		/// </summary>
		private static float RefractedAngle(float Angle1, float Velocity1, float Velocity2)
		{
			float IncidentRadian = (float)((Angle1 * Math.PI) / 180);
			float y = (float)(Velocity2 * Math.Sin(IncidentRadian));
			float x = y / Velocity1;
			float ArcSin = (float)Math.Asin(x);
			return ((float)(57.29577951308232 * ArcSin));
		}

		#endregion
	}
}
