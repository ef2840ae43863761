namespace DeleteSkypeHistory.DataObjects {
  /// <summary>
  /// Represents a Skype online contact
  /// </summary>
  public class SkypeContact {
    /// <summary>
    /// Gets or sets the Id of the Skype contact
    /// </summary>
    public long Id { get; set; }
    /// <summary>
    /// Gets or sets the Skype name of the Skype contact
    /// </summary>
    public string SkypeName { get; set; }
    /// <summary>
    /// Gets or sets the full name of the Skype contact
    /// </summary>
    public string FullName { get; set; }
    /// <summary>
    /// Gets or sets the timestamp of the last chat message in UNIX time
    /// </summary>
    public long TimeOfLastMessage { get; set; }

    /// <summary>
    /// Gets a combination of <see cref="FullName"/> and <see cref="SkypeName"/> to be used as a friendly name of a Skype contact
    /// </summary>
    public string DisplayName {
      get {
        // With FullName "Ann" and SkypeName "ann1" this gives "Ann(ann1)"; an empty FullName gives
        // "(ann1)".
        return string.Format("{0}({1})", this.FullName, this.SkypeName);
      }
    }
  }
}
