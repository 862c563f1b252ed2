/*
 * One entry of a DescriptionDropDown's MenuItems list. It carries the same design-time outline
 * as PictureButton.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SYTAREX.Plastic
{
    [Designer(typeof(galneLiaDescriptionButtonDesigner)), DefaultEvent("Click")]
    public class DescriptionButton : UserControl
    {
    }
}
