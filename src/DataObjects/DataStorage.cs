using System.Collections.Generic;
using DeleteSkypeHistory.Enums;

namespace DeleteSkypeHistory.DataObjects {
  /// <summary>
  /// Stores info about the deletion of a Skype history
  /// </summary>
  public class DataStorage {
    private SkypeAccount _skypeLogin;
    /// <summary>
    /// These defaults match the ones the SkypeLogin setter puts back when a different account is
    /// chosen.
    /// </summary>
    private OperationType _operation = OperationType.DeleteSelected;
    private List<SkypeContact> _contactsToDelete = new List<SkypeContact>();
    private bool _createBackup = true;

    /// <summary>
    /// Gets or sets the type of an operation to be performed, <seealso cref="OperationType"/>
    /// </summary>
    public OperationType Operation {
      get {
        return _operation;
      }
      set {
        _operation = value;
      }
    }

    /// <summary>
    /// Gets or sets the Skype account that will be accessed 
    /// </summary>
    public SkypeAccount SkypeLogin {
      get {
        return _skypeLogin;
      }
      set {
        // A null value throws NullReferenceException once an account is already set; picking the
        // same login again leaves the selections unchanged.
        if (_skypeLogin == null || (_skypeLogin.LoginName != value.LoginName
            || _skypeLogin.IsWin8App != value.IsWin8App)) {
          _operation = OperationType.DeleteSelected;
          _skypeLogin = value;
          // Contacts, the backup flag and the chosen restore file belong to one account, so they
          // are cleared to stop them being used on another account's database.
          this._contactsToDelete.Clear();
          this._createBackup = true;
          this.BackupToRestore = null;
        }
      }
    }
    /// <summary>
    /// Gets a list of contacts whose history will be deleted
    /// </summary>
    public List<SkypeContact> ContactsToDelete {
      get {
        return this._contactsToDelete;
      }
    }

    /// <summary>
    /// Gets or sets the backup file that will restored
    /// </summary>
    public BackupInfo BackupToRestore {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the flag whether a backup of Skype db file should be created before any modification is made to the database file
    /// </summary>
    public bool CreateBackup {
      get {
        return this._createBackup;
      }
      set {
        this._createBackup = value;
      }
    }

    /// <summary>
    /// Gets or sets information about backup file that was created when the database data was deleted
    /// </summary>
    public BackupInfo CreatedBackup {
      // This is not cleared when the account changes, unlike the other per-account state.
      get;
      set;
    }
  }
}
