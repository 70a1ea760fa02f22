/*
 * Admin form whose constructor enables the user and wedding sections from the signed-in user's
 * rights. Each button opens a modal dialog and passes a Globals.Mode value that tells the shared
 * Wizzard, UserDelete or PermissionsEditor form which task to do.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class MasterDataAdmin : Form
    {
        public MasterDataAdmin()
        {
            InitializeComponent();

            // Superadmin darf alles
            if (Globals.User.Perms.SuperAdmin)
                return;

            // Disabling a group box also disables every button inside it, so a user without the
            // view right gets no working button there, whatever the add, edit or delete flags say.
            grpUser.Enabled = Globals.User.Perms.UserEditor_View;
            btnUserAdd.Enabled = Globals.User.Perms.UserEditor_Add;
            btnUserEdit.Enabled = Globals.User.Perms.UserEditor_Edit;
            // The permissions editor is tied to the edit right; there is no separate flag for it.
            btnPermissions.Enabled = Globals.User.Perms.UserEditor_Edit;
            btnUserDel.Enabled = Globals.User.Perms.UserEditor_Delete;

            grpWedding.Enabled = Globals.User.Perms.WeddingEditor_View;
            btnWeddingAdd.Enabled = Globals.User.Perms.WeddingEditor_Add;
            btnWeddingDel.Enabled = Globals.User.Perms.WeddingEditor_Delete;
        }

        private void btnUserAdd_Click(object sender, EventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.UserAdd);
            wizzard.ShowDialog();
        }

        private void btnUserEdit_Click(object sender, EventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.UserEdit);
            wizzard.ShowDialog();
        }

        private void btnUserDel_Click(object sender, EventArgs e)
        {
            UserDelete userDelete = new UserDelete(Globals.Mode.UserDel);
            userDelete.ShowDialog();
        }

        private void btnPermissions_Click(object sender, EventArgs e)
        {
            PermissionsEditor permissionsEditor = new PermissionsEditor(Globals.Mode.PrivilegsEdit);
            permissionsEditor.ShowDialog();
        }

        private void btnWeddingAdd_Click(object sender, EventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.WeddingAdd);
            wizzard.ShowDialog();
        }

        private void btnWeddingDel_Click(object sender, EventArgs e)
        {
            // Deleting a wedding reuses the UserDelete form, and the WeddingDel mode selects what
            // it deletes.
            UserDelete userDelete = new UserDelete(Globals.Mode.WeddingDel);
            userDelete.ShowDialog();
        }
    }
}
