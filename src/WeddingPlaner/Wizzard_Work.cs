/*
 * Progress dialog whose SaveSingleUser writes one User row to global_user via Globals.MySqlCon and
 * reports each step on lbl_Action and Prgrs_SavingData. Outside UserEdit mode it rejects a
 * duplicate email or name within the same wedding, inserts a new row, and sends a welcome mail
 * plus an admin note. In UserEdit mode it only updates the row by id. All work runs synchronously
 * on the calling thread, and failures surface as exceptions thrown to the caller, leaving the bar
 * at the step reached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Torvovio.MySql;
using Torvovio.Forms;

namespace ZennoLin
{
    public class Wizzard_Work : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbl_Action;
        public System.Windows.Forms.ProgressBar Prgrs_SavingData;
        private System.Windows.Forms.GroupBox groupBox1;

        public Wizzard_Work()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes before prefixing quotes with one; in the other order the backslash
        /// added for a quote would itself be doubled. Example: O'Brien becomes O\'Brien, and a\b
        /// becomes a\\b. Null stays null and concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string Value)
        {
            if (Value == null)
                return null;
            return Value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public void SaveSingleUser(User User,Globals.Mode Mode)
        {
            bool CheckEmail = true;
            bool CheckName = true;
            bool Save = true;
            bool SendWelcomeMail = true;

            // UserEdit turns off all four flags, so editing neither checks for duplicates nor
            // inserts nor mails; every other mode runs all four steps.
            if(Mode.CompareTo(Globals.Mode.UserEdit) == 0)
            {
                CheckEmail = false;
                CheckName = false;
                Save = false;
                SendWelcomeMail = false;
            }

            //Data preperation
            //-----------------------------
            this.Prgrs_SavingData.Maximum = 5;
            // Five units: email check, name check, write, welcome mail and admin note; without
            // mails the bar jumps from 3 to 5 at the end.
            this.Prgrs_SavingData.Value = 0;

            lbl_Action.Text = Globals.Texte.DOWORK_MSG_STATE_USERADD;
            // Repaints now so the status text shows before the blocking database calls.
            this.Refresh();


            if(CheckEmail)
            {
                DataTable DtbBuffer = Globals.MySqlCon.ReturnCmd("SELECT email FROM global_user WHERE email = '" + EscapeSql(User.Email) + "' AND id_wedding = " + User.WeddingId);
                if(DtbBuffer.Rows.Count > 0)
                {
                    DataRow drwUser = DtbBuffer.Rows[0];
                    // Only the first returned row is compared, case-insensitively in C#, and a
                    // match there aborts before anything is written.
                    if(User.Email.ToLower() == drwUser["email"].ToString().ToLower())
                        throw new Exception(Globals.Texte.DOWORK_ERR_STATE_USERADD_MAILEXIST);
                }
            }

            this.Prgrs_SavingData.Value++;

            if(CheckName)
            {
                DataTable DtbBuffer = Globals.MySqlCon.ReturnCmd("SELECT name FROM global_user WHERE name = '" + EscapeSql(User.Name) + "' AND id_wedding = " + User.WeddingId);
                if(DtbBuffer.Rows.Count > 0)
                {
                    DataRow drwUser = DtbBuffer.Rows[0];
                    if(User.Name.ToLower() == drwUser["name"].ToString().ToLower())
                        throw new Exception(Globals.Texte.DOWORK_ERR_STATE_USERADD_USEREXIST);
                }
            }

            this.Prgrs_SavingData.Value++;
        
            //Insert or update
            //-----------------------------
            string cmd = string.Empty;

            if (Save)
            {
                // The password is stored as the output of Globals.GetMD5Hash rather than as
                // entered, and lastlogin gets a fixed placeholder value.
                cmd = "INSERT INTO global_user (name,password,lastlogin,permissions,`group`,email,id_wedding) VALUES ('"
                + EscapeSql(User.Name)	        + "', '"
                + Globals.GetMD5Hash(User.Password)  + "', '"
                + "2000-01-01 00:00:00"     + "','"
                + User.Perms.GetPermissions()   + "', '"
                + User.Group	            + "', '"
                + EscapeSql(User.Email)			+ "','"
                + User.WeddingId				+ "')";
            }
            else
            {
                // Without a password change, the UPDATE omits the password column, so the stored
                // hash is kept as is.
                if (User.PasswordHasChanged)
                {
                    cmd = "UPDATE global_user SET name = '"
                        + EscapeSql(User.Name) + "', "
                        + "password = '"
                        + Globals.GetMD5Hash(User.Password) + "', "
                        + "permissions = '"
                        + User.Perms.GetPermissions() + "', "
                        + "`group` = '"
                        + User.Group + "', "
                        + "email = '"
                        + EscapeSql(User.Email) + "', "
                        + "id_wedding = '"
                        + User.WeddingId + "' WHERE id = "
                        + User.Id;
                }
                else
                {
                    cmd = "UPDATE global_user SET name = '"
                        + EscapeSql(User.Name) + "', "
                        + "permissions = '"
                        + User.Perms.GetPermissions() + "', "
                        + "`group` = '"
                        + User.Group + "', "
                        + "email = '"
                        + EscapeSql(User.Email) + "', "
                        + "id_wedding = '"
                        + User.WeddingId + "' WHERE id = "
                        + User.Id;
                }
            }


            // A false result from DoNoReturnCmd aborts with MSG_INSERTNOTCOMPLETE for updates as
            // well as inserts, before any mail is sent.
            if (Globals.MySqlCon.DoNoReturnCmd(cmd))
                this.Prgrs_SavingData.Value++;
            else
                throw new Exception(Globals.MSG_INSERTNOTCOMPLETE);

            //Send EMail
            //-----------------------------
            if(SendWelcomeMail)
            {

                DataTable DBuff = Globals.MySqlCon.ReturnCmd("SELECT name FROM global_weddings WHERE id = " + User.WeddingId);
                // Falls back to the numeric wedding id as text when the lookup returns null or no
                // row; for example, id 7 yields "7".
                string WeddingName  = User.WeddingId.ToString();
                if(DBuff != null && DBuff.Rows.Count > 0)
                {
                    DataRow DRow = DBuff.Rows[0];
                    WeddingName = DRow["name"].ToString();
                }

                string EMail = User.Email;

                string Head = Globals.Texte.DOWORK_MSG_STATE_USERADD_NOTEUSERHEAD;
                // Placeholders 0 to 3 receive the name, the password as entered (not its hash),
                // the email and the wedding name at the Format call below.
                string Body = "Vielen Dank für deine Registrierung.\n\n"
                    + "Deine Zugangsadten für den WePl lauten wie folgt:\n"
                    + "Benutzername: {0}\n"
                    + "Passwort: {1}\n"
                    + "Email: {2}\n"
                    + "Hochzeit: {3}\n\n"
                    + "Mit freundlichen Grüßen.\n"
                    + "Dein WePl-Team \n\n"
                    + "Bei Fragen steht dir unser Support unter support@serviceportal.example zur Verfügung.";
                
                Globals.SendEmail(EMail,Head,String.Format(Body,User.Name,User.Password,User.Email,WeddingName));

                this.Prgrs_SavingData.Value++;

                // The second mail uses the two-argument Globals.SendEmail overload, which is given
                // no recipient here, with the admin note texts.
                Globals.SendEmail(Globals.Texte.DOWORK_MSG_STATE_USERADD_NOTESADMINHEAD,
                    String.Format(Globals.Texte.DOWORK_MSG_STATE_USERADD_NOTESADMINBODY,User.Name,User.Email,WeddingName));

                this.Prgrs_SavingData.Value++;
            }

            //End of save
            //-----------------------------
            this.Prgrs_SavingData.Value = this.Prgrs_SavingData.Maximum;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizzard_Work));
            this.Prgrs_SavingData = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_Action = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Prgrs_SavingData
            // 
            this.Prgrs_SavingData.Location = new System.Drawing.Point(34, 87);
            this.Prgrs_SavingData.Name = "Prgrs_SavingData";
            this.Prgrs_SavingData.Size = new System.Drawing.Size(266, 23);
            this.Prgrs_SavingData.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.AliceBlue;
            this.label1.Location = new System.Drawing.Point(31, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Aktuelle Aktion:";
            // 
            // lbl_Action
            // 
            this.lbl_Action.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Action.ForeColor = System.Drawing.Color.AliceBlue;
            this.lbl_Action.Location = new System.Drawing.Point(118, 21);
            this.lbl_Action.Name = "lbl_Action";
            this.lbl_Action.Size = new System.Drawing.Size(182, 48);
            this.lbl_Action.TabIndex = 1;
            this.lbl_Action.Text = "Aktion";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Prgrs_SavingData);
            this.groupBox1.Controls.Add(this.lbl_Action);
            this.groupBox1.Location = new System.Drawing.Point(56, 76);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // Wizzard_Work
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(442, 285);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Wizzard_Work";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Speichern der Daten";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
