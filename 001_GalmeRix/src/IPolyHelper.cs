namespace GalmeRix
{
    /// <summary>
    /// 	Interface which defines basic operations required by a polyline, or polyline like
    /// 	entity.
    /// </summary>
    interface IPolyHelper
    {
        void AppendPoint();
        void TruncatePoint();
    }
}
