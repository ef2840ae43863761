// STAND-IN: the vendor's activation server is not rebuilt here. This stand-in always refuses:
// no copy is ever registered through it.
namespace DeleteSkypeHistory.Stubs {
  /// <summary>
  /// Stand-in for the vendor's activation server
  /// </summary>
  public static class ActivationServer {
    /// <summary>
    /// Always refuses
    /// </summary>
    /// <returns>Always False</returns>
    public static bool IsRegistered() {
      return false;
    }
  }
}
