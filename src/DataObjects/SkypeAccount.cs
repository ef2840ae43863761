namespace DeleteSkypeHistory.DataObjects {
  /// <summary>
  /// Represents a Skype account
  /// </summary>
  public class SkypeAccount {
    /// <summary>
    /// Get the login name of Skype account
    /// </summary>
    public string LoginName { get; private set; }
    /// <summary>
    /// Get the physical location of Skype database file 
    /// </summary>
    public string PhysicalPath { get; private set; }
    /// <summary>
    /// Get the flag that shows if the Skype database file is of Windows Store (Win8) app format
    /// </summary>
    public bool IsWin8App { get; private set; }

    /// <summary>
    /// Initialize a new instance of the <see cref="SkypeAccount"/> class
    /// </summary>
    /// <param name="loginName">The login name of Skype account</param>
    /// <param name="physicalPath">The physical location of Skype database file</param>
    /// <param name="isWin8App">The flag that shows if the Skype database file is of Windows Store (Win8) app format</param>
    public SkypeAccount(string loginName, string physicalPath, bool isWin8App) {
      // No argument is checked here, so a null login name or path is stored as given.
      this.LoginName = loginName;
      this.PhysicalPath = physicalPath;
      this.IsWin8App = isWin8App;
    }

    /// <summary>
    /// Returns a <see cref="string"/> that represents the current <see cref="SkypeAccount"/>
    /// </summary>
    /// <returns></returns>
    public override string ToString() {
      // The prefix tells a desktop account and a Windows Store account apart when both use the
      // same login folder name.
      return (this.IsWin8App ? "Win8App: " : string.Empty) + LoginName;
    }
  }
}
