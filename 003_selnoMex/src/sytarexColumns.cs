/*
 * Declares a delegate taking a file name and an interface with one read-write object value.
 */
namespace selnoMex
{
    using System.ComponentModel;

    public delegate void OpenRecentFileHandler(string FileName);

    public interface ObjectBinderColumn
    {
        /// <summary>
        /// Browsable(false) keeps Value out of property grids.
        /// </summary>
        [Browsable(false)]
        object Value{get;set;}
    }
}
