/*
 * Logs a user into a chosen wedding, either from the form or from a command-line string, and on
 * success publishes the user and wedding through Globals and closes with DialogResult.OK. On Load
 * the wedding list fills the drop-down and Wedding_ID side by side, so a drop-down index doubles
 * as an index into Wedding_ID. Shown, which fires after Load, then tries the command-line login.
 * The button and the command line both lead into CheckLogin, which runs its database checks in a
 * fixed order and shows a message box for the first failure.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Anmeldung am WePl (Benutzer, Passwort, Hochzeit)
    /// </summary>
    public partial class Login : Form
    {
        /// <summary>
        /// Wedding ids in the same order as the drop-down items; filled by Globals.GetAllWeddings
        /// and refilled after a wedding is added.
        /// </summary>
        private ArrayList Wedding_ID = new ArrayList();
        /// <summary>
        /// Null, or text not in the -U/-P/-W shape, skips the automatic login.
        /// </summary>
        private string sCmdLineParam = string.Empty;
        /// <summary>
        /// -1 means no wedding to preselect.
        /// </summary>
        private int NewWeddingId = -1;

        public Login(string sCmdLineParam, int NewWeddingId)
        {
            this.sCmdLineParam = sCmdLineParam;
            this.NewWeddingId = NewWeddingId;
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes for a value placed inside a quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Fills Wedding_ID before Login_Shown reads it, since Load fires before Shown.
            Globals.GetAllWeddings(ref cmbWedding, ref Wedding_ID);

            // neu angelegte hochzeit vorauswählen
            if (NewWeddingId != -1 && Wedding_ID.IndexOf(NewWeddingId) != -1)
            {
                cmbWedding.SelectedIndex = Wedding_ID.IndexOf(NewWeddingId);
            }
        }

        private void Login_Shown(object sender, EventArgs e)
        {
            // anmeldung über die kommandozeile: -U<name>-P<passwort wie gespeichert>-W<hochzeit>
            if (sCmdLineParam != null && sCmdLineParam.StartsWith("-U") && sCmdLineParam.LastIndexOf("-P") > 1 && sCmdLineParam.LastIndexOf("-W") > sCmdLineParam.LastIndexOf("-P"))
            {
                // Example -Uanna-Pabc-W5: iW is 11 and the backward search from 11 finds -P at 6,
                // so the name is anna, the password abc and the wedding 5.
                int iW = sCmdLineParam.LastIndexOf("-W");
                int iP = sCmdLineParam.LastIndexOf("-P", iW);
                string sName = sCmdLineParam.Substring(2, iP - 2);
                // The password is passed on unhashed, so it must already be in the stored form;
                // the button path hashes first.
                string sPassword = sCmdLineParam.Substring(iP + 2, iW - iP - 2);
                int iWeddingId = -1;
                // TryParse sets iWeddingId to 0 when the text after -W is not a number.
                Int32.TryParse(sCmdLineParam.Substring(iW + 2), out iWeddingId);

                txtUserName.Text = sName;
                if (Wedding_ID.IndexOf(iWeddingId) != -1)
                {
                    cmbWedding.SelectedIndex = Wedding_ID.IndexOf(iWeddingId);
                }

                if (CheckLogin(sName, sPassword, iWeddingId))
                {
                    // Setting DialogResult closes the dialog when it was opened with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            int iWeddingId = -1;
            if (cmbWedding.SelectedIndex >= 0)
            {
                // With nothing selected, -1 goes to CheckLogin.
                iWeddingId = Convert.ToInt32(Wedding_ID[cmbWedding.SelectedIndex]);
            }

            if (CheckLogin(txtUserName.Text, Globals.GetMD5Hash(txtPassword.Text), iWeddingId))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// prüft die anmeldung und setzt bei erfolg Globals.User und Globals.Wedding
        /// </summary>
        /// <param name="sName">Benutzername</param>
        /// <param name="sPassword">Passwort als MD5 wie in der Datenbank</param>
        /// <param name="iWeddingId">ausgewählte Hochzeit</param>
        /// <returns>true wenn die anmeldung gültig ist</returns>
        private bool CheckLogin(string sName, string sPassword, int iWeddingId)
        {
            try
            {
                DataTable dtUser = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user WHERE name = '" + EscapeSql(sName) + "'");
                if (dtUser == null || dtUser.Rows.Count == 0)
                {
                    MessageBox.Show(Globals.MSG_LOGIN_WRONGUSER, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // gleiche namen in mehreren hochzeiten: den benutzer der ausgewählten hochzeit nehmen
                DataRow row = dtUser.Rows[0];
                // Keeps the last row whose id_wedding equals iWeddingId; if none matches, the
                // first row stays and its password is checked.
                foreach (DataRow dr in dtUser.Rows)
                {
                    if (Convert.ToInt32(dr["id_wedding"]) == iWeddingId)
                    {
                        row = dr;
                    }
                }

                // Case-insensitive, so a hash in upper or lower hex case matches.
                if (row["password"].ToString().ToLower() != sPassword.ToLower())
                {
                    MessageBox.Show(Globals.MSG_LOGIN_WRONGPW, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                User user = new User(row);
                if (user.WeddingId != iWeddingId)
                {
                    MessageBox.Show(Globals.MSG_LOGIN_WRONGWEDDING, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!user.Perms.Enabled)
                {
                    MessageBox.Show(Globals.MSG_USERDEACTIVE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // demo-hochzeiten nur 7 tage
                DataTable dtDemo = Globals.MySqlCon.ReturnCmd("SELECT id FROM global_weddings WHERE id = " + iWeddingId + " AND demo = 'true' AND creationdate < '" + Globals.DateTimeMySql(DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0))) + "'");
                // A result row means the wedding is a demo created more than seven days before
                // now.
                if (dtDemo != null && dtDemo.Rows.Count > 0)
                {
                    MessageBox.Show(Globals.MSG_LOGIN_DEMOEXPIRED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // If the wedding row is missing, Globals.Wedding keeps its previous value and true
                // is still returned.
                Globals.User = user;
                DataTable dtWedding = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_weddings WHERE id = " + iWeddingId);
                if (dtWedding != null && dtWedding.Rows.Count > 0)
                {
                    Globals.Wedding = new Wedding(dtWedding.Rows[0]);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed query, shows its message and counts as a failed
                // login.
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void lnkResetPw_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.ResetPw);
            wizzard.ShowDialog();
            wizzard.Dispose();
        }

        private void lnkWeddingAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.WeddingAdd);
            DialogResult Result = wizzard.ShowDialog();

            // hochzeiten neu laden und die neue auswählen
            Globals.GetAllWeddings(ref cmbWedding, ref Wedding_ID);
            // The list is reloaded whatever the result; the new wedding is found by its short name
            // among the drop-down items.
            if (Result == DialogResult.OK && cmbWedding.Items.IndexOf(wizzard.NewWedding.ShortName) != -1)
            {
                cmbWedding.SelectedIndex = cmbWedding.Items.IndexOf(wizzard.NewWedding.ShortName);
            }
            // Disposed only after NewWedding has been read.
            wizzard.Dispose();
        }

        private void lnkUserRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Wizzard wizzard = new Wizzard(Globals.Mode.UserRegister);
            wizzard.ShowDialog();
            wizzard.Dispose();
        }
    }
}
