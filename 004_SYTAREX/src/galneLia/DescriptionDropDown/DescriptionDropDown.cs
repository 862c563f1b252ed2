using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using SYTAREX.Plastic;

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
        /// <summary>
        /// The entries of MenuItems are shown in their order, each hosted at its own size, so its
        /// caption is not cut and a click on one raises that button's own Click.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            Items.Clear();
            foreach (DescriptionButton button in _MenuItems)
            {
                Items.Add(new ToolStripControlHost(button) { AutoSize = false });
            }
            base.OnOpening(e);
        }

        #region storage member
        public DescriptionButtonList _MenuItems = new DescriptionButtonList();
        #endregion
    }
}
