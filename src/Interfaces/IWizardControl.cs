using DeleteSkypeHistory.DataObjects;

namespace DeleteSkypeHistory.Interfaces {
  /// <summary>
  /// A page of the wizard
  /// </summary>
  public interface IWizardControl {
    /// <summary>
    /// Fills the page from the data collected so far
    /// </summary>
    void InitializeControl(DataStorage data);
    /// <summary>
    /// Shows the page
    /// </summary>
    void ActivateControl();
    /// <summary>
    /// Hides the page
    /// </summary>
    void DeactivateControl();
    /// <summary>
    /// Copies the choices made on the page into the data
    /// </summary>
    DataStorage UpdateDataStorage(DataStorage data);
    /// <summary>
    /// Checks if the wizard may go on to the next page
    /// </summary>
    bool CanPressNext(DataStorage data);
  }
}
