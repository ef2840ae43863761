using System.Windows.Forms;

namespace DeleteSkypeHistory {
  /// <summary>
  /// A button whose look is set by the designer
  /// </summary>
  public class CustomButton : Button {
  }
}
