using System.Diagnostics;
using System.Windows.Forms;

namespace DeleteSkypeHistory.UIElements
{
    public partial class RegisterWarningForm : Form
    {
        public RegisterWarningForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the site where a copy is registered with the shell's default handler.
        /// </summary>
        private void llSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(llSite.Text);
        }
    }
}
