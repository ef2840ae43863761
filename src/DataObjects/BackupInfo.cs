using System;

namespace DeleteSkypeHistory.DataObjects {
  /// <summary>
  /// Represents Skype backup files
  /// </summary>
  public class BackupInfo {
    /// <summary>
    /// Gets or sets the path to backup file
    /// </summary>
    public string FilePath { get; set; }
    /// <summary>
    /// Gets or sets the creation date of backup file
    /// </summary>
    public DateTime CreationDate { get; set; }

    /// <summary>
    /// Returns a <see cref="string"/> that represents the current <see cref="BackupInfo"/>
    /// </summary>
    /// <returns></returns>
    public override string ToString() {
      // Uses the current culture's default date format, so the text differs between machines; the
      // file name is the place that keeps the exact timestamp.
      return string.Format("Backup file. Creation date: {0}", this.CreationDate);
    }
  }
}
