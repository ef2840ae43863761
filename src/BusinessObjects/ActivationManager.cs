using DeleteSkypeHistory.Stubs;

namespace DeleteSkypeHistory.BusinessObjects {
  /// <summary>
  /// Checks the registration of this copy of the application
  /// </summary>
  public static class ActivationManager {
    /// <summary>
    /// Asks the activation server whether this copy is registered
    /// </summary>
    /// <returns>True if this copy is registered, otherwise False</returns>
    public static bool IsLicensed() {
      return ActivationServer.IsRegistered();
    }
  }
}
