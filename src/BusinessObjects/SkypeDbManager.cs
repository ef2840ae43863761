using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DeleteSkypeHistory.DataObjects;
using System.IO;
using System.Linq;
using System.Globalization;

namespace DeleteSkypeHistory.BusinessObjects {
  /// <summary>
  /// Manages Skype files and provides functionality related to deleting data from a Skype database file
  /// </summary>
  public static class SkypeDbManager {
    /// <summary>
    /// Gets the Skype application data subfolder name
    /// </summary>
    private const string DEF_SKYPE_FOLDER_NAME = "Skype";
    /// <summary>
    /// Gets the Skype application data subfolder name for Win8 app version
    /// </summary>
    private const string DEF_SKYPE_WIN8_FOLDER_NAME = "Microsoft.SkypeApp_kzf8qxf38zg5c";
    /// <summary>
    /// Gets the Skype database file name
    /// </summary>
    private const string DEF_DB_FILE_NAME = "main.db";
    /// <summary>
    /// Backup names look like "main-20240131-142500.backup", and the text after the first '-' must
    /// match this format exactly for the backup to be listed.
    /// </summary>
    private const string DEF_TIMESTAMP_FORMAT = "yyyyMMdd-HHmmss";
    private const char DEF_TIMESTAMP_SEPARATOR = '-';
    private const string DEF_BACKUP_FILE_EXTENSION = ".backup";
    #region SQLite Reader constants
    private const string DEF_COLUMN_ID = "id";
    private const string DEF_COLUMN_SKYPENAME = "SkypeName";
    private const string DEF_COLUMN_FULLNAME = "DisplayName";
    private const string DEF_LASTACTIVITY_TIMESTAMP = "Last_Activity_TimeStamp";
    #endregion
    #region SQLite query commands
    /// <summary>
    /// Left joins keep contacts who have no conversations; their timestamp is NULL, and the reader
    /// maps that to -1.
    /// </summary>
    private const string DEF_SQL_COMMAND_SELECT_CONTACTS = @"select c.Id, c.SkypeName, c.DisplayName, MAX(cv.Last_Activity_TimeStamp) as Last_Activity_TimeStamp from Contacts c
left join Participants p on p.identity = c.skypename
left join Conversations cv on cv.id = p.convo_id
group by c.Id, c.SkypeName, c.FullName";

    #region Delete history commands
    /// <summary>
    /// Runs in this order on one connection without a transaction, so if one statement fails, the
    /// tables deleted before it stay empty.
    /// </summary>
    private static string[] DEF_SQL_COMMAND_DELETE_HISTORY = new string[] {
      "delete from CallMembers",
      "delete from Calls",
      "delete from ChatMembers",
      "delete from Chats",
      "delete from Conversations",
      "delete from LegacyMessages",
      "delete from Messages",
      "delete from SMSes",
      "delete from Transfers",
      "delete from VideoMessages",
      "delete from Videos",
      "delete from VoiceMails"
    };

    private static string[] DEF_SQL_COMMAND_DELETE_INDIVIDUAL_HISTORY = new string[] {
      "delete from Messages where chatname like '%#' || @skypeName || '/%' or chatname like '%$' || @skypeName || ';%' or author=@skypeName or dialog_partner=@skypeName or body_xml like '%<quote author=\"' || @skypeName || '\"%'"
    };
    private const string DEF_SQL_COMMAND_DELETE_CALLMEMBERS_HISTORY = @"delete from CallMembers";
    private const string DEF_SQL_COMMAND_DELETE_CALLS_HISTORY = @"delete from Calls";
    private const string DEF_SQL_COMMAND_DELETE_CHATMEMBERS_HISTORY = @"delete from ChatMembers";
    private const string DEF_SQL_COMMAND_DELETE_CHATS_HISTORY = @"delete from Chats";
    private const string DEF_SQL_COMMAND_DELETE_CONVERSATIONS_HISTORY = @"delete from Conversations";
    private const string DEF_SQL_COMMAND_DELETE_LEGACYMESSAGES_HISTORY = @"delete from LegacyMessages";
    private const string DEF_SQL_COMMAND_DELETE_MESSAGES_HISTORY = @"delete from Messages";
    /// <summary>
    /// Placeholders here are filled by string formatting and not by parameters.
    /// </summary>
    private const string DEF_SQL_COMMAND_DELETE_MESSAGES_HISTORY_WHERE = " where chatname like '%#{0}/%' or chatname like '%${0};%' or author='{0}' or dialog_partner='{0}' or body_xml like '%<quote author=\"{0}\"%'";
    private const string DEF_SQL_COMMAND_DELETE_SMSES_HISTORY = @"delete from SMSes";
    private const string DEF_SQL_COMMAND_DELETE_TRANSFERS_HISTORY = @"delete from Transfers";
    private const string DEF_SQL_COMMAND_DELETE_VIDEOMESSAGES_HISTORY = @"delete from VideoMessages";
    private const string DEF_SQL_COMMAND_DELETE_VIDEO_HISTORY = @"delete from Videos";
    private const string DEF_SQL_COMMAND_DELETE_VOICEMAILS_HISTORY = @"delete from VoiceMails";
    #endregion
    #endregion

    /// <summary>
    /// Gets a list of Skype accounts on the current machine
    /// </summary>
    /// <returns>A list of <see cref="SkypeAccount"/></returns>
    public static List<SkypeAccount> GetSkypeAccounts() {
      // Desktop accounts are listed first, then the Windows Store ones from LocalState and then
      // RoamingState.
      List<SkypeAccount> skypeAccounts = new List<SkypeAccount>();
      //code for finding desktop versions of Skype databases
      string skypeInstallPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      skypeInstallPath = Path.Combine(skypeInstallPath, DEF_SKYPE_FOLDER_NAME);
      scanFolderForSkypeDb(skypeAccounts, skypeInstallPath, false);
      //the code for finding Win8 app version of a database
      skypeInstallPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      skypeInstallPath = Path.Combine(skypeInstallPath, "Packages");
      skypeInstallPath = Path.Combine(skypeInstallPath, DEF_SKYPE_WIN8_FOLDER_NAME);
      string subFolderPath = Path.Combine(skypeInstallPath, "LocalState");
      scanFolderForSkypeDb(skypeAccounts, subFolderPath, true);
      subFolderPath = Path.Combine(skypeInstallPath, "RoamingState");
      //there shouldn't be a database there, but just in case...
      scanFolderForSkypeDb(skypeAccounts, subFolderPath, true);

      return skypeAccounts;
    }

    /// <summary>
    /// Gets a list of Skype online contacts
    /// </summary>
    /// <param name="pathToSkypeDb">The physical path to the Skype database file that will be accessed to get the list of contacts</param>
    /// <returns>A list of <see cref="SkypeContact"/></returns>
    public static IList<SkypeContact> GetSkypeContacts(string pathToSkypeDb) {
      IList<SkypeContact> skypeContacts = new List<SkypeContact>();

      SQLiteCommand command = null;
      SQLiteDataAdapter adapter = null;
      DataTable resultTable = null;

      using (SQLiteConnection conn = createConnection(pathToSkypeDb)) {
        // The lock is taken on a connection created inside this call, so it never blocks another
        // caller.
        lock (conn) {
          try {
            conn.Open();
            command = new SQLiteCommand(conn);
            command.CommandText = DEF_SQL_COMMAND_SELECT_CONTACTS;
            adapter = new SQLiteDataAdapter(command);
            resultTable = new DataTable();
            adapter.Fill(resultTable);

            foreach (DataRow row in resultTable.Rows) {
              //load all skype contacts fromthe databse file
              skypeContacts.Add(new SkypeContact() {
                Id = row[DEF_COLUMN_ID] is long ? (long)row[DEF_COLUMN_ID] : -1,
                SkypeName = row[DEF_COLUMN_SKYPENAME].ToString(),
                FullName = row[DEF_COLUMN_FULLNAME].ToString(),
                TimeOfLastMessage = row[DEF_LASTACTIVITY_TIMESTAMP] is long ? (long)row[DEF_LASTACTIVITY_TIMESTAMP] : -1
              });
            }

          } finally {
            if (command != null) {
              command.Dispose();
            }
            if (adapter != null) {
              adapter.Dispose();
            }
            if (resultTable != null) {
              resultTable.Dispose();
            }
            conn.Close();
          }
        }
      }
      return skypeContacts;
    }

    /// <summary>
    /// Deletes the Skype history
    /// </summary>
    /// <param name="pathToSkypeDb">The physical path to the Skype database file that will be accessed to get the list of contacts</param>
    /// <param name="skypeName">Skype name of conversation history that is being deleted</param>
    /// <param name="makeBackup">Flag defining whether a backup of the database file should be made before deleting the Skype history</param>
    /// <returns>Information about a backup if one was made</returns>
    public static BackupInfo DeleteSkypeHistory(string pathToSkypeDb, string skypeName = null, bool makeBackup = true) {
      BackupInfo backupInfo = null;

      string[] commands = null;
      // Null means the whole history is deleted; an empty string still selects the per-contact
      // delete.
      if (skypeName != null) {
        // A copy is taken so the shared static array cannot be changed through commands.
        commands = new string[DEF_SQL_COMMAND_DELETE_INDIVIDUAL_HISTORY.Length];
        for (int i = 0; i < DEF_SQL_COMMAND_DELETE_INDIVIDUAL_HISTORY.Length; i++) {
          commands[i] = DEF_SQL_COMMAND_DELETE_INDIVIDUAL_HISTORY[i];
        }
      } else {
        commands = DEF_SQL_COMMAND_DELETE_HISTORY;
      }

      // The backup is made before the connection is opened, so a failed copy throws before
      // anything is deleted.
      if (makeBackup) {
        backupInfo = BackupSkypeDb(pathToSkypeDb);
      }
      SQLiteCommand command = null;
      using (SQLiteConnection conn = createConnection(pathToSkypeDb)) {
        lock (conn) {
          try {
            conn.Open();
            command = new SQLiteCommand(conn);
            if (skypeName != null) {
              command.Parameters.AddWithValue("@skypeName", skypeName);
            }
            foreach (String commandString in commands) {
              command.CommandText = commandString;
              command.ExecuteNonQuery();
            }
          } finally {
            if (command != null) {
              command.Dispose();
            }
            conn.Close();
          }
        }
      }
      return backupInfo;
    }

    /// <summary>
    /// Deletes the Skype history
    /// </summary>
    /// <param name="skypeAccount">Skype account info</param>
    /// <param name="contact">Skype contact whose conversation history should be deleted</param>
    /// <param name="makeBackup">Flag defining whether a backup of the database file should be made before deleting the Skype history</param>
    /// <returns>Information about a backup if one was made</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="skypeAccount"/> is null</exception>
    public static BackupInfo DeleteSkypeHistory(SkypeAccount skypeAccount, SkypeContact contact = null, bool makeBackup = true) {
      if (skypeAccount != null) {
        // A null contact turns into deleting every contact's history.
        return DeleteSkypeHistory(skypeAccount.PhysicalPath, contact != null ? contact.SkypeName : null, makeBackup);
      } else {
        throw new ArgumentNullException("skypeAccount");
      }
    }

    /// <summary>
    /// Backups a Skype database file <seealso cref="BackupInfo"/>
    /// </summary>
    /// <param name="pathToSkypeDb">The physical path to the Skype database file that will be backed up</param>
    /// <param name="pathToBackup">The physical path to the folder where the backup file will be located</param>
    /// <param name="filenameOfBackup">The filename of the backup</param>
    /// <returns>A <see cref="BackupInfo"/> object that can represents the backup process </returns>
    /// <exception cref="IOException">Thrown if the backup will overwrite an existing file</exception>
    public static BackupInfo BackupSkypeDb(string pathToSkypeDb, string pathToBackup = null, string filenameOfBackup = null) {
      BackupInfo result = new BackupInfo();
      if (File.Exists(pathToSkypeDb)) {
        // An empty or null folder means the backup goes next to the database.
        string correctPathToBackup = string.IsNullOrEmpty(pathToBackup) ? Path.GetDirectoryName(pathToSkypeDb) : pathToBackup;
        if (!correctPathToBackup.EndsWith(string.Empty + Path.DirectorySeparatorChar)) {
          correctPathToBackup += Path.DirectorySeparatorChar;
        }
        // The timestamp has one-second resolution, so a second backup within the same second hits
        // the existing-file check and throws.
        correctPathToBackup += string.IsNullOrEmpty(filenameOfBackup) ? (Path.GetFileNameWithoutExtension(pathToSkypeDb) +
          DEF_TIMESTAMP_SEPARATOR + DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT) + DEF_BACKUP_FILE_EXTENSION) : filenameOfBackup;
        //Do not allow file overwriting
        if (File.Exists(correctPathToBackup)) {
          throw new IOException(string.Format("The destination file exists ({0}). The backup cannot be created.", correctPathToBackup));
        }
        File.Copy(pathToSkypeDb, correctPathToBackup, false);
        string backupFilename = Path.GetFileNameWithoutExtension(correctPathToBackup);
        DateTime? backupTimestamp = getDateTimeFromFileName(backupFilename);
        // A custom filename without a parseable "-yyyyMMdd-HHmmss" part still gets copied, but an
        // empty BackupInfo is returned.
        if (backupTimestamp.HasValue) {
          result = new BackupInfo {
            FilePath = correctPathToBackup,
            CreationDate = backupTimestamp.Value
          };
        }
      }
      // If the database does not exist, nothing is copied and an empty BackupInfo with a null
      // FilePath comes back.
      return result;
    }

    /// <summary>
    /// Restores Skype database file from backup file
    /// </summary>
    /// <param name="pathToSkypeDb">The physical path to the Skype database file that will be restored</param>
    /// <param name="pathToBackupDb">The physical path to the backup file</param>
    /// <exception cref="IOException">Thrown if specified backup file is not found or the database file is locked</exception>
    public static void RestoreSkypeDbFromBackup(string pathToSkypeDb, string pathToBackupDb) {
      if (File.Exists(pathToBackupDb)) {
        //database file cannot be just replaced because the copy will fail if the source or backup file are locked
        //because of that we have to manually copy the backup into the destination folder 
        //and then we have to move the file to final destination
        string filenameOfCurrentBackup = Path.GetDirectoryName(pathToSkypeDb) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(pathToSkypeDb) + DEF_TIMESTAMP_SEPARATOR + DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT) + "_temp" + DEF_BACKUP_FILE_EXTENSION;
        // The temporary file is placed next to the backup, so File.Replace only works when that
        // folder and the database folder are on the same volume.
        string tempFileToRestore = Path.GetDirectoryName(pathToBackupDb) + Path.DirectorySeparatorChar + "main.tmp";
        File.Copy(pathToBackupDb, tempFileToRestore, true);
        // The replaced database is kept briefly under filenameOfCurrentBackup and then deleted, so
        // the state before the restore is not kept.
        File.Replace(tempFileToRestore, pathToSkypeDb, filenameOfCurrentBackup, false);
        if (File.Exists(filenameOfCurrentBackup)) {
          File.Delete(filenameOfCurrentBackup);
        }
      } else {
        throw new IOException(string.Format("The source file doesn't exist ({0}). The backup cannot be restored.", pathToBackupDb));
      }
    }
    private static void scanFolderForSkypeDb(List<SkypeAccount> skypeAccounts, string folder, bool isWin8App) {
      if (Directory.Exists(folder)) {
        DirectoryInfo di = new DirectoryInfo(folder);
        foreach (DirectoryInfo subDir in di.GetDirectories()) {
          FileInfo[] files = subDir.GetFiles();
          // Matches "main.db" without regard to case; the login name comes from the name of the
          // folder that holds it.
          FileInfo dbFile = files.FirstOrDefault(a => a.Name.ToUpper() == DEF_DB_FILE_NAME.ToUpper());
          if (dbFile != null) {
            skypeAccounts.Add(new SkypeAccount(dbFile.Directory.Name, dbFile.FullName, isWin8App));
          }
        }
      }
    }

    /// <summary>
    /// Check if the database file is locked by Skype
    /// </summary>
    /// <param name="pathToSkypeDb">The physical location of the database file that should be checked</param>
    /// <returns>True if the database file is locked by Skype, otherwise False</returns>
    public static bool CheckIfSkypeDbIsLocked(string pathToSkypeDb) {
      bool result = false;
      try {
        //move the file to a new filename and then rename back to original
        //this will throw an exception if the file is currently in use by Skype
        string filenameOfCurrentBackup = Path.GetDirectoryName(pathToSkypeDb) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(pathToSkypeDb) + DEF_TIMESTAMP_SEPARATOR + DateTime.Now.ToString(DEF_TIMESTAMP_FORMAT) + "_temp" + DEF_BACKUP_FILE_EXTENSION;
        // The path is rebuilt from the folder with "main.db", so any other file name passed in is
        // ignored.
        String currentFile = Path.GetDirectoryName(pathToSkypeDb) + Path.DirectorySeparatorChar + DEF_DB_FILE_NAME;
        File.Move(currentFile, filenameOfCurrentBackup);
        // If the first move succeeds and this one fails, the database stays under its temporary
        // name and the result is still reported as locked.
        File.Move(filenameOfCurrentBackup, currentFile);
        if (File.Exists(filenameOfCurrentBackup)) {
          File.Delete(filenameOfCurrentBackup);
        }
      } catch (IOException) {
        // Only IOException means locked; other errors such as denied access are passed up to the
        // caller.
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Checks if there is at least one backup made of Skype database file
    /// </summary>
    /// <param name="pathToSkypeDb">The physical location of the database file</param>
    /// <returns>True if there hsa been at least one backup of Skype database file, otherwise Fals</returns>
    public static bool ExistBackup(string pathToSkypeDb) {
      // The pattern "main-*.backup" also matches temporary "_temp" names, so this can return true
      // where GetSkypeBackups lists nothing.
      string[] backupFileNames = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb),
        Path.GetFileNameWithoutExtension(pathToSkypeDb) + DEF_TIMESTAMP_SEPARATOR + "*" + DEF_BACKUP_FILE_EXTENSION, SearchOption.TopDirectoryOnly);
      return backupFileNames.Length > 0;
    }

    /// <summary>
    /// Checks if there is at least one backup made of Skype database file
    /// </summary>
    /// <param name="skypeAccount">Skype account info</param>
    /// <returns>True if there hsa been at least one backup of Skype database file, otherwise Fals</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="skypeAccount"/> is null</exception>
    public static bool ExistBackup(SkypeAccount skypeAccount) {
      if (skypeAccount == null) {
        throw new ArgumentNullException("skypeAccount");
      }
      return ExistBackup(skypeAccount.PhysicalPath);
    }
    /// <summary>
    /// Gets a list of backups of Skype database file
    /// </summary>
    /// <param name="pathToSkypeDb">The physical location of the database file</param>
    /// <returns>A list of <see cref="BackupInfo"/></returns>
    public static IList<BackupInfo> GetSkypeBackups(string pathToSkypeDb) {
      IList<BackupInfo> result = new List<BackupInfo>();
      string[] backupFileNames = Directory.GetFiles(Path.GetDirectoryName(pathToSkypeDb),
        Path.GetFileNameWithoutExtension(pathToSkypeDb) + DEF_TIMESTAMP_SEPARATOR + "*" + DEF_BACKUP_FILE_EXTENSION, SearchOption.TopDirectoryOnly);
      foreach (String backupFile in backupFileNames) {
        string backupFilename = Path.GetFileNameWithoutExtension(backupFile);
        // Files whose suffix does not parse, such as "_temp" names, are skipped without a message.
        DateTime? backupTimestamp = getDateTimeFromFileName(backupFilename);
        if (backupTimestamp.HasValue) {
          result.Add(new BackupInfo {
            FilePath = backupFile,
            CreationDate = backupTimestamp.Value
          });
        }
      }
      return result;
    }

    /// <summary>
    /// Gets a list of backups of Skype database file
    /// </summary>
    /// <param name="skypeAccount">Skype account info</param>
    /// <returns>A list of <see cref="BackupInfo"/></returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="skypeAccount"/> is null</exception>
    public static IList<BackupInfo> GetSkypeBackups(SkypeAccount skypeAccount) {
      if (skypeAccount == null) {
        throw new ArgumentNullException("skypeAccount");
      }
      return GetSkypeBackups(skypeAccount.PhysicalPath);
    }

    /// <summary>
    /// Gets a list of tables with their definition in Skype database file
    /// </summary>
    /// <param name="pathToSkypeDb">The physical location of the database file</param>
    /// <returns></returns>
    public static IDictionary<string, string> GetSkypeDbTables(string pathToSkypeDb) {
      IDictionary<string, string> result = new Dictionary<string, string>();
      DataTable resultTable = null;
      using (SQLiteConnection conn = createConnection(pathToSkypeDb)) {
        lock (conn) {
          try {
            conn.Open();
            resultTable = conn.GetSchema(SQLiteMetaDataCollectionNames.Tables);
            foreach (DataRow row in resultTable.Rows) {
              result.Add(row["TABLE_NAME"].ToString(), row["TABLE_DEFINITION"].ToString());
            }
          } finally {
            if (resultTable != null) {
              resultTable.Dispose();
            }
            conn.Close();
          }
        }
      }
      return result;
    }

    /// <summary>
    /// A value that cannot be parsed gives 0, because TryParse sets its out value to 0 when it
    /// fails.
    /// </summary>
    private static long getIntValueFromRowColumn(DataRow row, string columnName) {
      long result;
      if (row[columnName] is long) {
        result = (long)row[columnName];
      } else if (row[columnName] is int) {
        result = (int)row[columnName];
      } else {
        long.TryParse(row[columnName].ToString(), out result);
      }
      return result;
    }
    private static SQLiteConnection createConnection(string pathToSkypeDb) {
      return new SQLiteConnection(String.Format("Data Source={0}", pathToSkypeDb));
    }

    /// <summary>
    /// Parses a datetime object from a string
    /// </summary>
    /// <param name="filename">The input file name in the form of yyyyMMdd-HHmmss</param>
    /// <returns>An instance of <see cref="DateTime"/> if the parsing of the input string was successful, otherwise null</returns>
    private static DateTime? getDateTimeFromFileName(string filename) {
      DateTime? result = null;
      DateTime tmp;
      // The check is > 0, so a separator in the very first position does not count; parsing starts
      // after the first '-'.
      if (filename.IndexOf(DEF_TIMESTAMP_SEPARATOR) > 0) {
        // A null format provider uses the current culture, which does not matter for this
        // all-digit format.
        if (DateTime.TryParseExact(filename.Substring(filename.IndexOf(DEF_TIMESTAMP_SEPARATOR) + 1), DEF_TIMESTAMP_FORMAT,
                                 null, DateTimeStyles.None, out tmp)) {
          result = tmp;
        }
      }

      return result;
    }
  }
}
