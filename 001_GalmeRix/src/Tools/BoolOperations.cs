/*
 * Two choices, Union and Exclude, with implicit values zero and one.
 */
namespace GalmeRix.Tools
{
	#region Ops

	public enum BoolOperations
	{
		Union,
		Exclude
	}

	#endregion
}
