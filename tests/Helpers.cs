/*
 * Test support for driving the application against a throwaway profile. Profile builds a unique
 * temporary tree and points the XDG config and data variables at it for the whole process. It
 * creates one profile folder holding a main.db filled from a SQL script copied beside the test
 * binaries, and offers SQL execution, id listing and backup copies on that file. Dispose removes
 * the whole tree. Ui reaches private fields and handlers of forms by reflection, and Dialogs
 * collects and closes the modal windows that an action opens.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.UIElements;

namespace DeleteSkypeHistory.Tests
{
    /// <summary>
    /// A temporary desktop profile "echo.user" whose main.db is made from stubs/skype-main.sql.
    /// </summary>
    public sealed class Profile : IDisposable
    {
        /// <summary>
        /// Formatting the GUID with "N" gives 32 hex digits without hyphens, so every Profile gets
        /// its own folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly string Folder;
        public readonly string Db;

        public Profile()
        {
            // These variables are process-wide, so any lookup made after this constructor resolves
            // into this profile's tree.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Folder = Directory.CreateDirectory(Path.Combine(Root, "config", "Skype", "echo.user")).FullName;
            Db = Path.Combine(Folder, "main.db");
            // The whole script runs as one non-query command; SQLite creates main.db when the
            // first connection opens.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "skype-main.sql")));
        }

        public SkypeAccount Account
        {
            get { return new SkypeAccount("echo.user", Db, false); }
        }

        public string Backup(string timestamp)
        {
            // A timestamp T yields main-T.backup next to main.db; File.Copy without an overwrite
            // flag throws if that name already exists.
            string path = Path.Combine(Folder, "main-" + timestamp + ".backup");
            File.Copy(Db, path);
            return path;
        }

        public void Sql(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Db))
            using (SQLiteCommand command = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                command.ExecuteNonQuery();
            }
        }

        public List<long> Ids(string table)
        {
            List<long> ids = new List<long>();
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Db))
            using (SQLiteCommand command = new SQLiteCommand("select id from " + table + " order by id", conn))
            {
                conn.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ids.Add(reader.GetInt64(0));
                    }
                }
            }
            return ids;
        }

        public void Dispose()
        {
            // A recursive delete removes main.db together with any backups or copies made inside
            // Root.
            Directory.Delete(Root, true);
        }
    }

    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            // Only instance non-public fields of the runtime type are searched; an unknown name
            // makes GetField return null, and the call then fails with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static string Text(Control page)
        {
            return Field<RichTextBox>(page, "rtbText").Text;
        }

        public static void Click(object owner, string button)
        {
            // Calls the handler named button + "_Click" directly with a null sender, for example
            // "btnNext" becomes btnNext_Click, so the button's Enabled state is not consulted.
            Call(owner, button + "_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action and closes every modal dialog it opens but the busy indicator, returning them.
        /// </summary>
        public static List<Form> Dialogs(Action action)
        {
            List<Form> dialogs = new List<Form>();
            // The Windows Forms timer ticks on the UI thread, so it only fires while something
            // pumps messages, such as a modal dialog opened inside the action.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The open forms are copied first because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Modal && !(form is BusyIndicatorForm))
                        {
                            dialogs.Add(form);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            // If the action opened no modal dialog, the list comes back empty.
            return dialogs;
        }
    }
}
