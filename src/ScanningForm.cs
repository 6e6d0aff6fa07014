namespace VM2_GUI
{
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
    }
}
