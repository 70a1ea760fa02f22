/*
 * Runs a multi-step Windows Forms wizard whose steps depend on the Globals.Mode given to the
 * constructor: adding a user or wedding, editing one, entering a product key, or resetting a
 * password. The Load event fires the first Next click. That first Navigate call builds the pages
 * once: each Add* helper appends a page control, title, description, header image and Pages entry
 * to parallel lists, so the single index iIndex selects all five. Btn_Next_Click validates the
 * page being left with CheckInputs, advances iIndex and calls Navigate. Navigate shows the page
 * and, at mode-specific indices, copies page data into NewUser or NewWedding or calls DoWorkNow.
 * DoWorkNow writes through Globals.MySqlCon, steps the DoWork progress bar and then advances
 * itself to the finish page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ZennoLin
{
	/// <summary>
	/// A single instance serves one run of one mode, because the page lists are filled once and the
	/// Add* helpers throw when a page object already exists.
	/// </summary>
	public class Wizzard : System.Windows.Forms.Form
	{
        /// <summary>
        /// Backing field of Mode; it is set in the constructor and decides the page set, the
        /// validation and the work done.
        /// </summary>
        private Globals.Mode m_Mode;
        /// <summary>
        /// Mode is stored before InitializeComponent, and ListImages gets its colour depth and size
        /// here, before any Add* helper puts header images into it.
        /// </summary>
        public  Wizzard(Globals.Mode Mode)
        {
            this.Mode = Mode;
            InitializeComponent();
            
            #region Build Imagelist


            ListImages.ColorDepth = ColorDepth.Depth32Bit;
            ListImages.ImageSize = new Size(48, 48);

            #endregion
        }
		private System.Windows.Forms.Panel panel1;
		#region Then Panel Content 1
		/// <summary>
		/// Starts at -1 so the Next click fired from Load skips validation in CheckInputs and lands
		/// on page 0.
		/// </summary>
		private int iIndex = -1;		
		/// <summary>
		/// Replaced in Navigate by NewUserDetails.GetUser() and completed with permissions from
		/// NewUserPermissions; DoWorkNow reads it when saving.
		/// </summary>
		private User NewUser = new User();
		/// <summary>
		/// Entries are appended to PageOrder in build order; NavigateToPage and the WeddingAdd
		/// checks look up pages by their position there.
		/// </summary>
		private enum Pages{ UserDetails, UserPermissions, WeddingDetails, WeddingOptions, ProductKey, DoWork, Finish, Overview, UserForgotPw, SelectUser } 
		/// <summary>
		/// Filled in CheckInputs from the wedding details page, keeping its existing Demo value,
		/// and read by DoWorkNow for the inserts.
		/// </summary>
		public Wedding NewWedding = new Wedding();
		/// <summary>
		/// Each page object is created once by its Add* helper; creating it a second time throws.
		/// </summary>
		private Wizzard_WeddingDetails WeddingDetails;
        private Wizzard_UserDetails NewUserDetails;
        private PermissionsEditor NewUserPermissions;
		private Wizzard_Productkey ProductKey;
		private Wizzard_Work DoWork;
		private Wizzard_Finish Finish;
		private Wizzard_Overview Overview;
		/// <summary>
		/// One field serves the password reset, user edit and wedding edit pages; a mode builds at
		/// most one of them.
		/// </summary>
		private Wizzard_SelectUser SelectUser;
		private Wizzard_WeddingOptions WeddingOptions;
		/// <summary>
		/// Parallel to CtrlList: entry i holds the header title, and WizzardDescriptions entry i
		/// the description, for page i.
		/// </summary>
		private ArrayList WizzardTitles = new ArrayList();
		private ArrayList WizzardDescriptions = new ArrayList();
		#endregion
		/// <summary>
		/// Header image per page, indexed like CtrlList; filled from imageList2 by the Add*
		/// helpers.
		/// </summary>
		private ImageList ListImages = new ImageList();
		/// <summary>
		/// Page controls in display order; a Count of 0 tells Navigate that the pages are not built
		/// yet.
		/// </summary>
		private List<Control> CtrlList = new List<Control>();
		private List<Pages> PageOrder = new List<Pages>();
        public Globals.Mode Mode { get { return m_Mode; } set { m_Mode = value; } }

        #region Load_Unload

        /// <summary>
        /// With iIndex at -1 this click passes validation, moves to index 0, builds all pages and
        /// shows the first one.
        /// </summary>
        private void Wizzard_Load(object sender, System.EventArgs e)
		{
            Btn_Next_Click(this, null); // Load the first page
		}
        #endregion

		#region Events

		#region Buttons
		/// <summary>
		/// Visible only on the last page, where Navigate swaps it for Btn_Next; the form closes
		/// with DialogResult.OK.
		/// </summary>
		private void Btn_Finish_Click(object sender, System.EventArgs e)
		{
			Close();
            DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// iIndex moves forward only when the page being left passes CheckInputs. ResetColors then
		/// turns leftover red error highlights back to pink before the next page is shown. Any
		/// exception from validation, navigation or the work step is shown in a message box.
		/// </summary>
		private void Btn_Next_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (CheckInputs())
                {
                    iIndex++;
                    ResetColors();
                    Navigate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		/// <summary>
		/// Steps back without validation. Navigate still runs the mode action for the page it lands
		/// on, so going back to the UserAdd permissions page reads the user details again.
		/// </summary>
		private void Btn_Back_Click(object sender, System.EventArgs e)
		{
			iIndex--;
			Navigate();
		}
        /// <summary>
        /// Asks first and closes with DialogResult.Abort only when the user says yes.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Globals.QST_ASKABORT, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
                DialogResult = DialogResult.Abort;
            }
        }
        #endregion

        #endregion

        #region DoWork

        /// <summary>
        /// Does the actual saving for the current mode while the DoWork page is shown. All three
        /// navigation buttons are disabled during the work and enabled again at the end, even after
        /// an error. On success each branch calls Btn_Next_Click itself to reach the finish page.
        /// </summary>
        private void DoWorkNow()
        {
            try
            {
                // Only the WeddingAdd and ResetPw branches set this; it is checked after the
                // switch to choose a closing message.
                Globals.Error Error = Globals.Error.none;
                
                // Disable the buttons during Working
                Btn_Next.Enabled = false;
                Btn_Close.Enabled = false;
                Btn_Back.Enabled = false;

                switch (Mode)
                {
                    #region Add new Wedding
                    // On full success nine progress steps are counted, matching the Maximum of 9:
                    // name check, insert, id read, user, product key, task read, task insert, user
                    // mail and admin mail.
                    case Globals.Mode.WeddingAdd: // Add a new wedding
                        DataTable dt = null;
                        // Holds "-1" until the new row's id has been read, so cleanup in the catch
                        // below matches no real wedding if it fails earlier.
                        string weddingid = "-1";
                        
                        #region Save Wedding

                        try
                        {
                            DoWork.Prgrs_SavingData.Maximum = 9;  // Set the Progressbar Maximum
                            DoWork.Prgrs_SavingData.Value = 0;
                            DoWork.lbl_Action.Text = "Die Hochzeit wird angelegt.";
                            
                            // Repaints so the status label shows before the blocking database
                            // calls start.
                            this.Refresh();

                            // A wedding with this short name must not exist yet; if one is found,
                            // only a warning is shown, nothing is inserted and Error stays none.
                            dt = Globals.MySqlCon.ReturnCmd("SELECT id FROM global_weddings WHERE name = '" + SqlEscape(NewWedding.ShortName) + "'"); // Check for unique shortname
                            DoWork.Prgrs_SavingData.Value++; // Validate shortname
                            // When ReturnCmd gives null, the whole save is skipped without a
                            // message.
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    MessageBox.Show(Globals.MSG_WEDDADD_WEDDALREADYEXIST, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // settings comes from NewWedding.GetPermissions() and
                                    // creationdate from Globals.DateTimeMySql() with no argument.
                                    if (Globals.MySqlCon.DoNoReturnCmd("INSERT INTO global_weddings (name,sign,date_standesamt,location_standesamt,date_party,location_party,date_churchwedding,location_church,creationdate,url,settings) VALUES ('" + SqlEscape(NewWedding.ShortName) + "','" + SqlEscape(NewWedding.LongName) + "','" + Globals.DateTimeMySql( NewWedding.DtmStandesamt) + "','" + SqlEscape(NewWedding.StandesAmtLocation) + "','" + Globals.DateTimeMySql(NewWedding.DtmParty) + "','" + SqlEscape(NewWedding.PartyLocation) + "','" + Globals.DateTimeMySql(NewWedding.DtmChurch) + "','" + SqlEscape(NewWedding.ChurchLocation) + "', '" + Globals.DateTimeMySql() + "', '" + SqlEscape(NewWedding.Url) + "','" + NewWedding.GetPermissions() + "')")) // Save the data a seperate entry in the table
                                    {
                                        DoWork.Prgrs_SavingData.Value++; // Inserted into database
                                        // DoNoReturnCmd only reports success as a bool, so the new
                                        // id is read back through the short name that was just
                                        // checked as unique.
                                        dt = Globals.MySqlCon.ReturnCmd("SELECT id FROM global_weddings WHERE name = '" + SqlEscape(NewWedding.ShortName) + "'"); // then get correct wedding id to ensure selection of the correct wedding
                                        DoWork.Prgrs_SavingData.Value++; // Gathering id
                                        if (dt != null)
                                        {
                                            if (dt.Rows.Count > 0)
                                            {
                                                DataRow dr = dt.Rows[0];

                                                DoWork.lbl_Action.Text = Globals.Texte.DOWORK_MSG_STATE_USERADD;
                                                this.Refresh();

                                                #region Insert Weddingdates
                                                weddingid = dr["id"].ToString();
                                                // Builds one multi-row INSERT. Only events dated
                                                // today or later get a row, and a comma goes before
                                                // a row only when an earlier event was added.
                                                // Example: civil date past, party and church ahead
                                                // gives "VALUES (id,…,'Feier'), (id,…,'Kirchliche
                                                // Trauung')".
                                                string sqlSaveDates = "INSERT INTO wepl_dates (id_wedding,eventdate,name) VALUES ";
                                                if (NewWedding.DtmStandesamt.Date >= DateTime.Now.Date)
                                                {
                                                    sqlSaveDates += "(" + weddingid + ",'" + NewWedding.DtmStandesamt.ToString("yyyy-MM-dd HH:mm") + "','Standesamt')";
                                                }
                                                if (NewWedding.DtmParty.Date >= DateTime.Now.Date)
                                                {
                                                    if (NewWedding.DtmStandesamt.Date >= DateTime.Now.Date) sqlSaveDates += ", ";
                                                    sqlSaveDates += "(" + weddingid + ",'" + NewWedding.DtmParty.ToString("yyyy-MM-dd HH:mm") + "','Feier')";
                                                }
                                                if (NewWedding.DtmChurch.Date >= DateTime.Now.Date)
                                                {
                                                    if (NewWedding.DtmStandesamt.Date >= DateTime.Now.Date || NewWedding.DtmParty.Date >= DateTime.Now.Date) sqlSaveDates += ", ";
                                                    sqlSaveDates += "(" + weddingid + ",'" + NewWedding.DtmChurch.ToString("yyyy-MM-dd HH:mm") + "','Kirchliche Trauung')";
                                                }
                                                // Runs the statement only if at least one row was
                                                // appended; otherwise it would end after "VALUES ".
                                                if (NewWedding.DtmStandesamt.Date >= DateTime.Now.Date || NewWedding.DtmParty.Date >= DateTime.Now.Date || NewWedding.DtmChurch.Date >= DateTime.Now.Date)
                                                {
                                                    Globals.MySqlCon.DoNoReturnCmd(sqlSaveDates);
                                                }
                                                #endregion

                                                // The first user of the wedding is stored with the
                                                // hash from Globals.GetMD5Hash, a fixed lastlogin
                                                // value, admin permissions from
                                                // Permissions.GetPermissionsNewUserAsAdmin and the
                                                // new wedding id.
                                                if (Globals.MySqlCon.DoNoReturnCmd("INSERT INTO global_user (name,password,lastlogin,permissions,`group`,email,id_wedding) VALUES ('" + SqlEscape(NewUser.Name) + "', '" + Globals.GetMD5Hash(NewUser.Password) + "', '2000-01-01 00:00:00','" + Permissions.GetPermissionsNewUserAsAdmin() + "', '" + SqlEscape(NewUser.Group) + "', '" + SqlEscape(NewUser.Email) + "','" + weddingid + "')"))
                                                {
                                                    DoWork.Prgrs_SavingData.Value++; // User created

                                                    #region Ungültige Registriercode und Demo aktivieren
                                                    // The entered key's row is deleted from
                                                    // wepl_productkeys. Keys starting with "000" leave
                                                    // the demo column as it is; any other key sets it to
                                                    // 'false'.
                                                    Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_productkeys WHERE productkey = '" + SqlEscape(ProductKey.Txt_ProductKey.Text) + "'");
                                                    if (!ProductKey.Txt_ProductKey.Text.StartsWith("000"))
                                                    {
                                                        Globals.MySqlCon.DoNoReturnCmd("UPDATE global_weddings SET demo = 'false' where id = " + weddingid);
                                                    }
                                                    DoWork.Prgrs_SavingData.Value++; // Registercode deleted


                                                    #endregion

                                                    DoWork.lbl_Action.Text = "Aufgaben werden angelegt.";
                                                    this.Refresh();

                                                    #region building tasks
                                                    // Template tasks are the rows with id_wedding 0.
                                                    // Sorting by due DESC puts the template with the
                                                    // latest due value first, which the date calculation
                                                    // below relies on.
                                                    dt = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_tasks WHERE id_wedding = 0 ORDER BY due DESC");
                                                    DoWork.Prgrs_SavingData.Value++; // Get tasks
                                                    if (dt != null)
                                                    {
                                                        string sql = string.Empty;
                                                        TimeSpan tsStandard = TimeSpan.Zero;
                                                        foreach (DataRow drSave in dt.Rows)
                                                        {
                                                            // The first template row starts the INSERT; later
                                                            // rows are joined with a comma, giving one statement
                                                            // for all tasks.
                                                            if (sql == string.Empty) sql = "INSERT INTO wepl_tasks (id_wedding,task,due,responsible,access) VALUES ";
                                                            else sql += " ,";
                                                            DateTime dtm = DateTime.Now;
                                                            // Each template's offset is its due value minus the
                                                            // reference 1999-12-01 00:00. If DtmStandesamt
                                                            // equals 2000-01-01 00:00, dates are laid out from
                                                            // now: the first row's offset becomes tsStandard,
                                                            // and each task gets now plus tsStandard minus its
                                                            // own offset. With offsets of 60, 30 and 10 days,
                                                            // that gives now, now+30 and now+50 days.
                                                            if (NewWedding.DtmStandesamt == new DateTime(2000, 1, 1, 0, 0, 0))
                                                            {
                                                                if( tsStandard == TimeSpan.Zero) tsStandard = Convert.ToDateTime(drSave["due"].ToString()) - new DateTime(1999, 12, 01, 0, 00, 00);
                                                                dtm = dtm.Add(tsStandard - (Convert.ToDateTime(drSave["due"].ToString()) - new DateTime(1999, 12, 01, 0, 00, 00)));
                                                            }
                                                            else
                                                            {
                                                                dtm = NewWedding.DtmStandesamt;
                                                                dtm = dtm.Subtract(Convert.ToDateTime(drSave["due"].ToString()) - new DateTime(1999, 12, 01, 0, 00, 00));
                                                            }
                                                            sql += "(" + weddingid + ",'" + SqlEscape(drSave["task"].ToString()) + "','" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlEscape(drSave["responsible"].ToString()) + "','" + SqlEscape(drSave["access"].ToString()) + "')";
                                                        }
                                                        Globals.MySqlCon.DoNoReturnCmd(sql);
                                                        DoWork.Prgrs_SavingData.Value++; // Create tasks
                                                    }
                                                    #endregion

                                                    #region Send email

                                                    // The name is read back for the mails; if the read
                                                    // fails, the id string is used instead.
                                                    dt = Globals.MySqlCon.ReturnCmd("SELECT name FROM global_weddings WHERE id = " + weddingid);
                                                    string weddingname = weddingid;
                                                    if (dt != null && dt.Rows.Count > 0)
                                                    { 
                                                        dr = dt.Rows[0];
                                                        weddingname = dr["name"].ToString();
                                                    }
                                                    string sTo = NewUser.Email;
                                                    string sSubj = Globals.Texte.WZRD_MSG_WEDDINGADD_NOTEUSERHEAD;
                                                    // Placeholders {0} to {3} are filled in order by the
                                                    // user name, password, email and wedding name in the
                                                    // string.Format call below.
                                                    string sCont = @"Vielen Dank für deine Registrierung.

Deine Zugangsadten für den WePl lauten wie folgt:
Benutzername: {0}
Passwort: {1}
Email: {2}
Hochzeit: {3}

Mit freundlichen Grüßen.
Dein WePl-Team 

Bei Fragen steht dir unser Support unter support@planner-support.example zur Verfügung.";
                                                    sCont = string.Format(sCont, NewUser.Name, NewUser.Password, NewUser.Email, weddingname);
                                                    Globals.SendEmail(sTo, sSubj, sCont);
                                                    DoWork.Prgrs_SavingData.Value++; // Email send user

                                                    // Send Email to Admin
                                                    Globals.SendEmail(Globals.Texte.WZRD_MSG_WEDDINGADD_NOTESADMINHEAD, string.Format(Globals.Texte.WZRD_MSG_WEDDINGADD_NOTESADMINBODY, weddingname));
                                                    DoWork.Prgrs_SavingData.Value++; // Email send admin

                                                    #endregion

                                                    // This re-enters Navigate for the finish page while
                                                    // the outer Navigate, which called DoWorkNow, is
                                                    // still running. That outer call then finishes with
                                                    // the advanced iIndex, so its last-page button logic
                                                    // runs again after DoWorkNow has enabled the
                                                    // buttons.
                                                    Btn_Next_Click(this, null);
                                                }
                                                else
                                                {
                                                    // The user insert failed: the dates and the wedding
                                                    // row written so far are deleted, and InsertFailed
                                                    // leads to the warning after the switch.
                                                    Error = Globals.Error.InsertFailed;
                                                    Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_dates WHERE id_wedding = " + weddingid);
                                                    Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_weddings WHERE id = " + weddingid); // Delete the global_weddings-entry
                                                }
                                            }
                                            else
                                            {
                                                // The id could not be read back, so the wedding row
                                                // is removed by its short name.
                                                Error = Globals.Error.InsertFailed;
                                                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_weddings WHERE name = '" + SqlEscape(NewWedding.ShortName) + "'"); // Delete the global_weddings-entry
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The wedding insert failed: after the message the wizard
                                        // jumps to page 0 by setting iIndex directly, bypassing
                                        // the button handlers.
                                        MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        iIndex = 0;
                                        Navigate();
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the save removes what may already exist: the
                            // wedding by short name, and users, dates and tasks by weddingid. The
                            // empty inner catch means errors during this cleanup do not replace
                            // the message just shown.
                            MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            try
                            {
                                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_weddings WHERE name = '" + SqlEscape(NewWedding.ShortName) + "'"); // Delete the global_weddings-entry
                                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_user WHERE id_wedding = " + weddingid); // und was für sie schon gespeichert wurde
                                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_dates WHERE id_wedding = " + weddingid);
                                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_tasks WHERE id_wedding = " + weddingid);
                            }
                            catch { }
                        }
                        #endregion
                        break;
                    #endregion

                    #region RegisterWepl
                    // Used from an existing wedding: the key row is deleted and the demo flag is
                    // cleared on the logged-in user's wedding, Globals.User.WeddingId, under the
                    // same "000" rule as above; this takes two progress steps.
                    case Globals.Mode.WeplRegister:
                        DoWork.Prgrs_SavingData.Maximum = 2;  // Set the Progressbar Maximum
                        DoWork.Prgrs_SavingData.Value = 0;
                        DoWork.lbl_Action.Text = "Der Schlüssel wird eingetragen.";
                        Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_productkeys WHERE productkey = '" + SqlEscape(ProductKey.Txt_ProductKey.Text) + "'");
                        DoWork.Prgrs_SavingData.Value++; // Registercode deleted
                        if (!ProductKey.Txt_ProductKey.Text.StartsWith("000")) Globals.MySqlCon.DoNoReturnCmd("UPDATE global_weddings SET demo='false' WHERE id = " + Globals.User.WeddingId);
                        DoWork.Prgrs_SavingData.Value++;
                        Btn_Next_Click(this, null);
                        break;
                    #endregion

                    #region Reset PW
                    // Four progress steps: user read, password generated, password stored, mail
                    // sent.
                    case Globals.Mode.ResetPw:
                        DoWork.lbl_Action.Text = "Die Eingaben werden verifiziert.";
                        DoWork.lbl_Action.Refresh();
                        DoWork.Prgrs_SavingData.Maximum = 4;  // Set the Progressbar Maximum
                        DoWork.Prgrs_SavingData.Value = 0;

                        bool bGoBack = false;
                        Error = Globals.Error.none;
                        // Several users may share a name, so every row with that name is checked
                        // against the entered email and the wedding chosen in cmbWedding, looked
                        // up by index in SelectUser.Wedding_ID.
                        dt = Globals.MySqlCon.ReturnCmd("SELECT id,password,email,id_wedding FROM global_user WHERE name = '" + SqlEscape(SelectUser.txtUserName.Text) + "'");
                        DoWork.Prgrs_SavingData.Value++; // Get the User data
                        if (dt != null)
                        {
                            if( dt.Rows.Count > 0)
                            {
                                // Error ends up as the verdict of the last row checked unless a
                                // full match resets it to none and leaves the loop. Example: row 1
                                // has the right email but the wrong wedding and row 2 the wrong
                                // email, so WrongEmail is reported.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    if (dr["email"].ToString() == SelectUser.txtEmail.Text)
                                    {
                                        if (Convert.ToInt32(dr["id_wedding"].ToString()) == (int)SelectUser.Wedding_ID[SelectUser.cmbWedding.SelectedIndex])
                                        {
                                            DoWork.lbl_Action.Text = "Das neue Passwort wird generiert.";
                                            DoWork.lbl_Action.Refresh();

                                            Error = Globals.Error.none;

                                            #region generate new password
                                            // The seed is made of the old hash, the email, the
                                            // current time, a fixed text and a random number, and
                                            // is then hashed. A piece of 5 to 9 characters (the
                                            // upper bound of SecureRandomNext is exclusive) is cut
                                            // out. Its start lies between 0 and Length - len - 2,
                                            // so the piece ends before the last character of the
                                            // hash string.
                                            string sForNewPassword = dr["password"].ToString();
                                            sForNewPassword += dr["email"].ToString();
                                            sForNewPassword += DateTime.Now.ToString();
                                            sForNewPassword += "Neues PW";
                                            sForNewPassword += SecureRandomNext(0, int.MaxValue).ToString();
                                            sForNewPassword = Globals.GetMD5Hash(sForNewPassword);
                                            int iNewPWLen = SecureRandomNext(5, 10);
                                            int iNewPWPos = SecureRandomNext(0, sForNewPassword.Length - iNewPWLen - 1);
                                            sForNewPassword = sForNewPassword.Substring(iNewPWPos, iNewPWLen);
                                            DoWork.Prgrs_SavingData.Value++;
                                            #endregion

                                            #region Save new Password
                                            // Only the hash of the new password is stored; the
                                            // plain value goes out by mail.
                                            Globals.MySqlCon.DoNoReturnCmd("UPDATE global_user SET password = '" + Globals.GetMD5Hash(sForNewPassword) + "' WHERE id = " + dr["id"]);
                                            DoWork.Prgrs_SavingData.Value++;
                                            #endregion

                                            #region Send email
                                            DoWork.lbl_Action.Text = "Eine Email mit dem neuen Passwort wird versendet.";
                                            DoWork.lbl_Action.Refresh();

                                            Globals.SendEmail(SelectUser.txtEmail.Text
                                                            , string.Format(Globals.RES_EMAILHEADNEWPW, SelectUser.txtUserName.Text)
                                                            , string.Format(Globals.RES_EMAILBODYNEWPW, SelectUser.txtUserName.Text, sForNewPassword)
                                                            );
                                            DoWork.Prgrs_SavingData.Value++; // Email send user
                                            #endregion
                                            Finish.ResetedPWFinish = sForNewPassword; // nur per Email, nicht auf dem Bildschirm
                                            break; // zurückgesetzt: weitere Benutzer gleichen Namens nicht mehr prüfen

                                        }
                                        else Error = Globals.Error.WrongWedding;
                                    }
                                    else Error = Globals.Error.WrongEmail;
                                }
                                // CompareTo returning 0 means the two enum values are equal.
                                if (Error.CompareTo(Globals.Error.WrongEmail) == 0)
                                {
                                    MessageBox.Show(Globals.MSG_LOGIN_WRONGEMAIL, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    SelectUser.txtEmail.BackColor = Color.Red;
                                    bGoBack = true;
                                }
                                else if (Error.CompareTo(Globals.Error.WrongWedding) == 0)
                                {
                                    MessageBox.Show(Globals.MSG_LOGIN_WRONGWEDDING, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    SelectUser.cmbWedding.BackColor = Color.Red;
                                    bGoBack = true;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Globals.MSG_LOGIN_WRONGUSER, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                SelectUser.txtUserName.BackColor = Color.Red;
                                bGoBack = true;
                            }
                        }
                        
                        // On the ResetPw pages (input 0, overview 1, work 2, finish 3), two Back
                        // clicks return from the work page to the input page, where the field
                        // marked red is shown.
                        if (bGoBack){
                            Btn_Back_Click(this, null);
                            Btn_Back_Click(this, null);
                        }
                        else Btn_Next_Click(this, null);

                        break;

                    #endregion

                    // All three user modes save through DoWork.SaveSingleUser. Its exceptions
                    // reach the outer catch, which routes some of them back to the user details
                    // page.
                    case Globals.Mode.UserEdit:
                    case Globals.Mode.UserRegister:
                    case Globals.Mode.UserAdd: // Add a new User
                        
                        #region Save User

                        DoWork.SaveSingleUser(NewUser,Mode);
                        Btn_Next_Click(this, null);
                        break;
                        #endregion
                }
                // Only InsertFailed and DataNotComplete produce a closing message; WrongEmail and
                // WrongWedding have already been reported above.
                if (Error.CompareTo(Globals.Error.InsertFailed) == 0)
                {
                    MessageBox.Show(Globals.MSG_INSERTNOTCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (Error.CompareTo(Globals.Error.DataNotComplete) == 0)
                {
                    MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The exception text is compared with the two Globals.Texte messages for an
                // existing email or user name. On a match, NavigateToPage steps back from the work
                // page to the user details page so the input can be changed.
                if (ex.Message == Globals.Texte.DOWORK_ERR_STATE_USERADD_MAILEXIST)
                    NavigateToPage(Pages.UserDetails, Pages.DoWork);
                else if (ex.Message == Globals.Texte.DOWORK_ERR_STATE_USERADD_USEREXIST)
                    NavigateToPage(Pages.UserDetails, Pages.DoWork);

            }	
            // Runs after both the normal path and the catch, so the buttons never stay disabled;
            // on the finish page the outer Navigate disables Back and Close again.
            Btn_Next.Enabled = true;
            Btn_Close.Enabled = true;
            Btn_Back.Enabled = true;

        }

        #endregion

		#region Helpers

        /// <summary>
        /// Doubles backslashes and single quotes for use inside the quoted SQL literals built
        /// above, so O'Brien\ becomes O''Brien\\. A null input returns null, which string
        /// concatenation turns into an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Returns a value in [minValue, maxValue) from four bytes of the cryptographic generator,
        /// read as a uint and taken modulo the range. For 5 and 10 the remainder lies in 0 to 4,
        /// giving 5 to 9. If maxValue is not above minValue, minValue is returned.
        /// </summary>
        private static int SecureRandomNext(int minValue, int maxValue)
        {
            if (maxValue <= minValue) return minValue;
            byte[] buffer = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return minValue + (int)(BitConverter.ToUInt32(buffer, 0) % (uint)(maxValue - minValue));
        }
        /// <summary>
        /// Goes exactly three levels deep: form children such as panel1, the page control inside
        /// it, and that page's fields. Red text boxes and drop-downs go back to pink (255,192,192),
        /// the colour label1 names for mandatory fields.
        /// </summary>
        private void ResetColors()
        {
            foreach (Control ctrl in this.Controls)
            {
                foreach (Control ctrl2 in ctrl.Controls)
                {
                    foreach (Control ctrl3 in ctrl2.Controls)
                    {
                        try
                        {
                            Torvovio.Forms.TorvovioTextBox txt = ctrl3 as Torvovio.Forms.TorvovioTextBox;
                            if (txt != null && txt.BackColor == Color.Red)
                            {
                                txt.BackColor = Color.FromArgb(255, 192, 192);
                            }
                            Torvovio.Forms.TorvovioDropDown cmbx = ctrl3 as Torvovio.Forms.TorvovioDropDown;
                            if (cmbx != null && cmbx.BackColor == Color.Red)
                            {
                                cmbx.BackColor = Color.FromArgb(255, 192, 192);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
		/// <summary>
		/// Scans the same three levels as ResetColors and marks a missing field red. A text box
		/// counts as missing if it is empty, enabled, visible and mandatory. A drop-down counts if
		/// it has items but none is selected, with no mandatory check. The break leaves only the
		/// innermost loop, so at most one field per container is marked, and one message covers
		/// all.
		/// </summary>
		private bool CheckAllFieldsInput()
		{
			bool bReturn = true;
            foreach (Control ctrl in this.Controls)
			{
				foreach (Control ctrl2 in ctrl.Controls)
				{
                    foreach (Control ctrl3 in ctrl2.Controls)
                    {
                        try
                        {
                            Torvovio.Forms.TorvovioTextBox txt = ctrl3 as Torvovio.Forms.TorvovioTextBox;
                            if (txt != null && txt.HasNoText && txt.Enabled && txt.Visible && txt.IsMandatoryField)
                            {
                                txt.BackColor = Color.Red;
                                bReturn = false;
                                break;
                            }
                            Torvovio.Forms.TorvovioDropDown cmbx = ctrl3 as Torvovio.Forms.TorvovioDropDown;
                            if (cmbx != null && cmbx.SelectedIndex == -1 && cmbx.Items.Count >0 &&cmbx.Enabled && cmbx.Visible)
                            {
                                cmbx.BackColor = Color.Red;
                                bReturn = false;
                                break;
                            }
                        }
                        catch{}
                    }
				}
			}

            if (bReturn == false)
            {
                MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			return bReturn;
		}
		/// <summary>
		/// Checks the church, party and civil dates in that order and rejects the first one set to
		/// today with its own message.
		/// </summary>
		private bool CheckWeddingDates()
		{
			if (WeddingDetails.Dtm_ChurchDate.Value.Date == System.DateTime.Today)
			{
				MessageBox.Show("Bitte ändere das Datum für die kirchliche Trauung. Das Datum von heute ist ungültig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (WeddingDetails.Dtm_PartyDate.Value.Date == System.DateTime.Today)
			{
				MessageBox.Show("Bitte ändere das Datum für die Hochzeitsfeier. Das Datum von heute ist ungültig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (WeddingDetails.Dtm_StandesamtDate.Value.Date == System.DateTime.Today)
			{
				MessageBox.Show("Bitte ändere das Datum für das Standesamt. Das Datum von heute ist ungültig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Runs before iIndex is incremented, so it checks the page being left. WeddingAdd
		/// identifies pages through PageOrder; the other modes use raw indices. Any mode without a
		/// case reaches default and throws once iIndex is past -1.
		/// </summary>
		private bool CheckInputs()
		{
			bool bReturn = false;
            if (iIndex == -1)
            {
                bReturn = true;
            }
            else
            {
                switch (Mode)
                {
                    case Globals.Mode.UserAdd:
                        if (iIndex == 0)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else if (iIndex == 1)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else
                            bReturn = true;

                        break;

                    case Globals.Mode.WeddingAdd:
                        // A valid details page replaces NewWedding with a new object from the
                        // page, so the Demo value is saved first and copied back.
                        if (PageOrder[iIndex] == Pages.WeddingDetails)
                        {
                            bReturn = CheckAllFieldsInput();
                            if (bReturn) bReturn = CheckWeddingDates();
                            if (bReturn)
                            {
                                bool bDemo = NewWedding.Demo;
                                NewWedding = WeddingDetails.GetWedding();
                                NewWedding.Demo = bDemo;
                            }
                        }
                        else if (PageOrder[iIndex] == Pages.WeddingOptions)
                        {
                            bReturn = CheckAllFieldsInput();
                            if (bReturn) NewWedding.NeedsGuestAge = WeddingOptions.chkNeedGuestAge.Checked;
                        }
                        else if (PageOrder[iIndex] == Pages.UserDetails)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else
                        {
                            bReturn = true;
                        }
                        break;
                    case Globals.Mode.WeddingEdit:
                        // Keine Daten die geprüft werden müssen. Es wird nur ein Item ausgewählt.
                        bReturn = true;
                        break;
                    case Globals.Mode.UserRegister:
                        if (iIndex == 0)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else
                        {
                            bReturn = true;
                        }
                        break;
                    case Globals.Mode.ResetPw:
                        if (iIndex == 0)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else
                        {
                            bReturn = true;
                        }
                        break;
                    // Page 0 also has to pass SelectUser.CheckInput; pages 1 and 2 only need their
                    // fields filled.
                    case Globals.Mode.UserEdit:
                        if (iIndex == 0)
                        {
                            bReturn = CheckAllFieldsInput();
                            if (bReturn)
                            {
                                bReturn = SelectUser.CheckInput();
                            }
                        }
                        else if (iIndex == 1)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else if (iIndex == 2)
                        {
                            bReturn = CheckAllFieldsInput();
                        }
                        else
                            bReturn = true;

                        break;
                    case Globals.Mode.WeplRegister:
                        bReturn = true;
                        break;
                    default:
                        throw (new Exception("There is an Error in Wizzard.CheckInputs()"));
                }
            }
			return bReturn;
		}
        /// <summary>
        /// Steps back one page per Back click, running Navigate each time. Example for UserAdd
        /// (UserDetails 0, UserPermissions 1, Overview 2, DoWork 3, Finish 4): from DoWork to
        /// UserDetails takes 3 - 0 = 3 clicks.
        /// </summary>
        private void NavigateToPage(Pages WhereToGo, Pages WhereComingFrom)
        {
            for (int i = 0; i < PageOrder.IndexOf(WhereComingFrom) - PageOrder.IndexOf(WhereToGo); i++)
            {
                Btn_Back_Click(this, null);
            }
        }
		/// <summary>
		/// Shows the page at iIndex in panel1, building all pages first if CtrlList is empty. The
		/// mode's pages come first, then Overview, DoWork and Finish, so the per-mode indices below
		/// follow from that order.
		/// </summary>
		private void Navigate()
		{
			panel1.Controls.Clear();
			if (CtrlList.Count == 0)
			{
				// Load The Wizzard Steps
				bool WithOverview = true;
				switch (Mode)
				{
					case Globals.Mode.UserAdd:
						AddUserDetails();
                        AddNewUserPermissions();
						break;
					case Globals.Mode.WeddingAdd:
                        AddPrductKey();
                        AddWeddingDetails();
						AddWeddingOptions();
                        AddUserDetails();
						break;
					case Globals.Mode.WeddingEdit:
                        AddSelectWedding();
                        AddWeddingDetails();
                        AddWeddingOptions();
						break;
					case Globals.Mode.UserRegister:
						AddUserDetails();
						break;
                    case Globals.Mode.WeplRegister:
                        AddPrductKey();
                        break;
                    case Globals.Mode.ResetPw:
                        AddUserForgotPw();
                        break;
                    case Globals.Mode.UserEdit:
                        AddSelectUser();
                        AddUserDetails();
                        AddNewUserPermissions();
                        break;
				}

				if (WithOverview)
				{
					AddOverview();
					AddDoWork();
				}
				AddFinish();
			}
			// CtrlList, the title and description lists, ListImages and PageOrder all got one
			// entry per Add* call, so the same index selects matching entries.
			if (iIndex <= CtrlList.Count)
			{
				panel1.Controls.Add(CtrlList[iIndex]);
				HeadLine.Text = (string)WizzardTitles[iIndex];
				Description.Text = (string)WizzardDescriptions[iIndex];
				pictureBox1.Image = ListImages.Images[iIndex];
                this.Refresh();
                switch (Mode)
                {
                    case Globals.Mode.WeddingDel:
                        // keine Daten warten zwischenzeitlich
                        break;
                    case Globals.Mode.WeddingEdit:
                        // keine Daten warten zwischenzeitlich
                        break;
                    // UserAdd order: details 0, permissions 1, overview 2, work 3. Reaching 1
                    // reads the user and gives it to the permissions editor, reaching 2 takes the
                    // permissions, and reaching 3 saves.
                    case Globals.Mode.UserAdd: // Wenn ein neuer User angelegt wird. 
                        if (iIndex == 1)
                        {
                            NewUser = NewUserDetails.GetUser();

                            NewUserPermissions.SetUserPermissions(NewUser);
                        }
                        else if (iIndex == 2)
                        {
                            NewUser.Perms = NewUserPermissions.GetUserPermissions();
                        }
                        else if (iIndex == 3)
                        {
                            DoWorkNow();
                        }
                        break;
                    // WeddingAdd order: key 0, details 1, options 2, user 3, overview 4, work 5.
                    // The user is read when the overview is reached, and the save starts on the
                    // work page.
                    case Globals.Mode.WeddingAdd: // Wenn Neue Hochzeit angelegt wird. 
                        if (iIndex == 4)
                        {
                            NewUser = NewUserDetails.GetUser();
                        }
                        else if (iIndex == 5)
                        {
                            DoWorkNow();
                        }
                        break;
                    case Globals.Mode.UserRegister:
                        if (iIndex == 1)
                        {
                            NewUser = NewUserDetails.GetUser();
                        }
                        else if (iIndex == 2)
                        {
                            DoWorkNow();
                        }
                        break;
                    case Globals.Mode.ResetPw:
                    case Globals.Mode.WeplRegister:
                        if (iIndex == 2)
                        {
                            DoWorkNow();
                        }
                        break;
                    // UserEdit order: select 0, details 1, permissions 2, overview 3, work 4. Page
                    // 1 is filled from SelectUser.AllUser at the chosen combo index before it is
                    // edited.
                    case Globals.Mode.UserEdit:
                        if (iIndex == 1)
                        {
                            NewUserDetails.SetUser(SelectUser.AllUser[SelectUser.cmbUserName.SelectedIndex]);
                        }
                        else if (iIndex == 2)
                        {
                            NewUser = NewUserDetails.GetUser();
                            NewUserPermissions.SetUserPermissions(NewUser);
                        }
                        else if (iIndex == 3)
                        {
                            NewUser.Perms = NewUserPermissions.GetUserPermissions();
                        }
                        else if (iIndex == 4)
                        {
                            DoWorkNow();
                        }
                        break;
                }
			}
			else
				throw (new Exception("There is an Error in Wizzard.Navigate()"));
			
			// Back is available from the second page on.
			if (iIndex >= 1)
				Btn_Back.Enabled = true; 
            else
                Btn_Back.Enabled = false;
			// On the last page Next is swapped for Finish at the same position, and Back and Close
			// are disabled so the only exit is Finish.
			if (iIndex == CtrlList.Count - 1) // Letztes Element
			{
				Btn_Next.Visible = false;
				Btn_Finish.Visible = true;
		
				Btn_Close.Enabled = false;
				Btn_Back.Enabled = false;
			}
			else
			{
				Btn_Next.Visible = true;
				Btn_Finish.Visible = false;
			}

		}
		/// <summary>
		/// Control.GetNextControl(null, true) yields the first child in tab order of the page form;
		/// that one control is what panel1 shows. This is why ResetColors and CheckAllFieldsInput
		/// find a page's fields one level below it. The other Add* helpers follow the same pattern
		/// with their own image slot and Pages value.
		/// </summary>
		private void AddUserDetails()
		{
			if (NewUserDetails == null)
			{
				NewUserDetails = new Wizzard_UserDetails(Mode);
			}
			else
				throw (new Exception("NewUserDetails already exist"));
			CtrlList.Add(NewUserDetails.GetNextControl(null, true));
			WizzardTitles.Add(NewUserDetails.Text);
			WizzardDescriptions.Add(Globals.Texte.WZRD_NEWUSER);
			ListImages.Images.Add(imageList2.Images[1]);
            PageOrder.Add(Pages.UserDetails);
		}
        private void AddNewUserPermissions()
        {
            if (NewUserPermissions == null)
            {
                NewUserPermissions = new PermissionsEditor(Mode);
            }
            else
                throw (new Exception("NewUserPermissions already exist"));
            CtrlList.Add(NewUserPermissions.GetNextControl(null, true));
            WizzardTitles.Add(NewUserPermissions.Text);
            WizzardDescriptions.Add(Globals.Texte.WZRD_USERPERMS);
            ListImages.Images.Add(imageList2.Images[2]);
            PageOrder.Add(Pages.UserPermissions);
        }
		private void AddWeddingDetails()
		{
			if (WeddingDetails == null)
			{
				WeddingDetails = new Wizzard_WeddingDetails(Mode);
			}
			else
				throw (new Exception("WeddingDetails already exist"));
			CtrlList.Add(WeddingDetails.GetNextControl(null, true));
			WizzardTitles.Add(WeddingDetails.Text);
			WizzardDescriptions.Add(Globals.Texte.WZRD_NEWWEDDING);
			ListImages.Images.Add(imageList2.Images[0]);
            PageOrder.Add(Pages.WeddingDetails);
		}
		private void AddWeddingOptions()
		{
			if (WeddingOptions == null)
			{
				WeddingOptions = new Wizzard_WeddingOptions();
			}
			else
				throw (new Exception("WeddingOptions already exist"));
			CtrlList.Add(WeddingOptions.GetNextControl(null, true));
			WizzardTitles.Add(WeddingOptions.Text);
			WizzardDescriptions.Add(Globals.Texte.WZRD_WEDDINGOPTIONS);
			ListImages.Images.Add(imageList2.Images[7]);
			PageOrder.Add(Pages.WeddingOptions);
		}
        /// <summary>
        /// Next is disabled when this page is built. The page object receives this form, whose
        /// Btn_Next field is public.
        /// </summary>
        private void AddPrductKey()
        {
            if (ProductKey == null)
            {
                ProductKey = new Wizzard_Productkey(Mode, this);
            }
            else
                throw (new Exception("ProductKey already exist"));
            CtrlList.Add(ProductKey.GetNextControl((Control)null, true));
            WizzardTitles.Add(ProductKey.Text);
            WizzardDescriptions.Add("Bitte gib den benötigten Produkt-Schlüssel ein.");
            ListImages.Images.Add(imageList2.Images[3]);
            Btn_Next.Enabled = false;
            PageOrder.Add(Pages.ProductKey);
        }
        private void AddDoWork()
        {
            if (DoWork == null)
            {
                DoWork = new Wizzard_Work();
            }
            else
                throw (new Exception("DoWork already exist"));
            CtrlList.Add(DoWork.GetNextControl(null, true));
            WizzardTitles.Add(DoWork.Text);
            WizzardDescriptions.Add(Globals.Texte.WZRD_DOWORK);
            ListImages.Images.Add(imageList2.Images[4]);
            PageOrder.Add(Pages.DoWork);
        }
        private void AddFinish()
        {
            if (Finish == null)
            {
                Finish = new Wizzard_Finish(Mode);
            }
            else
                throw (new Exception("Finish already exist"));
            CtrlList.Add(Finish.GetNextControl(null, true));
            WizzardTitles.Add(Finish.Text);
            WizzardDescriptions.Add("");
            ListImages.Images.Add(imageList2.Images[5]);
            PageOrder.Add(Pages.Finish);
        }
        private void AddOverview()
        {
            if (Overview == null)
            {
                Overview = new Wizzard_Overview();
            }
            else
                throw (new Exception("Overview already exist"));
            CtrlList.Add(Overview.GetNextControl(null, true));
            WizzardTitles.Add(Overview.Text);
            WizzardDescriptions.Add("");
            ListImages.Images.Add(imageList2.Images[6]);
            PageOrder.Add(Pages.Overview);
        }
        /// <summary>
        /// The password reset shares the SelectUser field with AddSelectUser and AddSelectWedding;
        /// a mode builds only one of the three.
        /// </summary>
        private void AddUserForgotPw()
        {
            if (SelectUser == null)
            {
                SelectUser = new Wizzard_SelectUser(Mode);
            }
            else
                throw (new Exception("SelectUser already exist"));
            CtrlList.Add(SelectUser.GetNextControl(null, true));
            WizzardTitles.Add(SelectUser.Text);
            WizzardDescriptions.Add(Globals.Texte.WZRD_RESETPW);
            ListImages.Images.Add(imageList2.Images[3]);
            PageOrder.Add(Pages.UserForgotPw);
        }
        private void AddSelectUser()
        {
            if (SelectUser == null)
            {
                SelectUser = new Wizzard_SelectUser(Mode);
            }
            else
                throw (new Exception("SelectUser already exist"));
            CtrlList.Add(SelectUser.GetNextControl(null, true));
            WizzardTitles.Add("Benutzer bearbeiten");
            WizzardDescriptions.Add(Globals.Texte.WZRD_USEREDIT);
            ListImages.Images.Add(imageList2.Images[1]);
            PageOrder.Add(Pages.SelectUser);
        }
        /// <summary>
        /// Uses the same Wizzard_SelectUser class as user selection, with a wedding title, and
        /// records the page as Pages.SelectUser.
        /// </summary>
        private void AddSelectWedding()
        {
            if (SelectUser == null)
            {
                SelectUser = new Wizzard_SelectUser(Mode);
            }
            else
                throw (new Exception("SelectUser already exist"));
            CtrlList.Add(SelectUser.GetNextControl(null, true));
            WizzardTitles.Add("Hochzeit bearbeiten");
            WizzardDescriptions.Add(Globals.Texte.WZRD_WEDDINGEDIT);
            ListImages.Images.Add(imageList2.Images[1]);
            PageOrder.Add(Pages.SelectUser);
        }
		#endregion

        #region Designer Stuff


        /// <summary>
        /// Close, Back and Finish are wired in InitializeComponent and have their Enabled and
        /// Visible states switched by Navigate and DoWorkNow.
        /// </summary>
        private System.Windows.Forms.Button Btn_Close;
		private System.Windows.Forms.Button Btn_Back;
		private System.Windows.Forms.Button Btn_Finish;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Icons for the four navigation buttons, chosen by ImageIndex in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;


		/// <summary>
		/// Disposes the designer container, which holds both image lists created with it.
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
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: Btn_Finish sits at the same spot as Btn_Next and starts hidden, and
        /// Back starts disabled. imageList2 holds the header images that the Add* helpers copy into
        /// ListImages.
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizzard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Btn_Back = new System.Windows.Forms.Button();
            this.Btn_Next = new System.Windows.Forms.Button();
            this.Btn_Finish = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Description = new System.Windows.Forms.Label();
            this.HeadLine = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(0, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 285);
            this.panel1.TabIndex = 1;
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Close.ImageIndex = 2;
            this.Btn_Close.ImageList = this.imageList1;
            this.Btn_Close.Location = new System.Drawing.Point(12, 371);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(92, 25);
            this.Btn_Close.TabIndex = 5;
            this.Btn_Close.Text = "Abbrechen";
            this.Btn_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Close.UseVisualStyleBackColor = false;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // Btn_Back
            // 
            this.Btn_Back.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Back.Enabled = false;
            this.Btn_Back.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Back.ImageIndex = 0;
            this.Btn_Back.ImageList = this.imageList1;
            this.Btn_Back.Location = new System.Drawing.Point(238, 371);
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new System.Drawing.Size(92, 25);
            this.Btn_Back.TabIndex = 4;
            this.Btn_Back.Text = "Zurück";
            this.Btn_Back.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Back.UseVisualStyleBackColor = false;
            this.Btn_Back.Click += new System.EventHandler(this.Btn_Back_Click);
            // 
            // Btn_Next
            // 
            this.Btn_Next.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Next.ImageIndex = 1;
            this.Btn_Next.ImageList = this.imageList1;
            this.Btn_Next.Location = new System.Drawing.Point(336, 371);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new System.Drawing.Size(92, 25);
            this.Btn_Next.TabIndex = 3;
            this.Btn_Next.Text = "Weiter";
            this.Btn_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Next.UseVisualStyleBackColor = false;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            // 
            // Btn_Finish
            // 
            this.Btn_Finish.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Finish.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Finish.ImageIndex = 3;
            this.Btn_Finish.ImageList = this.imageList1;
            this.Btn_Finish.Location = new System.Drawing.Point(336, 371);
            this.Btn_Finish.Name = "Btn_Finish";
            this.Btn_Finish.Size = new System.Drawing.Size(92, 25);
            this.Btn_Finish.TabIndex = 11;
            this.Btn_Finish.Text = "Fertig stellen";
            this.Btn_Finish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Finish.UseVisualStyleBackColor = false;
            this.Btn_Finish.Visible = false;
            this.Btn_Finish.Click += new System.EventHandler(this.Btn_Finish_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Description);
            this.panel2.Controls.Add(this.HeadLine);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(408, 64);
            this.panel2.TabIndex = 0;
            // 
            // Description
            // 
            this.Description.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Description.Location = new System.Drawing.Point(32, 21);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(338, 40);
            this.Description.TabIndex = 1;
            this.Description.Text = "Description";
            // 
            // HeadLine
            // 
            this.HeadLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeadLine.Location = new System.Drawing.Point(12, 6);
            this.HeadLine.Name = "HeadLine";
            this.HeadLine.Size = new System.Drawing.Size(257, 18);
            this.HeadLine.TabIndex = 0;
            this.HeadLine.Text = "Überschrift";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZennoLin.Properties.Resources.WePl;
            this.pictureBox1.Location = new System.Drawing.Point(378, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "Task.ico");
            this.imageList2.Images.SetKeyName(3, "keys.ico");
            this.imageList2.Images.SetKeyName(4, "Save.ico");
            this.imageList2.Images.SetKeyName(5, "Finish.ico");
            this.imageList2.Images.SetKeyName(6, "Stammdaten.ico");
            this.imageList2.Images.SetKeyName(7, "Options.ico");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(9, 355);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Hinweis: Pflichfelder sind rosa hinterlegt.";
            // 
            // Wizzard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(442, 408);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.Btn_Next);
            this.Controls.Add(this.Btn_Back);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Btn_Finish);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Wizzard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wizzard";
            this.Load += new System.EventHandler(this.Wizzard_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
        #region Navigation Panel

		/// <summary>
		/// Header area holding HeadLine and Description, which Navigate sets for each page next to
		/// pictureBox1.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.Label Description;
		private System.Windows.Forms.Label HeadLine;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Public so code outside this form, such as the product key page that receives the form,
		/// can reach the Next button.
		/// </summary>
		public System.Windows.Forms.Button Btn_Next;
		#endregion

        /// <summary>
        /// Hint text drawn in the same pink that ResetColors gives to fields once their red error
        /// mark is cleared.
        /// </summary>
        private System.Windows.Forms.Label label1;
	}
}
