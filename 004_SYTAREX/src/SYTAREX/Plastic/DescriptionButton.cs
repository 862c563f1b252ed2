/*
 * One entry of a DescriptionDropDown's MenuItems list: a PictureButton, with its picture, caption
 * and design-time outline, under the name the list uses.
 */
using System.ComponentModel;

namespace SYTAREX.Plastic
{
    [Designer(typeof(galneLiaDescriptionButtonDesigner)), DefaultEvent("Click")]
    public class DescriptionButton : PictureButton
    {
    }
}
