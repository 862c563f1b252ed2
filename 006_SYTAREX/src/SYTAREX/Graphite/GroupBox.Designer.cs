using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design.Behavior;

namespace SYTAREX.Graphite
{
	/// <summary>
	/// Visual Studio Designer for a GroupBox.
	/// </summary>
	class sytarexMetalGroupBoxDesigner : ControlDesigner
	{
		private Control objControl = null;
		/// <summary>
		/// Initialises the component
		/// </summary>
		/// <param name="component">The owning component</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			this.objControl = (Control)component;
		}
		/// <summary>
		/// Overidden - Called to allow the control the opportunity to draw any required designer "adornments"
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaintAdornments(PaintEventArgs e)
		{
			base.OnPaintAdornments(e);
			Graphics g = e.Graphics;

			using (Pen objPen = new Pen(Color.Gray, 1f))
			{
				objPen.DashStyle = DashStyle.Dash;
				g.DrawRectangle(objPen, 0, 0, objControl.Width - 1, objControl.Height - 1);
			}
		}
	}
}
namespace SYTAREX.Graphite
{
	/// <summary>
	/// Used to specify the style of the sytarexGroupBox
	/// </summary>
	public enum GroupBoxStyles
	{
		/// <summary>Gradient Caption</summary>
		GradientCaption,
		/// <summary>Underline Caption</summary>
		UnderlineCaption, 
		/// <summary>Office 2007</summary>
		Office2007, 
		/// <summary>Plastic</summary>
		Plastic, 
		/// <summary>Aperature</summary>
		Aperature
	}
}
