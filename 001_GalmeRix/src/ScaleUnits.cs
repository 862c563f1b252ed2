using System.Drawing.Drawing2D;

namespace GalmeRix
{
    /// <summary>
    /// 	Scale units that classes can use for formatting distances.
    /// </summary>
    public enum ScaleUnits
    {
        mm,
        IN
    }
}
