/*
 * Runs a multi-page wizard over one shared DataStorage, with _currentControl marking the page on
 * screen. The page sequence is rebuilt from _data.Operation on every move, so choosing an
 * operation on the first page decides which middle page Next reaches. Next asks the current page
 * to validate, lets it write its values into the storage, and then moves forward. Back writes the
 * values without validating and moves back. Each move initializes the target page with the storage
 * before swapping which page is active, and then refreshes the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Enums;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Reassigned from each page's UpdateDataStorage result, so a page may hand back a
        /// different instance and later pages see that one.
        /// </summary>
        private DataStorage _data = new DataStorage();
        private IWizardControl _currentControl;

        public WizardForm()
        {
            InitializeComponent();
            // The first page gets the same InitializeControl-then-ActivateControl order that
            // showControl gives every later page.
            _currentControl = ucSelectOperation;
            ucSelectOperation.InitializeControl(_data);
            ucSelectOperation.ActivateControl();
            updateButtons();
        }

        /// <summary>
        /// The pages in order; the middle one depends on the chosen operation.
        /// </summary>
        private List<IWizardControl> getControls()
        {
            List<IWizardControl> controls = new List<IWizardControl>();
            controls.Add(ucSelectOperation);
            // DeleteSelected gives four pages (operation, contacts, confirmation, execute),
            // Restore gives four with the backup page in the middle, and any other operation gives
            // three, going straight from the first page to confirmation.
            if (_data.Operation == OperationType.DeleteSelected)
            {
                controls.Add(ucSelectContactsToDelete);
            }
            else if (_data.Operation == OperationType.Restore)
            {
                controls.Add(ucSelectBackup);
            }
            controls.Add(ucConfirmationDialog);
            controls.Add(ucExecuteOperation);
            return controls;
        }

        private void showControl(int step)
        {
            List<IWizardControl> controls = getControls();
            // The step is relative to the current page's place in the freshly built list; for
            // example, on the backup page (index 1) under Restore, +1 gives index 2, the
            // confirmation page.
            IWizardControl control = controls[controls.IndexOf(_currentControl) + step];
            // The target page is initialized with the storage before the old page is deactivated,
            // so it can read values that were just saved.
            control.InitializeControl(_data);
            _currentControl.DeactivateControl();
            control.ActivateControl();
            _currentControl = control;
            updateButtons();
        }

        /// <summary>
        /// The last page only lets the user close the wizard.
        /// </summary>
        private void updateButtons()
        {
            // On the last page only Cancel stays usable and is relabelled Close; on the first page
            // Back is also disabled.
            bool isLast = (_currentControl == ucExecuteOperation);
            btnBack.Enabled = !isLast && (_currentControl != ucSelectOperation);
            btnNext.Enabled = !isLast;
            btnCancel.Text = isLast ? "Close" : "Cancel";
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // When the page refuses, neither the storage nor the page changes.
            if (_currentControl.CanPressNext(_data))
            {
                // The storage must be updated before showControl, because getControls reads the
                // operation it holds to pick the next page.
                _data = _currentControl.UpdateDataStorage(_data);
                showControl(1);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // No CanPressNext check here, so incomplete entries on the page are still written back
            // before leaving.
            _data = _currentControl.UpdateDataStorage(_data);
            showControl(-1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
