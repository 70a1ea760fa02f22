/*
 * A wizard page that collects one user's data, with Mode deciding which fields are shown and
 * mandatory. SetUser loads an existing user into the fields and keeps it as EditUser. GetUser
 * builds a fresh User from the fields. In edit mode it carries over the wedding, password and
 * permissions from EditUser. Other modes get view-only permissions. The password handlers keep
 * both entries equal and make the repeat mandatory while a new password is typed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Wizzard_UserDetails : Form
    {
        private Globals.Mode Mode;
        /// <summary>
        /// GetUser copies this Id even when SetUser was never called, in which case the default
        /// User is used.
        /// </summary>
        private User EditUser = new User();
        private bool bSelectWedding = false;
        private ArrayList Wedding_ID = new ArrayList();

        public Wizzard_UserDetails(Globals.Mode Mode)
        {
            this.Mode = Mode;
            InitializeComponent();

            // Die Hochzeit wird nur bei der eigenen Registrierung oder vom SuperAdmin gewählt
            bSelectWedding = Mode == Globals.Mode.UserRegister || (Mode == Globals.Mode.UserAdd && Globals.User.Perms.SuperAdmin);
            // Wedding_ID is filled only in this case, so GetUser reads it only when bSelectWedding
            // is true.
            if (bSelectWedding)
            {
                Globals.GetAllWeddings(ref cmbWedding, ref Wedding_ID);
            }
            else
            {
                label6.Visible = false;
                cmbWedding.Visible = false;
            }

            if (Mode == Globals.Mode.UserEdit)
            {
                // Das Passwort wird nur geändert, wenn ein neues eingegeben wird
                txtPassword.IsMandatoryField = false;
                txtPassword2.IsMandatoryField = false;
            }
            else if (Mode == Globals.Mode.WeddingAdd)
            {
                // Der erste Benutzer einer neuen Hochzeit ist das Brautpaar
                cmbGroup.SelectedIndex = 0;
            }
        }

        public User GetUser()
        {
            User User = new User();
            User.Id = EditUser.Id;
            User.Name = txtUserName.Text;
            User.Email = txtEmail.Text;
            User.Group = cmbGroup.Text;

            if (Mode == Globals.Mode.UserEdit)
            {
                User.WeddingId = EditUser.WeddingId;
                User.Password = EditUser.Password;
                // Copies EditUser's permissions into the new object's Perms.
                User.Perms.SetPermissions(EditUser.Perms.GetPermissions());
                // Without typed text, EditUser's password passes through and PasswordHasChanged is
                // not set.
                if (txtPassword.HasText)
                {
                    User.Password = txtPassword.Text;
                    User.PasswordHasChanged = true;
                }
            }
            else
            {
                User.Password = txtPassword.Text;
                User.Perms.SetPermissions(Permissions.GetPermissionsViewOnly());
                // If no wedding is selected, index -1 makes the ArrayList throw
                // ArgumentOutOfRangeException.
                if (bSelectWedding)
                    User.WeddingId = (int)Wedding_ID[cmbWedding.SelectedIndex];
                else
                    User.WeddingId = Globals.User.WeddingId;
            }
            return User;
        }

        /// <summary>
        /// Clearing both password boxes means an edit keeps the old password unless a new one is
        /// entered.
        /// </summary>
        public void SetUser(User User)
        {
            EditUser = User;
            txtUserName.Text = User.Name;
            txtEmail.Text = User.Email;
            txtPassword.Text = string.Empty;
            txtPassword2.Text = string.Empty;
            // A group outside the five preset items is appended so it can be selected. For
            // example, "Nachbarn" becomes index 5. An empty group adds nothing.
            if (User.Group != string.Empty && !cmbGroup.Items.Contains(User.Group))
            {
                cmbGroup.Items.Add(User.Group);
            }
            cmbGroup.SelectedIndex = cmbGroup.Items.IndexOf(User.Group);
        }

        /// <summary>
        /// This handler is attached to both password boxes. It compares the two only once the
        /// repeat box has text.
        /// </summary>
        private void txtPassword_Leave(object sender, EventArgs e)
        {
            // Beide Eingaben müssen gleich sein, sonst wird die Wiederholung geleert
            if (txtPassword2.HasText && txtPassword.Text != txtPassword2.Text)
            {
                MessageBox.Show(Globals.MSG_NEWPASSWORDNOTCORRECT, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword2.Text = string.Empty;
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            // Wer beim Bearbeiten ein neues Passwort eingibt, muss es wiederholen
            if (Mode == Globals.Mode.UserEdit)
            {
                // In edit mode the repeat box is mandatory exactly while the first box has text.
                txtPassword2.IsMandatoryField = txtPassword.HasText;
            }
        }
    }
}
