/*
 * Paints a dashed grey one-pixel outline over the designed control at design time, after the base
 * adornments, sized from the control saved when the designer is initialized.
 */
using System.Drawing;
using System.Drawing.Drawing2D;      // For DashStyle
using System.ComponentModel;        // For IComponent
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SYTAREX.Plastic
{
    internal class galneLiaDescriptionButtonDesigner : ControlDesigner
    {
        private Control objControl;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            objControl = (Control)component;
        }

        protected override void OnPaintAdornments(PaintEventArgs e)
        {
            base.OnPaintAdornments(e);

            Graphics g = e.Graphics;
            using (Pen pen = new Pen(Color.Gray, 1))
            {
                pen.DashStyle = DashStyle.Dash;
                // Width and Height minus one keep the right and bottom edges inside the control: a
                // 100x30 control gets a rectangle from 0,0 to 99,29.
                g.DrawRectangle(pen, 0, 0,
                    objControl.Width - 1, objControl.Height - 1);
            }
        }
    }
}
