namespace VM2_GUI
{
    using System.Windows.Forms;

    /// <summary>
    /// Instructions class, the Factory Reset dialog.
    /// </summary>
    public partial class Instructions : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public Instructions()
        {
            this.InitializeComponent();
        }
    }
}
