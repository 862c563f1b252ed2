using System.Text;

namespace GalmeRix
{
	/// <summary>
	/// 	Classes which support generation of DXF32 representations of themselves.
	/// </summary>
	public interface IDXF
	{
		void DxfExport(StringBuilder Buffer);
	}
}
