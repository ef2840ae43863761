using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DeleteSkypeHistory.UIElements
{
    public delegate object OperationDelegate(object parameter);

    public partial class BusyIndicatorForm : Form
    {
        public BusyIndicatorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the operation on a worker thread while this form is shown as a modal "please wait"
        /// window. The form closes when the work ends; an exception of the operation is thrown
        /// again here, on the caller's thread.
        /// </summary>
        public static object ExecuteActionAsync(OperationDelegate operation, object parameter)
        {
            RunWorkerCompletedEventArgs completed = null;
            using (BusyIndicatorForm form = new BusyIndicatorForm())
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.DoWork += (sender, e) => e.Result = operation(e.Argument);
                worker.RunWorkerCompleted += (sender, e) =>
                {
                    completed = e;
                    form.Close();
                };
                form.Shown += (sender, e) => worker.RunWorkerAsync(parameter);
                form.ShowDialog();
            }
            if (completed.Error != null)
            {
                ExceptionDispatchInfo.Capture(completed.Error).Throw();
            }
            return completed.Result;
        }
    }
}
