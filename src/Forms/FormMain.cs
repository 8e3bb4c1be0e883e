/*
 * Designer-backed window whose constructor only builds the generated control layout.
 */
using System.Windows.Forms;

namespace EvviTor.Forms
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }
    }
}
