/*
 * Three values, Normal, Explode and ExplodeCopy, numbered zero to two.
 */
namespace GalmeRix
{
    public enum PolylineAddMode
    {
        Normal,
        Explode,
        ExplodeCopy
    }
}
