using System;
using System.Windows.Forms;

namespace DeleteSkypeHistory.UIElements
{
    public partial class ErrorReportForm : Form
    {
        /// <summary>
        /// A null exception leaves the details empty.
        /// </summary>
        public ErrorReportForm(Exception exception)
        {
            InitializeComponent();
            tbDetails.Text = (exception == null) ? string.Empty : exception.ToString();
        }
    }
}
