namespace galneLia.DescriptionDropDown
{
    partial class DescriptionDropDown
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DescriptionDropDown
            // 
            this.Name = "DescriptionDropDown";
            this.Size = new System.Drawing.Size(155, 124);
            this.ResumeLayout(false);
        }
    }
}
