/*
 * A wizard page that shows a read-only summary of the chosen account and operation and lets the
 * user choose whether a backup is made first. InitializeControl rebuilds the summary from the
 * shared DataStorage, and UpdateDataStorage copies the backup check box back into it. CanPressNext
 * lets the user move on only once two checks pass: a licence check, and, when the account's
 * database file is locked, a prompt to close the running client.
 */
using System.Drawing;
using System.Windows.Forms;
using DeleteSkypeHistory.Interfaces;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.Enums;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCConfirmationDialog : UserControl, IWizardControl
    {
        public UCConfirmationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the text from scratch on each call. Clear runs first so that a second call does
        /// not stack another summary under the first. The fonts are created per call from the
        /// formatter's shared constants.
        /// </summary>
        public void InitializeControl(DataStorage data)
        {
            Font bigFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Regular);
            Font boldBigFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Bold);
            Font contactFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_SMALL, FontStyle.Regular);

            rtbText.Clear();

            // Skype account
            rtbText.Append("Skype account: ", bigFont, Color.Black);
            rtbText.AppendNewLine(data.SkypeLogin.ToString(), boldBigFont, Color.Black);

            rtbText.AppendNewLine();
            // Only the three listed operations add text; any other value leaves just the account
            // line. For DeleteSelected, one indented gray line is written per contact, such as "
            // Full Name (name)". An empty list prints only the heading.
            switch (data.Operation)
            {
                // Text for delete all operation
                case OperationType.DeleteAll:
                    rtbText.AppendNewLine("Please verify data and click \"Next\" button to delete history for all contacts",
                        bigFont, Color.Black);
                    break;

                case OperationType.DeleteSelected:
                    // Text for selected opperation
                    rtbText.AppendNewLine("Please verify data and click \"Next\" button to delete history for the following contacts",
                        bigFont, Color.Black);
                    foreach (SkypeContact current in data.ContactsToDelete)
                    {
                        rtbText.AppendNewLine(string.Format("    {0} ({1})",
                            current.FullName, current.SkypeName), contactFont, Color.DimGray);
                    }
                    break;
                    
                case OperationType.Restore:
                    // Text for restore operation
                    rtbText.AppendNewLine("Please verify data and click \"Next\" button to restore from the selected backup:",
                            bigFont, Color.Black);
                    rtbText.AppendNewLine(string.Format("    Backup file creation time: {0}",
                            data.BackupToRestore.CreationDate), contactFont, Color.DimGray);
                    break;
            }

            // Show WARNING if Skype is running
            if (SkypeDbManager.CheckIfSkypeDbIsLocked(data.SkypeLogin.PhysicalPath))
            {
                // The two blank lines set the warning apart from the summary. This lock check only
                // informs the user; the check that can stop the page comes later, in CanPressNext.
                rtbText.AppendNewLine();
                rtbText.AppendNewLine();
                rtbText.AppendNewLine("Warning! ", bigFont, Color.DarkRed);
                string warningMessage = data.SkypeLogin.IsWin8App ? 
                    "Skype application is running as Windows 8 Store app and should be closed!" :
                    "Skype application is running and should be closed!";
                rtbText.AppendNewLine(warningMessage, bigFont, Color.Red);
            }
            // Seeds the check box from the stored choice, so returning to this page keeps the
            // earlier answer rather than the designer default of checked.
            cbBackUp.Checked = data.CreateBackup;
        }

        #region IWizardControl Members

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
            data.CreateBackup = cbBackUp.Checked;
            return data;
        }

        /// <summary>
        /// The licence is read again after the registration dialog closes, so registering inside
        /// that dialog lets the user continue at once. The form is disposed explicitly because
        /// ShowDialog does not dispose it. Only a licensed user reaches the database lock check.
        /// </summary>
        public bool CanPressNext(DataStorage data)
        {
            bool isLicense = ActivationManager.IsLicensed();
            if (!isLicense)
            {
                RegisterWarningForm regForm = new RegisterWarningForm();
                regForm.ShowDialog(this);
                regForm.Dispose();
                isLicense = ActivationManager.IsLicensed();
            }
            if (isLicense)
            {
                isLicense = this._tryToCloseSkype(data);
            }
            return isLicense;
        }
        /// <summary>
        /// Returns true when the database file is not locked. Otherwise it asks the user to close
        /// the client. An OK result re-checks by calling itself, so the prompt repeats until the
        /// file is free. Any other result returns false, which makes CanPressNext return false.
        /// </summary>
        private bool _tryToCloseSkype(DataStorage data)
        {
            bool result = true;
            if (SkypeDbManager.CheckIfSkypeDbIsLocked(data.SkypeLogin.PhysicalPath))
            {
                CloseSkypeForm closeSkypeForm = new CloseSkypeForm(data.SkypeLogin);
                DialogResult dr = closeSkypeForm.ShowDialog();
                closeSkypeForm.Dispose();
                if (dr == DialogResult.OK)
                {
                    result = this._tryToCloseSkype(data);
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion
    }
}
