/*
 * Tests DataStorage and single wizard pages on their own, without the wizard. They cover when
 * setting SkypeLogin resets earlier choices, contact filtering and moving on the contacts page,
 * the single-check rule on the backups page, and when the first page offers Restore. Each refused
 * CanPressNext must also show exactly one modal titled "Delete Skype History", captured through
 * Ui.Dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Enums;
using DeleteSkypeHistory.UIElements;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    public class PageTests
    {
        [Fact]
        public void SkypeLogin_AnotherAccountResetsChoicesAndSameLoginKeepsThem()
        {
            // Every choice is first set away from the values that a reset produces.
            DataStorage data = new DataStorage { SkypeLogin = new SkypeAccount("echo.user", "a", false) };
            data.Operation = OperationType.Restore;
            data.CreateBackup = false;
            data.BackupToRestore = new BackupInfo();
            data.ContactsToDelete.Add(new SkypeContact());

            // The same login with only a different path keeps all four choices.
            data.SkypeLogin = new SkypeAccount("echo.user", "b", false);
            Assert.Equal(OperationType.Restore, data.Operation);
            Assert.Single(data.ContactsToDelete);
            Assert.False(data.CreateBackup);
            Assert.NotNull(data.BackupToRestore);

            // A value that differs in path and in the third constructor argument resets
            // everything: the operation becomes DeleteSelected, contacts are cleared, CreateBackup
            // becomes true and BackupToRestore becomes null.
            data.SkypeLogin = new SkypeAccount("echo.user", "c", true);
            Assert.Equal(OperationType.DeleteSelected, data.Operation);
            Assert.Empty(data.ContactsToDelete);
            Assert.True(data.CreateBackup);
            Assert.Null(data.BackupToRestore);
        }

        [Fact]
        public void ContactsPage_FiltersIgnoringCaseMovesBackAndNeedsAContact()
        {
            using (Profile profile = new Profile())
            {
                DataStorage data = new DataStorage { SkypeLogin = profile.Account };
                UCSelectContactsToDelete page = new UCSelectContactsToDelete();
                page.InitializeControl(data);
                ListBox all = Ui.Field<ListBox>(page, "lbAllContacts");
                ListBox chosen = Ui.Field<ListBox>(page, "lbContactsToDelete");

                // An upper-case filter still matches the lower-case entry, and the list shows
                // "Name(login)" with no space.
                Ui.Field<TextBox>(page, "tbFilter").Text = "BOB";
                Assert.Equal(new[] { "Bob Jones(bob.jones)" }, all.Items.Cast<string>());
                all.SelectedIndex = 0;
                Ui.Click(page, "btnRight");
                // Clearing the filter lists the two contacts not yet chosen.
                Ui.Field<TextBox>(page, "tbFilter").Text = string.Empty;
                Assert.Equal(2, all.Items.Count);
                chosen.SelectedIndex = 0;
                // Moving the contact back empties the chosen list and restores all three entries.
                Ui.Click(page, "btnLeft");
                Assert.Empty(chosen.Items);
                Assert.Equal(3, all.Items.Count);

                bool result = true;
                // With no contact chosen, the page shows its message and refuses.
                Assert.Equal("Delete Skype History", Ui.Dialogs(() => result = page.CanPressNext(data)).Single().Text);
                Assert.False(result);
            }
        }

        [Fact]
        public void BackupsPage_KeepsOneCheckedAndNeedsOne()
        {
            using (Profile profile = new Profile())
            {
                profile.Backup("20250101-000000");
                profile.Backup("20250202-000000");
                DataStorage data = new DataStorage { SkypeLogin = profile.Account };
                UCSelectBackup page = new UCSelectBackup();
                page.InitializeControl(data);
                CheckedListBox backups = Ui.Field<CheckedListBox>(page, "clbBackups");

                // Checking the second item must uncheck the first, which starts out checked, so
                // only index 1 remains.
                backups.SetItemChecked(1, true);
                Assert.Equal(new[] { 1 }, backups.CheckedIndices.Cast<int>());
                // Unchecking it leaves nothing checked, which the page must refuse.
                backups.SetItemChecked(1, false);
                bool result = true;
                Assert.Equal("Delete Skype History", Ui.Dialogs(() => result = page.CanPressNext(data)).Single().Text);
                Assert.False(result);
            }
        }

        [Fact]
        public void FirstPage_OffersRestoreOnlyWithBackupAndNeedsAnAccount()
        {
            using (Profile profile = new Profile())
            {
                DataStorage data = new DataStorage();
                UCSelectOperation page = new UCSelectOperation();
                // The same RadioButton instance is read before initialization and checked after
                // each later call.
                RadioButton restore = Ui.Field<RadioButton>(page, "rbRestore");
                page.InitializeControl(data);
                // Each InitializeControl looks again for backups: Restore is disabled before any
                // exist and enabled once one does.
                Assert.False(restore.Enabled);
                profile.Backup("20250101-000000");
                page.InitializeControl(data);
                Assert.True(restore.Enabled);

                // Deleting the profile folder leaves no account to choose, so the first page must
                // refuse.
                Directory.Delete(profile.Folder, true);
                page.InitializeControl(data);
                bool result = true;
                Assert.Equal("Delete Skype History", Ui.Dialogs(() => result = page.CanPressNext(data)).Single().Text);
                Assert.False(result);
            }
        }
    }
}
