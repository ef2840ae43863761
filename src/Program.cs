using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeleteSkypeHistory.UIElements;

namespace DeleteSkypeHistory {
  /// <summary>
  /// Contains the entry point of this application
  /// </summary>
  static class Program {
    /// <summary>
    /// The main entry point for the application
    /// </summary>
    [STAThread]
    static void Main() {
      // Both handlers are attached before any form is created, so failures during the wizard's
      // startup are caught as well.
      //resolve references
      AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
      //register how to handle unhanded exceptions
      Application.ThreadException += Application_ThreadException;
      AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      //start the app
      Application.Run(new UIElements.WizardForm());
    }

    private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
      //load System.Data.SQLite library. It's placed in a subfolder
      if (args.Name.Contains("System.Data.SQLite")) {
        // The folder is based on the executable's folder, so the load works from any working directory.
        String folderPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Native");
        // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, which chooses the matching
        // native build of the library.
        if (IntPtr.Size == 8) {
          folderPath = System.IO.Path.Combine(folderPath, "64");
        } else {
          folderPath = System.IO.Path.Combine(folderPath, "32");
        }

        folderPath = System.IO.Path.Combine(folderPath, "System.Data.SQLite.DLL");

        return Assembly.LoadFrom(folderPath);
      }

      // Returning null leaves every other assembly to the default loader.
      return null;

    }

    /// <summary>
    /// Manages the General exception handling of the application
    /// </summary>
    static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) {
      // ExceptionObject may not be an Exception, and in that case null is passed on.
      _handleException(e.ExceptionObject as Exception);
    }

    static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
      _handleException(e.Exception);
    }

    /// <summary>
    /// Shows the error report on the calling thread and then exits, so no error ever lets the
    /// wizard carry on.
    /// </summary>
    static void _handleException(Exception e) {
      ErrorReportForm frmError = new ErrorReportForm(e);
      frmError.ShowDialog();
      Application.Exit();
    }

  }
}
