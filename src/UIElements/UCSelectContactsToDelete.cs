/*
 * Wizard step where the user moves Skype contacts, by display name, from a filterable list of all
 * contacts into a list of contacts whose conversations will be deleted. The chosen names exist
 * only as the List<string> bound to lbContactsToDelete. Every change builds a new sorted list and
 * binds it through SetSelectedContactList. It then calls updateContactsList, which reads that
 * bound list to rebuild the left-hand list, so these calls must run in that order.
 * UpdateDataStorage maps the chosen names back to SkypeContact objects in DataStorage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DeleteSkypeHistory.BusinessObjects;
using DeleteSkypeHistory.DataObjects;
using DeleteSkypeHistory.Interfaces;

namespace DeleteSkypeHistory.UIElements
{
    public partial class UCSelectContactsToDelete : UserControl, IWizardControl
    {
        /// <summary>
        /// Full contact list, loaded on each InitializeControl. _contactsStrings holds the same
        /// contacts' display names and is the source for the left-hand list.
        /// </summary>
        private List<SkypeContact> _contacts;
        private List<string> _contactsStrings;

        public UCSelectContactsToDelete()
        {
            InitializeComponent();
        }

        public void InitializeControl(DataStorage data)
        {
            // The query runs through BusyIndicatorForm with an object-typed callback, so the
            // result comes back as object and is cast to the list that GetSkypeContacts builds.
            _contacts = (List<SkypeContact>) BusyIndicatorForm.ExecuteActionAsync(GetSkypeContacts, data.SkypeLogin.PhysicalPath);
            _contactsStrings = _contacts.ConvertAll<string>(a => a.DisplayName);

            tbSkypeName.Text = (data.SkypeLogin == null) ? string.Empty : data.SkypeLogin.ToString();
            List<string> contactsToDeleteStrings = data.ContactsToDelete.ConvertAll<string>(a => a.DisplayName).
                OrderBy(a => a).ToList();
            SetSelectedContactList(contactsToDeleteStrings);
            updateContactsList();
        }

        public void ActivateControl()
        {
            Visible = true;
        }

        public void DeactivateControl()
        {
            Visible = false;
        }

        public DataStorage UpdateDataStorage(DataStorage data)
        {
            List<string> selectedContacts = (List<string>)lbContactsToDelete.DataSource;
            data.ContactsToDelete.Clear();
            // Matching is by display name, so every contact sharing a chosen name is added; for
            // example, two contacts both shown as "Alex" both go in.
            data.ContactsToDelete.AddRange(_contacts.FindAll(a => selectedContacts.Contains(a.DisplayName)));
            return data;
        }

        public bool CanPressNext(DataStorage data)
        {
            List<string> selectedContacts = (List<string>)lbContactsToDelete.DataSource;
            bool result = true;
            if (selectedContacts.Count == 0)
            {
                result = false;
                MessageBox.Show("Please select one or more contacts to delete your communication history with them.",
                                "Delete Skype History", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }


        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            updateContactsList();
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            List<string> selectedContacts = new List<string>();
            // Copies the bound list into a new one rather than editing it in place. The added
            // names come from the left-hand selection, which updateContactsList has already
            // stripped of names that are on the right.
            selectedContacts.AddRange((List<string>)lbContactsToDelete.DataSource);
            for (int i = 0; i < lbAllContacts.SelectedItems.Count; i++)
            {
                    selectedContacts.Add(lbAllContacts.SelectedItems[i].ToString());
            }
            selectedContacts = selectedContacts.OrderBy(a => a).ToList();
            SetSelectedContactList(selectedContacts);
            updateContactsList();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            List<string> selectedContacts = new List<string>();
            selectedContacts.AddRange((List<string>)lbContactsToDelete.DataSource);
            for (int i = 0; i < lbContactsToDelete.SelectedItems.Count; i++)
            {
                // Remove drops one occurrence of each selected name. updateContactsList then shows
                // those names on the left again.
                selectedContacts.Remove(lbContactsToDelete.SelectedItems[i].ToString());
            }

            selectedContacts = selectedContacts.OrderBy(a => a).ToList();

            SetSelectedContactList(selectedContacts);
            updateContactsList();
        }

        private void lbAllContacts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnRight_Click(sender, e);
        }

        private object GetSkypeContacts(object skypeLoginPath)
        {
            return SkypeDbManager.GetSkypeContacts(skypeLoginPath.ToString()).ToList();
        }

        private void updateContactsList()
        {
            List<string> selectedContacts = (List<string>)lbContactsToDelete.DataSource;
            // The filter is a case-insensitive substring match, so "an" keeps both "Anna" and
            // "Dan".
            List<string> contactsToShow = _contactsStrings.FindAll(a => !selectedContacts.Contains(a));
            if (!string.IsNullOrEmpty(tbFilter.Text))
                contactsToShow = contactsToShow.FindAll(a => a.ToUpper().Contains(tbFilter.Text.ToUpper()));

            contactsToShow = contactsToShow.OrderBy(a => a).ToList();
            lbAllContacts.DataSource = contactsToShow;
            // >> is disabled when the filtered list is empty, and << is disabled in
            // SetSelectedContactList when nothing is chosen.
            btnRight.Enabled = contactsToShow.Count > 0;
        }

        private void SetSelectedContactList(List<string> data)
        {
            this.lbContactsToDelete.DataSource = data;
            btnLeft.Enabled = data.Count > 0;
        }
    }
}
