/*
 * Declares two int-backed unit enums whose members are numbered implicitly from zero.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace ESBeamTool
{
	#region Axis Attributes modes
	
	public enum UnitModes : int
	{
		Distance,
		Velocity,
		Angle,
		Quantity, 
		Frequency, 
		Custom
	}

	public enum ValueScaleUnit : int
	{
		/// <summary>
		/// Implicit values: mm is 0, IN is 1, None is 2.
		/// </summary>
		mm, IN, None
	}
	#endregion

}
