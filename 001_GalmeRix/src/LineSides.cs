using System;

namespace GalmeRix
{
	/// <summary>
	/// The side or direction that lines run from
	/// </summary>
	[Serializable]
	public enum LineSides
	{
		Right,
		Left
	}
}
