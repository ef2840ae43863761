/*
 * The final wizard page, which carries out the chosen operation and then reports the result.
 * InitializeControl hands ExecuteOperation and the shared DataStorage to
 * BusyIndicatorForm.ExecuteActionAsync. It then writes a summary built from the same object,
 * including the backup record that ExecuteOperation stores in it. If anything in that sequence
 * throws, an error text is appended and an error report dialog is shown. The page writes nothing
 * back to the DataStorage and always allows Next.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DeleteSkypeHistory.Interfaces;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.Enums;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCExecuteOperation : UserControl, IWizardControl
    {
        public UCExecuteOperation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The backup line reads data.CreatedBackup, which in this file is set only by
        /// ExecuteOperation. For that reason the text is composed after the ExecuteActionAsync call
        /// rather than before it.
        /// </summary>
        public void InitializeControl(DataStorage data)
        {
            Font defaultFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_DEFAULT, FontStyle.Regular);
            Font bigFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Regular);
            Font boldBigFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_BIG, FontStyle.Bold);
            Font contactFont = RichTextBoxFormatter.CreateFont(RichTextBoxFormatter.DEFAULT_FONT_NAME,
                RichTextBoxFormatter.FONT_SIZE_SMALL, FontStyle.Regular);

            // Running the operation and composing the text share one try block, so an exception
            // from either ends in the catch below. Any text appended before the failure stays in
            // the box.
            try
            {
                // Execute operation in asinc way
                BusyIndicatorForm.ExecuteActionAsync(ExecuteOperation, data);

                rtbText.Clear();

                // Skype account
                rtbText.Append("Skype account: ", bigFont, Color.Black);
                rtbText.AppendNewLine(data.SkypeLogin.ToString(), boldBigFont, Color.Black);

                // Shown only when a backup was requested. Its time comes from the record that
                // ExecuteOperation stored.
                if (data.CreateBackup)
                {
                    rtbText.Append("The backup has been created successfully: ", defaultFont, Color.DimGray);
                    rtbText.AppendNewLine(string.Format("{0}", data.CreatedBackup.CreationDate), contactFont, Color.DimGray);
                }

                rtbText.AppendNewLine();
                // Mirrors the cases in ExecuteOperation. An operation outside these three leaves
                // only the account line, the backup line and the closing lines.
                switch (data.Operation)
                {
                    case OperationType.DeleteSelected:
                        // Text for selected opperation
                        rtbText.AppendNewLine("The conversation history for the following contact(s) has been deleted succefully:",
                            bigFont, Color.Black);
                        foreach (SkypeContact current in data.ContactsToDelete)
                        {
                            rtbText.AppendNewLine(string.Format("    {0} ({1})",
                                current.FullName, current.SkypeName), contactFont, Color.DimGray);
                        }
                        break;

                    case OperationType.DeleteAll:
                        // Text for delete all opperation
                        rtbText.AppendNewLine("The conversation history for all contacts has been deleted succefully.",
                            bigFont, Color.Black);
                        break;

                    case OperationType.Restore:
                        // Text for restore opperation
                        rtbText.AppendNewLine("The conversation history has been successfully restored from the selected backup:",
                            bigFont, Color.Black);
                        rtbText.AppendNewLine(string.Format("    Backup file creation time: {0}",
                            data.BackupToRestore.CreationDate), contactFont, Color.DimGray);
                        break;
                }

                rtbText.AppendNewLine();
                rtbText.AppendNewLine();
                rtbText.AppendNewLine("Thank you for using Delete Skype History applicaton.", defaultFont, Color.Black);
                rtbText.AppendNewLine("Please visit the applicaton web-site for news: http://product-site.example/", 
                    defaultFont, Color.Black);
                rtbText.AppendNewLine();
                rtbText.AppendNewLine("Please click \"Close\" button to exit.", defaultFont, Color.DimGray);
            }
            catch (Exception ex)
            {
                // Appended after whatever was written before the exception, with no Clear, so a
                // partial summary or an earlier page's text may come before it. The modal report
                // dialog receives the exception and is disposed once it closes.
                rtbText.AppendNewLine("Delete Skype History has encountered a problem.", bigFont, Color.DarkRed);
                rtbText.AppendNewLine("We are sorry for the inconvenience.", bigFont, Color.DimGray);
                rtbText.AppendNewLine("Please leave your comments: http://product-site.example/contact.php", bigFont, Color.DimGray);
                rtbText.AppendNewLine();
                rtbText.AppendNewLine("Please click \"Close\" button to exit.", defaultFont, Color.DimGray);

                ErrorReportForm errorForm = new ErrorReportForm(ex);
                errorForm.ShowDialog();
                errorForm.Dispose();
            }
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
            return data;
        }

        /// <summary>
        /// Always true, because this page has no input to validate.
        /// </summary>
        public bool CanPressNext(DataStorage data)
        {
            return true;
        }

        /// <summary>
        /// Takes the DataStorage as object, casts it back, and returns null, since its results are
        /// stored on the DataStorage itself. The backup runs before the chosen operation, so a
        /// requested backup captures the history as it was before deleting or restoring. DeleteAll
        /// passes null in place of a contact. DeleteSelected calls the delete once per contact, in
        /// list order.
        /// </summary>
        private object ExecuteOperation(object dataStorage)
        {
            DataStorage data = (DataStorage)dataStorage;
            
            // create backup
            if (data.CreateBackup)
            {
                data.CreatedBackup = SkypeDbManager.BackupSkypeDb(data.SkypeLogin.PhysicalPath, null, null);
            }

            switch (data.Operation)
            {
                // restore
                case OperationType.Restore:
                    SkypeDbManager.RestoreSkypeDbFromBackup(data.SkypeLogin.PhysicalPath, data.BackupToRestore.FilePath);
                    break;

                // delete all
                case OperationType.DeleteAll:
                    SkypeDbManager.DeleteSkypeHistory(data.SkypeLogin, null, false);                    
                    break;

                // delete selected
                case OperationType.DeleteSelected:
                    foreach (SkypeContact current in data.ContactsToDelete)
                    {
                        SkypeDbManager.DeleteSkypeHistory(data.SkypeLogin, current, false);
                    }
                    break;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// This box leaves URL detection on, unlike the confirmation page. Clicked links are passed
        /// to Process.Start, which opens them with the shell's default handler.
        /// </summary>
        private void rtbText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }
    }
}
