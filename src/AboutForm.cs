/*
 * Shows the About dialog with the running assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ThreeHeadedDog
{
    // Help > About
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates this label.
            aboutVersionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
