/*
 * Options dialog that shows the auto-update interval in minutes and the current wedding's
 * guest-age setting. On save it writes the interval back to Globals and, if the setting changed,
 * writes the wedding settings to the database.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();

            // Intervall in Minuten, gespeichert in Millisekunden (0 = aus)
            numAutoUpdate.Value = Globals.AutoUpdateIntervall / 60000;

            chkNeedGuestAge.Checked = Globals.Wedding.NeedsGuestAge;
            chkNeedGuestAge.Enabled = Globals.User.Perms.SuperAdmin || Globals.User.Perms.OwnWeddingEditor_Edit;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Minutes become milliseconds, e.g. 5 becomes 300000. This is stored before the
                // database write, so it stays changed even if that write throws and the dialog
                // stays open.
                Globals.AutoUpdateIntervall = Convert.ToInt32(numAutoUpdate.Value) * 60000;

                if (chkNeedGuestAge.Enabled && chkNeedGuestAge.Checked != Globals.Wedding.NeedsGuestAge)
                {
                    Globals.Wedding.NeedsGuestAge = chkNeedGuestAge.Checked;
                    Globals.MySqlCon.DoNoReturnCmd("UPDATE global_weddings SET settings = '" + Globals.Wedding.GetPermissions() + "' WHERE id = " + Globals.Wedding.Id);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
