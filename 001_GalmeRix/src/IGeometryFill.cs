namespace GalmeRix
{
	/// <summary> 
	/// 	Interface to mark objects which have a fill as part of their form.
	/// </summary>
	public interface IGeometryFill
	{
	}
}
