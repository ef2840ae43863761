namespace DeleteSkypeHistory.Enums {
  /// <summary>
  /// The operation the wizard performs on a Skype database file
  /// </summary>
  public enum OperationType {
    /// <summary>
    /// Deletes the history of the chosen contacts
    /// </summary>
    DeleteSelected,
    /// <summary>
    /// Deletes the history of all contacts
    /// </summary>
    DeleteAll,
    /// <summary>
    /// Restores the database file from a backup
    /// </summary>
    Restore
  }
}
