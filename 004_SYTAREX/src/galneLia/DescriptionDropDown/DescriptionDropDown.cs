using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace galneLia.DescriptionDropDown
{
    public partial class DescriptionDropDown : ToolStripDropDown
    {
        public DescriptionDropDown()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DescriptionButtonList MenuItems
        {
            get { return _MenuItems; }
        }
        #region storage member
        public DescriptionButtonList _MenuItems = new DescriptionButtonList();
        #endregion
    }
}
