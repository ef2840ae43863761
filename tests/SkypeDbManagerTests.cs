/*
 * Tests the static SkypeDbManager directly against a temporary Profile. They cover account
 * discovery in the config folder and in the package LocalState and RoamingState folders,
 * per-contact activity times, deleting one contact's history, backup naming and refusal to
 * overwrite, _temp backups, the lock check, and reading table definitions. Each test checks
 * results by reading the database or the files in the profile folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using Xunit;

namespace DeleteSkypeHistory.Tests
{
    public class SkypeDbManagerTests
    {
        [Fact]
        public void GetSkypeAccounts_FindsDesktopAndStoreProfilesInAnyCase()
        {
            using (Profile profile = new Profile())
            {
                string store = Path.Combine(profile.Root, "data", "Packages", "Microsoft.SkypeApp_kzf8qxf38zg5c");
                // The database names differ in case, so discovery must match main.db without
                // regard to case.
                File.Copy(profile.Db, Path.Combine(Directory.CreateDirectory(Path.Combine(store, "LocalState", "local.user")).FullName, "Main.DB"));
                File.Copy(profile.Db, Path.Combine(Directory.CreateDirectory(Path.Combine(store, "RoamingState", "roaming.user")).FullName, "main.db"));
                // A profile folder with no database must not produce an account.
                Directory.CreateDirectory(Path.Combine(profile.Root, "config", "Skype", "no.database"));

                // Desktop accounts come first, and package accounts carry the "Win8App: " prefix.
                Assert.Equal(new[] { "echo.user", "Win8App: local.user", "Win8App: roaming.user" },
                    SkypeDbManager.GetSkypeAccounts().Select(a => a.ToString()));
            }
        }

        [Fact]
        public void GetSkypeContacts_GivesNewestActivityOrMinusOne()
        {
            using (Profile profile = new Profile())
            {
                // Times are keyed by display name in "Name(login)" form; a contact with no
                // activity gets -1.
                var times = SkypeDbManager.GetSkypeContacts(profile.Db).ToDictionary(c => c.DisplayName, c => c.TimeOfLastMessage);
                Assert.Equal(1700001000, times["Alice Smith(alice.smith)"]);
                Assert.Equal(1700000500, times["Bob Jones(bob.jones)"]);
                Assert.Equal(-1, times["Carol White(carol.white)"]);
            }
        }

        [Fact]
        public void DeleteSkypeHistory_ForOneContactRemovesEachMatchAndNeedsAccount()
        {
            using (Profile profile = new Profile())
            {
                // A null result is expected; the other contact's messages (ids 6 to 10) go, while
                // all three conversations remain.
                Assert.Null(SkypeDbManager.DeleteSkypeHistory(profile.Account, new SkypeContact { SkypeName = "bob.jones" }, false));
                Assert.Equal(new long[] { 1, 2, 3, 4, 5, 11 }, profile.Ids("Messages"));
                Assert.Equal(3, profile.Ids("Conversations").Count);
                // The cast picks the account-only overload, which must reject null with
                // ArgumentNullException.
                Assert.Throws<ArgumentNullException>(() => SkypeDbManager.DeleteSkypeHistory((SkypeAccount)null));
            }
        }

        [Fact]
        public void BackupSkypeDb_NamesByTimestampAndRefusesOverwrite()
        {
            using (Profile profile = new Profile())
            {
                DateTime before = DateTime.Now.AddSeconds(-1);
                BackupInfo backup = SkypeDbManager.BackupSkypeDb(profile.Db);
                Assert.InRange(backup.CreationDate, before, DateTime.Now);
                // A backup made at 09:05:07 gets main-yyyyMMdd-090507.backup in the database's own
                // folder, with that day's digits.
                Assert.Equal(Path.Combine(profile.Folder, backup.CreationDate.ToString("'main-'yyyyMMdd-HHmmss'.backup'")), backup.FilePath);
                Assert.True(File.Exists(backup.FilePath));
                // A null folder means the database's folder, so reusing the name just taken must
                // throw instead of overwriting.
                Assert.Throws<IOException>(() => SkypeDbManager.BackupSkypeDb(profile.Db, null, Path.GetFileName(backup.FilePath)));

                // With an explicit folder and name, the copy is made but FilePath comes back null.
                Assert.Null(SkypeDbManager.BackupSkypeDb(profile.Db, profile.Root, "copy.db").FilePath);
                Assert.True(File.Exists(Path.Combine(profile.Root, "copy.db")));
                // This path has no database, and a null FilePath is expected rather than an
                // exception.
                Assert.Null(SkypeDbManager.BackupSkypeDb(Path.Combine(profile.Root, "main.db")).FilePath);
            }
        }

        [Fact]
        public void TempBackup_CountsForExistBackupButIsNotListed()
        {
            using (Profile profile = new Profile())
            {
                Assert.False(SkypeDbManager.ExistBackup(profile.Account));
                // A name ending in _temp counts toward ExistBackup but must be left out of the
                // listed backups.
                profile.Backup("20250101-000000_temp");
                Assert.True(SkypeDbManager.ExistBackup(profile.Account));
                Assert.Empty(SkypeDbManager.GetSkypeBackups(profile.Account));
            }
        }

        [Fact]
        public void CheckIfSkypeDbIsLocked_FreeDatabaseStaysInPlace()
        {
            using (Profile profile = new Profile())
            {
                Assert.False(SkypeDbManager.CheckIfSkypeDbIsLocked(profile.Db));
                // After the check, main.db is the only file in the folder.
                Assert.Equal(new[] { profile.Db }, Directory.GetFiles(profile.Folder));
            }
        }

        [Fact]
        public void GetSkypeDbTables_GivesScriptTablesWithDefinitions()
        {
            using (Profile profile = new Profile())
            {
                // Each CREATE TABLE statement in the script is keyed by its table name; .* stops
                // at a newline, so this only matches definitions written on a single line.
                var expected = Regex.Matches(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skype-main.sql")),
                    @"CREATE TABLE (\w+) \(.*\)").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Value);
                var tables = SkypeDbManager.GetSkypeDbTables(profile.Db);
                Assert.Equal(expected.Keys.OrderBy(k => k), tables.Keys.OrderBy(k => k));
                Assert.All(expected, table => Assert.Equal(table.Value, tables[table.Key]));
            }
        }
    }
}
