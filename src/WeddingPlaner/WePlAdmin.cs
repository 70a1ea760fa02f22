/*
 * Admin dialog that emails a chosen recipient either a free-text message or one unsent product key
 * from the database. On load it reads all users into the drop-down and fills a parallel address
 * list, and picking a user copies that address into the email field. Both send buttons first
 * require a non-blank recipient. The key path marks the key as sent only after the mail call
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class WePlAdmin : Form
    {
        /// <summary>
        /// Parallel to cmbUser.Items: the address at index i belongs to the user name at index i,
        /// because both are filled in the same loop.
        /// </summary>
        private List<string> Emails = new List<string>();

        public WePlAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a quoted SQL literal;
        /// for example O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void WePlAdmin_Load(object sender, EventArgs e)
        {
            try
            {
                // alle Benutzer als Empfänger
                DataTable DT = Globals.MySqlCon.ReturnCmd("SELECT name,email FROM global_user ORDER BY name");
                if (DT != null)
                {
                    foreach (DataRow DR in DT.Rows)
                    {
                        cmbUser.Items.Add(DR["name"].ToString());
                        Emails.Add(DR["email"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A selection of -1, as when the box is cleared, leaves whatever address is already in the
        /// field.
        /// </summary>
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbUser.SelectedIndex >= 0)
                txtEmail.Text = Emails[cmbUser.SelectedIndex];
        }

        private bool CheckRecipient()
        {
            if (txtEmail.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Globals.Texte.WEPLADMIN_ERR_NOEMAILSELECTED, Globals.Texte.MSGBOX_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!CheckRecipient())
                return;

            if (txtHead.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Globals.Texte.WEPLADMIN_ERR_NOHEAD, Globals.Texte.MSGBOX_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The body must hold at least 20 characters after trimming, so 19 letters padded with
            // spaces are still rejected.
            if (txtText.Text.Trim().Length < 20)
            {
                MessageBox.Show(Globals.Texte.WEPLADMIN_ERR_NOTEXTINMAIL, Globals.Texte.MSGBOX_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the recipient is trimmed; subject and body are sent as typed. The success box
            // appears only when SendEmail returns true.
            if (Globals.SendEmail(txtEmail.Text.Trim(), txtHead.Text, txtText.Text))
                MessageBox.Show(Globals.Texte.WEPLADMIN_INFO_MAILSEND, Globals.Texte.MSGBOX_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnProductKey_Click(object sender, EventArgs e)
        {
            if (!CheckRecipient())
                return;

            try
            {
                // einen noch nicht versendeten Schlüssel holen
                DataTable DT = Globals.MySqlCon.ReturnCmd("SELECT productkey FROM wepl_productkeys WHERE sent = 'false' LIMIT 1");
                // A null result and an empty table both mean no row with sent = 'false' is left.
                if (DT == null || DT.Rows.Count == 0)
                {
                    MessageBox.Show(Globals.Texte.WEPLADMIN_ERR_NOFREEKEYS, Globals.Texte.MSGBOX_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string sKey = DT.Rows[0]["productkey"].ToString();
                // The key is put into the body template's placeholder by string.Format. If
                // SendEmail returns false, the UPDATE is skipped, so the key stays 'false' and can
                // be picked again on the next click.
                if (Globals.SendEmail(txtEmail.Text.Trim(), Globals.Texte.WEPLADMIN_MAIL_PRODUCTKEYHEAD, string.Format(Globals.Texte.WEPLADMIN_MAIL_PRODUCTKEYBODY, sKey)))
                {
                    // Schlüssel als versendet markieren
                    Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_productkeys SET sent = 'true' WHERE productkey = '" + EscapeSql(sKey) + "'");
                    MessageBox.Show(Globals.Texte.WEPLADMIN_INFO_MAILSEND, Globals.Texte.MSGBOX_INFO, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
