using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace EvviTor.Forms
{
    /// <summary>
    /// Shown before a workshared model is synchronised and detached, unless the user has asked not
    /// to see it again.
    /// </summary>
    public partial class WarningMessageForm : Form
    {
        public WarningMessageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the value that Main.Execute reads to skip this form from now on.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (DoNotShowCheckBox.Checked)
            {
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey("Software\\BMKME"))
                {
                    regKey.SetValue("HUSM", "00ACKNOWLEDGED");
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
