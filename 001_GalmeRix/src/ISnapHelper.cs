/*
 * Two snap queries, each returning success and a snapped point.
 */
namespace GalmeRix
{
	public interface ISnapHelper
	{
		bool SnapMiddle(esgPoint PointRef, double Tolerance, out esgPoint PointSnap);
		bool SnapNearest(esgPoint PointRef, double Tolerance, out esgPoint PointSnap);
	}
}
