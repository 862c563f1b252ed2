using System;

namespace GalmeRix
{
	/// <summary> 
	/// 	Interface to describe objects which are used to format text.
	/// </summary>
	public interface IFormatReadout
	{
		String FormatDistance(double Value);

		String FormatAngle(double Value);
	}
}
