/*
 * Typed list holding the DescriptionButton entries that a DescriptionDropDown shows.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace galneLia.DescriptionDropDown
{
    public class DescriptionButtonList : List<SYTAREX.Plastic.DescriptionButton>
    {
    }
}
