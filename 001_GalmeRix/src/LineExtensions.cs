using System;

namespace GalmeRix
{
    /// <summary>
    /// 	Which way the arrows should point when performing a line extend.
    /// </summary>
    [Serializable]
    public enum LineExtensions
    {
        /// <summary>
        /// Both equals Start plus End, so the values can be combined as flags.
        /// </summary>
        Start=1,
        End=2,
        Both=3,

    }
}
