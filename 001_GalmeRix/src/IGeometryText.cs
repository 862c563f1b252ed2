using System.Drawing;

namespace GalmeRix
{
	/// <summary> 
	/// 	Interface to define objects which have text displayed as part of their form.
	/// </summary>
	public interface IGeometryText
	{
		Color TextColor { get; set; }
		float TextScale { get; set; }
	}
}
