using System.Windows.Forms;

namespace ThreeHeadedDog
{
    // Shows generated commands so they can be read, selected and copied
    public partial class SyntaxForm : Form
    {
        public SyntaxForm(string syntax)
        {
            InitializeComponent();
            syntaxOutput.Text = syntax;
            syntaxOutput.Select(0, 0);
        }
    }
}
