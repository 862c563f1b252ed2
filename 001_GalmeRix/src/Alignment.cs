using System;

namespace GalmeRix
{
    /// <summary>
    /// The values are signs, +1 and -1, for use as a multiplier.
    /// </summary>
    public enum ArcDirections
    {
        None=0,
        Clockwise=1,
        CounterClockwise=-1,
    }
    
    /// <summary>
    ///     Specifies how to align a object to another object.
    /// </summary>
    [Serializable]
    public enum FitAlignment
    {
        Center,
        Top,
        Bottom,
        Left,
        Right,
    }
}
