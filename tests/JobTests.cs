/*
 * End-to-end tests that run the wizard against a temporary Profile. They press buttons and read
 * private fields through the Ui helpers. Instead of reaching the last wizard page, most tests
 * execute the operation by giving the wizard's DataStorage to a separate UCExecuteOperation's
 * InitializeControl. Results are then checked directly in the database by listing ids, or in the
 * files left in the profile folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.UIElements;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Twelve tables that must be emptied by a full delete; Contacts is left out on purpose
        /// because its rows must survive.
        /// </summary>
        private static readonly string[] HistoryTables = { "CallMembers", "Calls", "ChatMembers", "Chats", "Conversations",
            "LegacyMessages", "Messages", "SMSes", "Transfers", "VideoMessages", "Videos", "VoiceMails" };

        [Fact]
        public void Start_ShowsFirstPageWithAccountsFound()
        {
            using (new Profile())
            using (WizardForm wizard = new WizardForm())
            {
                // Showing the form makes Visible reflect which page is currently active.
                wizard.Show();
                UCSelectOperation page = Ui.Field<UCSelectOperation>(wizard, "ucSelectOperation");
                Assert.True(page.Visible);
                // Exactly one account is expected, the one created by Profile.
                Assert.Equal(new[] { "echo.user" }, Ui.Field<ComboBox>(page, "cbSkypeAccounts").Items.Cast<object>().Select(a => a.ToString()));
            }
        }

        [Fact]
        public void Start_FromAnotherFolder_LoadsSqliteFromExeFolder()
        {
            string native = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Native");
            // The copy goes under Native in a 64 or 32 subfolder of the test binaries folder,
            // chosen by the bitness of the running process.
            string folder = Path.Combine(native, Environment.Is64BitProcess ? "64" : "32");
            string current = Environment.CurrentDirectory;
            Directory.CreateDirectory(folder);
            File.Copy(typeof(System.Data.SQLite.SQLiteConnection).Assembly.Location, Path.Combine(folder, "System.Data.SQLite.DLL"), true);
            try
            {
                // Moving the working directory away checks that loading does not depend on where
                // the process was started.
                Environment.CurrentDirectory = Path.GetTempPath();
                // The private static resolve handler is found by name and called directly with a
                // null sender and a request for the SQLite assembly.
                MethodInfo resolve = typeof(WizardForm).Assembly.GetType("DeleteSkypeHistory.Program")
                    .GetMethod("currentDomain_AssemblyResolve", BindingFlags.NonPublic | BindingFlags.Static);
                object loaded = resolve.Invoke(null, new object[] { null, new ResolveEventArgs("System.Data.SQLite, Version=2.0.4.0") });
                Assert.Equal("System.Data.SQLite", ((Assembly)loaded).GetName().Name);
            }
            finally
            {
                // Runs even when an assertion fails, restoring the working directory and removing
                // the Native tree.
                Environment.CurrentDirectory = current;
                Directory.Delete(native, true);
            }
        }

        [Fact]
        public void DeleteSelected_StopsAtLicenceThenDeletesOnlyThatContact()
        {
            using (Profile profile = new Profile())
            using (WizardForm wizard = new WizardForm())
            {
                wizard.Show();
                // No operation was chosen, yet the contacts page is expected, which getControls
                // only adds for DeleteSelected.
                Ui.Click(wizard, "btnNext");
                UCSelectContactsToDelete contacts = Ui.Field<UCSelectContactsToDelete>(wizard, "ucSelectContactsToDelete");
                Assert.True(contacts.Visible);
                Ui.Field<ListBox>(contacts, "lbAllContacts").SelectedIndex = 0;
                Ui.Click(contacts, "btnRight");
                Ui.Click(wizard, "btnNext");
                UCConfirmationDialog confirmation = Ui.Field<UCConfirmationDialog>(wizard, "ucConfirmationDialog");
                // The confirmation shows the contact with a space before the parenthesised login,
                // unlike the contact list's format.
                Assert.Contains("Alice Smith (alice.smith)", Ui.Text(confirmation));

                // Next on the confirmation page is expected to open exactly one modal, a
                // RegisterWarningForm, and the wizard must stay on confirmation.
                Assert.IsType<RegisterWarningForm>(Ui.Dialogs(() => Ui.Click(wizard, "btnNext")).Single());
                Assert.True(confirmation.Visible);

                // Because the wizard did not advance, the operation is run by hand with the data
                // the wizard collected.
                DataStorage data = Ui.Field<DataStorage>(wizard, "_data");
                UCExecuteOperation execute = new UCExecuteOperation();
                execute.InitializeControl(data);
                // Ids 1 to 5 belong to the first listed contact; the manager tests show that ids 6
                // to 10 belong to another contact, and id 11 survives both deletes.
                Assert.Equal(new long[] { 6, 7, 8, 9, 10, 11 }, profile.Ids("Messages"));
                // Execution is expected to record a backup in CreatedBackup and leave that file on
                // disk.
                Assert.True(File.Exists(data.CreatedBackup.FilePath));
                Assert.Contains("Alice Smith (alice.smith)", Ui.Text(execute));
            }
        }

        [Fact]
        public void DeleteAll_EmptiesHistoryTablesAndKeepsContacts()
        {
            using (Profile profile = new Profile())
            using (WizardForm wizard = new WizardForm())
            {
                wizard.Show();
                Ui.Field<RadioButton>(Ui.Field<UCSelectOperation>(wizard, "ucSelectOperation"), "rbDeleteAll").Checked = true;
                // With delete-all chosen, getControls adds no middle page, so one Next reaches
                // confirmation.
                Ui.Click(wizard, "btnNext");
                Assert.True(Ui.Field<UCConfirmationDialog>(wizard, "ucConfirmationDialog").Visible);

                new UCExecuteOperation().InitializeControl(Ui.Field<DataStorage>(wizard, "_data"));
                Assert.All(HistoryTables, table => Assert.Empty(profile.Ids(table)));
                Assert.Equal(3, profile.Ids("Contacts").Count);
            }
        }

        [Fact]
        public void Restore_ListsNewestFirstAndBringsRowsBack()
        {
            using (Profile profile = new Profile())
            {
                // Both backups are taken before Messages is emptied, so the row count can only
                // return through a restore.
                profile.Backup("20250101-000000");
                profile.Backup("20250202-000000");
                profile.Sql("delete from Messages");
                using (WizardForm wizard = new WizardForm())
                {
                    wizard.Show();
                    Ui.Field<RadioButton>(Ui.Field<UCSelectOperation>(wizard, "ucSelectOperation"), "rbRestore").Checked = true;
                    Ui.Click(wizard, "btnNext");
                    CheckedListBox backups = Ui.Field<CheckedListBox>(Ui.Field<UCSelectBackup>(wizard, "ucSelectBackup"), "clbBackups");
                    // Backups are listed newest first, with the creation date read from each
                    // file's timestamp.
                    Assert.Equal(new[] { new DateTime(2025, 2, 2), new DateTime(2025, 1, 1) }, backups.Items.Cast<BackupInfo>().Select(b => b.CreationDate));
                    // Only the newest backup is checked by default.
                    Assert.Equal(new[] { 0 }, backups.CheckedIndices.Cast<int>());
                    Ui.Click(wizard, "btnNext");

                    new UCExecuteOperation().InitializeControl(Ui.Field<DataStorage>(wizard, "_data"));
                    Assert.Equal(11, profile.Ids("Messages").Count);
                    // A restore is expected to leave no .tmp or _temp files behind in the profile
                    // folder.
                    Assert.DoesNotContain(Directory.GetFiles(profile.Folder), f => f.EndsWith(".tmp") || f.Contains("_temp"));
                }
            }
        }

        [Fact]
        public void FailedRestore_WritesErrorAndOpensErrorReport()
        {
            using (Profile profile = new Profile())
            {
                DataStorage data = new DataStorage { SkypeLogin = profile.Account, Operation = Enums.OperationType.Restore };
                // The storage is built without the wizard, and this backup path names a file that
                // is never created.
                data.BackupToRestore = new BackupInfo { FilePath = Path.Combine(profile.Folder, "main-20250101-000000.backup") };
                UCExecuteOperation execute = new UCExecuteOperation();

                Form report = Ui.Dialogs(() => execute.InitializeControl(data)).Single();
                Assert.IsType<ErrorReportForm>(report);
                // The report's details text is expected to begin with the exception's type name.
                Assert.StartsWith("System.IO.IOException", Ui.Field<TextBox>(report, "tbDetails").Text);
                Assert.Contains("has encountered a problem", Ui.Text(execute));
            }
        }

        [Fact]
        public void SkypeRunning_CloseSkypeFormCancelKeepsWizardOnPage()
        {
            using (Profile profile = new Profile())
            {
                // With the database present only under an upper-case name, the confirmation page
                // is expected to report the application as running.
                File.Move(profile.Db, Path.Combine(profile.Folder, "MAIN.DB"));
                using (WizardForm wizard = new WizardForm())
                {
                    wizard.Show();
                    Ui.Field<RadioButton>(Ui.Field<UCSelectOperation>(wizard, "ucSelectOperation"), "rbDeleteAll").Checked = true;
                    Ui.Click(wizard, "btnNext");
                    UCConfirmationDialog confirmation = Ui.Field<UCConfirmationDialog>(wizard, "ucConfirmationDialog");
                    Assert.Contains("Skype application is running and should be closed!", Ui.Text(confirmation));

                    object result = null;
                    // The helper closes the CloseSkypeForm instead of confirming it, and the
                    // private method is then expected to return false.
                    Form dialog = Ui.Dialogs(() => result = Ui.Call(confirmation, "_tryToCloseSkype", Ui.Field<DataStorage>(wizard, "_data"))).Single();
                    Assert.IsType<CloseSkypeForm>(dialog);
                    Assert.Equal(false, result);
                    Assert.True(confirmation.Visible);
                }
            }
        }
    }
}
