namespace VM2_GUI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// ScanningForm class, shown while MainForm looks for the VM2.
    /// </summary>
    public partial class ScanningForm : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ScanningForm()
        {
            this.InitializeComponent();
        }

        private void ScanningForm_Shown(object sender, EventArgs e)
        {
            // The scan blocks the message loop, so the text is painted here, before it starts.
            this.Refresh();
        }
    }
}
