/*
 * Wizard page for choosing a Skype account found on this machine and one of three operations, kept
 * in DataStorage. InitializeControl fills the account list and radio buttons from the data, and
 * UpdateDataStorage writes them back. CanPressNext blocks the next page while no account is
 * selected. Each account change re-checks whether Restore can be offered.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Enums;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCSelectOperation : UserControl, IWizardControl
    {
        public UCSelectOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the accounts found on this machine, selecting the one already chosen, and sets the
        /// operation from data.
        /// </summary>
        public void InitializeControl(DataStorage data)
        {
            cbSkypeAccounts.Items.Clear();
            cbSkypeAccounts.Items.AddRange(SkypeDbManager.GetSkypeAccounts().ToArray());
            if (cbSkypeAccounts.Items.Count > 0)
            {
                // FindStringExact returns -1 when the stored login is not in the list, so Math.Max
                // picks the first account: -1 becomes 0.
                int index = cbSkypeAccounts.FindStringExact((data.SkypeLogin == null) ? string.Empty : data.SkypeLogin.ToString());
                cbSkypeAccounts.SelectedIndex = Math.Max(index, 0);
            }
            rbDeleteSelected.Checked = data.Operation == OperationType.DeleteSelected;
            rbDeleteAll.Checked = data.Operation == OperationType.DeleteAll;
            rbRestore.Checked = data.Operation == OperationType.Restore;
            // The radio buttons are set after the account, so the Restore check runs again here;
            // otherwise a Restore loaded from data could stay checked for an account without a
            // backup, or stay enabled when the list is empty.
            updateRestoreOption();
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        /// <summary>
        /// The account is set first, because its setter resets the other choices when the account
        /// changes.
        /// </summary>
        public DataStorage UpdateDataStorage(DataStorage data)
        {
            data.SkypeLogin = (SkypeAccount)cbSkypeAccounts.SelectedItem;
            // When neither DeleteAll nor Restore is checked, the operation falls back to
            // DeleteSelected.
            data.Operation = rbDeleteAll.Checked ? OperationType.DeleteAll :
                (rbRestore.Checked ? OperationType.Restore : OperationType.DeleteSelected);
            return data;
        }

        public bool CanPressNext(DataStorage data)
        {
            // The list is a drop-down list and InitializeControl selects an item whenever one
            // exists, so null here means no account was found.
            bool result = (cbSkypeAccounts.SelectedItem != null);
            if (!result)
            {
                MessageBox.Show(this, "No Skype account has been found on this computer.",
                                "Delete Skype History", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }

        private void cbSkypeAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateRestoreOption();
        }

        /// <summary>
        /// Restore is offered only for an account that has a backup.
        /// </summary>
        private void updateRestoreOption()
        {
            SkypeAccount account = (SkypeAccount)cbSkypeAccounts.SelectedItem;
            rbRestore.Enabled = (account != null) && SkypeDbManager.ExistBackup(account);
            // A Restore that was checked is moved to DeleteSelected, so the page never keeps a
            // disabled choice.
            if (!rbRestore.Enabled && rbRestore.Checked)
            {
                rbDeleteSelected.Checked = true;
            }
        }
    }
}
