using System.Windows.Forms;
using DeleteSkypeHistory.DataObjects;

namespace DeleteSkypeHistory.UIElements
{
    public partial class CloseSkypeForm : Form
    {
        /// <summary>
        /// OK means the user has closed Skype and wants the check repeated; Cancel gives up.
        /// </summary>
        public CloseSkypeForm(SkypeAccount skypeAccount)
        {
            InitializeComponent();
            lblMessage.Text = string.Format(skypeAccount.IsWin8App ?
                "Skype application is running as Windows 8 Store app for the account {0} and should be closed!" :
                "Skype application is running for the account {0} and should be closed!", skypeAccount.LoginName) +
                " Please close it and check again.";
        }
    }
}
