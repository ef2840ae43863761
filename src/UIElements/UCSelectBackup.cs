/*
 * Wizard step that lists the Skype account's backups newest first in a checked list and lets the
 * user keep exactly one checked. InitializeControl fills the list from the shared DataStorage.
 * UpdateDataStorage writes the checked backup back into that storage. CanPressNext stops the
 * wizard from moving on while nothing is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCSelectBackup : UserControl, IWizardControl
    {
        public UCSelectBackup()
        {
            InitializeComponent();
        }

        public void InitializeControl(DataStorage data)
        {
            clbBackups.Items.Clear();

            tbSkypeName.Text = data.SkypeLogin.ToString();
            List<BackupInfo> backupsToShow = SkypeDbManager.GetSkypeBackups(
                data.SkypeLogin).ToList();

            backupsToShow = backupsToShow.OrderByDescending(a => a.CreationDate).ToList();
            foreach (BackupInfo backup in backupsToShow)
            {
                // A previously chosen backup is matched by CreationDate, not by object reference.
                bool isChecked = ((data.BackupToRestore != null) && (data.BackupToRestore.CreationDate == backup.CreationDate));
                clbBackups.Items.Add(backup, isChecked);
            }
            // If there was no earlier choice, or none matched, the first item is checked by
            // default, and after the descending sort that is the newest backup. An empty list
            // stays unchecked.
            if (clbBackups.CheckedItems.Count == 0 && clbBackups.Items.Count > 0)
            {
                clbBackups.SetItemCheckState(0, CheckState.Checked);
            }
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        public DataStorage UpdateDataStorage(DataStorage data)
        {
            // Only the first checked item is read, because clbBackups_ItemCheck leaves at most one
            // checked.
            data.BackupToRestore = (clbBackups.CheckedItems.Count > 0) ? (BackupInfo) clbBackups.CheckedItems[0] : null;
            return data;
        }

        public bool CanPressNext(DataStorage data)
        {
            bool result = (clbBackups.CheckedItems.Count > 0);
            if (!result)
            {
                MessageBox.Show(this, "Please select backup to restore Skype communication history.",
                                "Delete Skype History", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }

        /// <summary>
        /// ItemCheck fires before the clicked item's new state is applied. So e.Index is skipped
        /// and every other checked item is cleared, which makes the list behave like radio buttons.
        /// </summary>
        private void clbBackups_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            for (int i = 0; i < clbBackups.CheckedItems.Count; i++)
            {
                int index = clbBackups.Items.IndexOf(clbBackups.CheckedItems[i]);
                if (index != e.Index) clbBackups.SetItemCheckState(index, CheckState.Unchecked);
            }
        }
    }
}
