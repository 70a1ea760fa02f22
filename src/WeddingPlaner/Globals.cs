/*
 * Holds application-wide state and helpers shared by the forms: single static instances of the
 * current user, wedding, MySQL connection, web service and the Communication object, plus the
 * German interface and mail texts. The helpers fill a wedding drop-down and a matching id list
 * from the global_weddings table, hash strings, map names to enum values, format MySQL timestamps
 * and send mail through the web service. They also translate placement and invitation labels to
 * their numeric ids and back. The progress dialog is opened by ProcessDlgShow, either on its own
 * thread or, under Mono, on the caller's thread. ProcessDlgClose only clears bShowProcessState, so
 * closing depends on the dialog seeing that flag.
 */
using System;
using System.Data;
using System.Threading;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Net.Sockets;
using Torvovio.MySql;
using Torvovio.Forms;

using System.Security.Cryptography;

using ZennoLin.Wepl.WebService;

namespace ZennoLin
{
	/// <summary>
	/// darf soviele bezeichner benutzen als es schnaken in in einem wald gibt
	/// </summary>
	public class Globals
	{
		#region Enums

		/// <summary>
		/// Result codes for insert and login checks, with none as the no-error value.
		/// </summary>
		public enum Error
		{
			none,
			InsertFailed,
			DataNotComplete,
			WrongEmail,
			WrongWedding
		}

		public enum Mode
		{
			none,
			UserAdd,
			UserDel,
			UserEdit,
			UserRegister,
			ResetPw,
			WeplRegister,
			WeddingAdd,
			WeddingDel,
			WeddingEdit,
			PrivilegsEdit
		}

		/// <summary>
		/// Member names match the NORIGHTS, LIMITEDRIGHTS and FULLRIGHTS strings, so StringToEnum
		/// can turn a stored rights string into a Rights value.
		/// </summary>
		public enum Rights
		{
			none,
			limited,
			full
		}

		public enum ProcessDlgState
		{
			/// <summary>
			/// The only member has the explicit value 12, so the enum's default value 0 has no
			/// name.
			/// </summary>
			ModeDeleteData = 12
		}

		#endregion

		#region Konstante

		/// <summary>
		/// Standards
		/// </summary>
		public static class Texte
		{
			#region Ueberschriften

			/// <summary>
			/// Captions for message boxes; the helpers below pass the literal "Fehler" instead of
			/// MSGBOX_ERROR.
			/// </summary>
			public const string MSGBOX_ERROR = "Fehler";
			public const string MSGBOX_QUESTION = "Abfrage";
			public const string MSGBOX_WARNING = "Warnung";
			public const string MSGBOX_INFO = "Hinweis";

            #endregion Ueberschriften

            #region GlobalTextBausteine

			/// <summary>
			/// The same closing text is also written out at the end of the product key and new-user
			/// mail bodies, so a wording change has to be made in all three places.
			/// </summary>
			public const string GLOBAL_MAIL_GREETINGS = "\n\nMit freundlichen Grüßen.\nDein WePl-Team \n\nBei Fragen steht dir unser Support unter support@planner-help.example zur Verfügung.";

			#endregion

            #region GuestList
            public const string GUESTLIST_ERR_NOROWSELECTED = "Bitte wähle eine Zeile um diese Editieren zu können.";
            public const string GUESTLIST_ERR_NOBEDSELECTED = "Bitte wähle eine Unterkunft aus um diese zu editieren.";
            #endregion GuestList

            #region GuestStati
            public const string GUESTSTATI_WARN_AGEMAXHIGHERASAGEMIN = "Das Mindestalter ist größer als das Höchstalter. Die Abfrage ergibt keine Ergebnismenge";
            public const string GUESTSTATI_WARN_SELECTCONDITIONS = "Bitte wähle die Bedingungen für deine Abfrage aus!";
            #endregion GuestStati

            #region Login
            public const string LOGIN_ERR_NOINTERNETCONNECTION = "Es ist keine Internetverbindung vorhanden. Das Arbeiten mit dem WePl ist nur online möglich.";
            #endregion Login

            #region Main
            public const string MAIN_QST_SAVELOCALORDATABASE = "Diese Daten können sowohl in einer Datenbank als auch local auf deinem PC gespeichert werden. Es ist erforderlich, dass du einen Modus wählst!\n\nMöchtest du die Daten in der Datenbank speichern?\n\nHinweis: Die Daten lokal auf deinem System zu speichern ist die sicherere Variante, jedoch geht damit die Möglichkeit verloren diese Daten an mehreren Stellen gleichzeitig zu bearbeiten.";
            #endregion Main

            #region MessageCenter
            /// <summary>
            /// The slots {0}, {1} and {2} take the plural endings, so one text serves both a single
            /// new message and several.
            /// </summary>
            public const string MSGCENTER_QST_NEWMESSAGE_SAVE = "Soll{0} die neue{1} Nachricht{2} gespeichert werden?";
            /// <summary>
            /// {0} receives the title of the note that another person has changed.
            /// </summary>
            public const string MSGCENTER_QST_MSGCHANGED_SAVE = "Die Nachricht mit dem Titel: \"{0}\" wurde bereits von einer anderen Person geändert. Soll die Notiz überschrieben werden?";

            public const string MSGCENTER_ERR_NEWMESSAGE_NOPARENTSELECTED = "Du musst eine Gruppe auswählen um dort ein Element hinzuzufügen.";
            public const string MSGCENTER_ERR_MSGDEL_NOTSELECTED = "Du musst eine Notiz auswählen um diese löschen zu können.";
            #endregion MessageCenter

            #region Perms
            public const string PERMS_ERR_ADDPERM_NOITEMSELECTED = "Du musst eine Berechtigung auswählen um diese hinzuzufügen.";
            public const string PERMS_ERR_REMPERM_NOITEMSELECTED = "Du musst eine Berechtigung auswählen um diese zu entfernen.";
            public const string PERMS_WARN_ADDPERM_SELECTSUBITEM = "Du musst ein Unterelement auswählen um dieses hinzuzufügen.";
            #endregion Perms

            #region WePlAdmin
            public const string WEPLADMIN_ERR_NOEMAILSELECTED = "Du musst eine Person auswählen oder manuell eine Emailadresse eingeben.";
            /// <summary>
            /// The 20-character minimum is only stated in this text; no check in this class
            /// enforces it.
            /// </summary>
            public const string WEPLADMIN_ERR_NOTEXTINMAIL = "Der Text muss mindestens 20 Zeichen enthalten.";
            public const string WEPLADMIN_ERR_NOHEAD = "Du musst einen Betreff eingeben.";
            public const string WEPLADMIN_ERR_NOFREEKEYS = "Es sind keine neuen Schlüssel mehr vorhanden. Bitte erzeuge erst neue Schlüssel.";

            public const string WEPLADMIN_INFO_MAILSEND = "Nachricht erfolgreich versendet.";

            public const string WEPLADMIN_MAIL_PRODUCTKEYHEAD = "Dein Produktschlüssel für Wedding Planer";
            /// <summary>
            /// {0} receives the product key that is sent to the new user.
            /// </summary>
            public const string WEPLADMIN_MAIL_PRODUCTKEYBODY = "Hallo und vielen Dank für deine Registrierung.\n\nHiermit senden wir dir deinen Produktschlüssel zu. Dieser berechtigt dich EINE Hochzeit zu registrieren. Eine erneute Zusendung des Schlüssels kann nicht erfolgen. Wir bitten um dein Verständnis.\nHier nun dein Schlüssel: {0} \n\nMit freundlichen Grüßen.\nDein WePl-Team \n\nBei Fragen steht dir unser Support unter support@planner-help.example zur Verfügung.";
           #endregion WePlAdmin
            
			#region Wizzard
            public const string WZRD_MSG_WEDDINGADD_NOTESADMINHEAD = "Eine neue Hochzeit wurde angelegt.";
            /// <summary>
            /// {0} receives the wedding that was created.
            /// </summary>
            public const string WZRD_MSG_WEDDINGADD_NOTESADMINBODY = "Eine neue Hochzeit wurde angelegt.\nHochzeit: {0}";
            public const string WZRD_MSG_WEDDINGADD_NOTEUSERHEAD = "Deine Registrierung: ";
			
			public const string WZRD_NEWWEDDING = "Bitte gib alle Daten zur neuen Hochzeit ein. Die Felder \"offen\" können verwendet werden, wenn Daten noch nicht klar sind.";
			public const string WZRD_NEWUSER = "Bitte gib die erforderlichen Daten für den Benutzer ein.";
			public const string WZRD_USERPERMS = "Bitte setze für diesen Benutzer die neuen Berechtigungen.";
			public const string WZRD_PRODUCTKEY = "Bitte gib den benötigten Produkt-Schlüssel ein.";
			
			public const string WZRD_DOWORK = "Alle Eingaben werden jetzt gespeichert.";
			
			public const string WZRD_FINISH = "";
			
			public const string WZRD_OVERVIEW = "";
			
			public const string WZRD_RESETPW = "Bitte gib die erforderlichen Informationen ein um ein neues Passwort zu erhalten.";
			
			public const string WZRD_USEREDIT = "Bitte wähle einen Benutzer um diesen zu bearbeiten.";
			
			public const string WZRD_WEDDINGEDIT = "Bitte wähle eine Hochzeit um diese zu bearbeiten.";
			
			public const string WZRD_WEDDINGOPTIONS = "Bitte triff die entsprechenden Einstellungen. Diese können auch später noch bearbeitet werden.";
            #endregion Wizzard

            #region DoWork
            public const string DOWORK_MSG_STATE_USERADD = "Der Benutzer wird angelegt.";
            public const string DOWORK_MSG_STATE_USERADD_NOTESADMINHEAD = "Ein neuer Benutzer wurde angelegt.";
            /// <summary>
            /// Slots in order: {0} user name, {1} email, {2} wedding.
            /// </summary>
            public const string DOWORK_MSG_STATE_USERADD_NOTESADMINBODY = "Ein neuer Benutzer wurde angelegt.\nBenutzername: {0}\nEmail: {1}\nHochzeit: {2}";
            public const string DOWORK_MSG_STATE_USERADD_NOTEUSERHEAD = "Deine Registrierung";
            /// <summary>
            /// Slots in order: {0} user name, {1} password, {2} email, {3} wedding.
            /// </summary>
            public const string DOWORK_MSG_STATE_USERADD_NOTEUSERBODY = "Vielen Dank für deine Registrierung.\n\nDeine Zugangsadten für den WePl lauten wie folgt:\nBenutzername: {0}\nPasswort: {1}\nEmail: {2}\nHochzeit: {3}\n\nMit freundlichen Grüßen.\nDein WePl-Team \n\nBei Fragen steht dir unser Support unter support@planner-help.example zur Verfügung.";
            public const string DOWORK_ERR_STATE_USERADD_MAILEXIST = "Die angegebene Emailadresse ist bereits vorhanden. Bitte gib eine neue an.";
            public const string DOWORK_ERR_STATE_USERADD_USEREXIST = "Der angegebene Benutzernanme ist bereits vergeben. Bitte gib einen neuen an.";
            #endregion DoWork

            #region SelectUser
            public const string SELECTUSER_ERR_USER_WEDDING_DIFFERENT = "Der Benutzer gehört nicht zur ausgewählten Hochzeit. Bitte ändere deine Auswahl.";
            #endregion SelectUser
        }

        public enum Type
        {
            none,
            start,
            happening,
            end
        }


        #endregion Konstante

        #region Global Texts

        // Fehlermeldungen
        public const string MSG_NOTALLFIELDSCOMPLETE = "Es wurden nicht alle erforderlichen Daten eingetragen. Bitte vervollständigen.";
		public const string MSG_NOTACTUALVERSION = "Deine Version des Wedding Planer ist nicht mehr aktuell. Möchtest du das Update jetzt durchführen?\n\nHinweis: Wenn du das Update nicht durchführst, werden einige Funktionen für dich nicht mehr vorhanden sein.";
		public const string MSG_NOITEMSELECTED = "Du musst ein Element auswählen.";
		public const string MSG_WRONGITEMSELECTED = "Bitte wähle ein Element aus, dass auch Sinn macht zu bearbeiten.";
		public const string MSG_ONLYHOTELSEDITABLE = "Bitte wähle ein Hotelzimmer zum editieren aus.";
		public const string MSG_UPDATECOMPLETE = "Die Änderungen wurden erfolgreich übernommen.";
		public const string MSG_UPDATENOTCOMPLETE = "Die Änderungen konnten nicht gespeichert werden.";
		public const string MSG_INSERTCOMPLETE = "Die Daten wurden erfolgreich eingetragen.";
		public const string MSG_INSERTNOTCOMPLETE = "Die Daten konnten nicht gespeichert werden.";

		public const string MSG_USERDEACTIVE = "Dein Benutzerkonto ist momentan deaktiviert. Bitte wende dich an den Admin.";

		public const string MSG_VERSIONUPDATENOTOK = "Das automatische Update ist leider fehlgeschlagen. Bitte versuche es später nochmal erneut.";

        public const string MSG_PLACENOTKNOWN = "unbekannt";

        public const string MSG_NEWPASSWORDNOTCORRECT = "Das Passwort ist nicht bei beiden Eingaben identisch!";

        public const string MSG_LOGIN_WRONGUSER = "Dein Benutzername ist ungültig!";
        public const string MSG_LOGIN_WRONGPW = "Dein Password ist falsch!";
		public const string MSG_LOGIN_WRONGWEDDING = "Du hast nicht die richtige Hochzeit ausgewählt.";
		public const string MSG_LOGIN_WRONGEMAIL = "Du hast nicht die richtige Emailadresse eingegeben.";
		public const string MSG_LOGIN_DEMOEXPIRED = "Der Testzeitraum dieser Hochzeit ist abgelaufen. Ein Login ist nicht mehr möglich. Bitte wende dich an den Admin.";

        /// <summary>
        /// {0} receives the user name; in the body below, {0} is the user name and {1} is the new
        /// password.
        /// </summary>
        public const string RES_EMAILHEADNEWPW = "Das Passwort für {0} wurde zurückgesetzt.";
        public const string RES_EMAILBODYNEWPW = "Das Passwort für den Benutzer {0} wurde zurückgesetzt. Das neue Passwort lautet:\n{1}";

        public const string QST_ASKDELETE = "Der Datensatz wird komplett gelöscht und kann nicht wiederhergestellt werden. Vorgang fortsetzen?";
        public const string QST_ASKABORT = "Soll der Vorgang abgebrochen werden?";
        public const string QST_ASKDELETINGALLLINKS = "Mit dem Befehl löschst du ALLE Zuordnungen. Vorgang durchführen?";
        public const string QST_INSTALLNEWUPDATE = "Die Daten wurden runtergeladen. Das Update wird jetzt installiert";

        public const string QST_DELETETEXT = "Soll die Eingabe gelöscht werden?";

        public const string MSG_KEY_KEYNOTVALID = "Der angegebene Schlüssel ist nicht gültig.";
        public const string MSG_KEY_KEYVALID = "Der angegebene Schlüssel ist gültig. Deine Version ist voll funktionsfähig.";
        public const string MSG_KEY_DEMOKEY = "Deine Version wird als Demo-Version registriert. Wenn du einen Schlüssel erhalten hast trage diesen bitte ein oder registriere deine Version später.\n\nHinweis: Wenn du deine Version nicht registriert werden deine Daten in 7 Tagen gelöscht.";

        public const string MSG_WEDDADD_WEDDALREADYEXIST = "Die Kurzname für die Hochzeit ist bereits vergeben. Bitte ändere die Angabe.";

        /// <summary>
        /// Placement labels in id order 0 to 5. GetPlacement and GetPlacementId map them to and
        /// from their ids, so a change to a label changes which stored text matches which id.
        /// </summary>
        public const string PlacementOpen = "offen";
        public const string PlacementNotNeed = "nicht erforderlich";
        public const string PlacementHuge = "Matratzenlager";
        public const string PlacementGuestBed = "Gästebett";
        public const string PlacementHotel = "Hotel/Pension";
        public const string PlacementUnknown = "Kategorie zu klären";

        /// <summary>
        /// Invitation labels for ids 0 to 3. InvitationStateOpen has the same text as
        /// PlacementOpen, but each belongs to its own lookup.
        /// </summary>
        public const string InvitationStateOpen = "offen";
        public const string InvitationStateInvited = "eingeladen";
        public const string InvitationStateCancel = "abgesagt";
        public const string InvitationStateAgreed = "zugesagt";

        public const string Trenner = "-----";

        public const string NoDataExist = "keine Daten vorhanden";
        /// <summary>
        /// Stored rights strings; they are the Rights member names written out as text.
        /// </summary>
        public const string NORIGHTS = "none";
        public const string LIMITEDRIGHTS = "limited";
        public const string FULLRIGHTS = "full";

        public const string sVersion = "3.1.4.6";
        public const string sVersionDate = "02.03.08 17:30";

        // Länge des Rechtestrings in der Datenbank
        public const int iPERMSTRINGLENGTH = 100;

		#endregion

		#region Variablen

        static public int AutoUpdateIntervall = 0;
		/// <summary>
		/// Session-wide objects, one each for the whole process, created when Globals is
		/// initialized before its first use.
		/// </summary>
		static public User User = new User();

		static public Wedding Wedding = new Wedding();

		/// <summary>
		/// The single connection that every caller shares, GetAllWeddings included.
		/// </summary>
		static public MySqlConnect MySqlCon = new MySqlConnect();

        /// <summary>
        /// The same object that Communication.getInstance returns everywhere, so the flags written
        /// by ProcessDlgShow and ProcessDlgClose are visible to any code that calls getInstance.
        /// </summary>
        static public Communication ComObj = Communication.getInstance();

        /// <summary>
        /// SendEmail sends all mail through this instance.
        /// </summary>
        static public WePlWebService WeplWebService = new WePlWebService();

		#endregion

		#region Methoden

        /// <summary>
		/// läd alle hochzeiten in die Combox
		/// </summary>
		/// <param name="Cmb_Wedding">Combobox</param>
		static public void GetAllWeddings(ref TorvovioDropDown Cmb_Wedding)
		{
            // Overload for callers that do not need the ids; the id list is filled and then
            // discarded.
            ArrayList IdList = new ArrayList();
            GetAllWeddings(ref Cmb_Wedding, ref IdList);
		}

        /// <summary>
        /// Fills the drop-down with wedding names sorted by name and Wedding_ID with their ids at
        /// the same positions, so the drop-down's SelectedIndex indexes directly into Wedding_ID.
        /// Example: rows (Anna, 7) and (Ben, 3) give the items Anna and Ben and the ids 7 and 3.
        /// </summary>
        static public void GetAllWeddings(ref TorvovioDropDown Cmb_Wedding, ref ArrayList Wedding_ID)
        {
            // Null arguments throw here, outside the try block, so they reach the caller instead
            // of showing a message box.
            if (Cmb_Wedding == null)
            {
                throw new Exception("Cmb_Wedding is null");
            }

            if (Wedding_ID == null)
            {
                throw new Exception("Wedding_ID is null");
            }

            // Both lists are cleared before the query, so a failed or empty query leaves them
            // empty rather than holding old entries.
            Cmb_Wedding.Items.Clear();
            Wedding_ID.Clear();

            // Errors from the query or the id conversion are shown in a message box and not
            // rethrown, so the caller sees the same result as for an empty table.
            try
            {
                DataTable Table = MySqlCon.ReturnCmd("SELECT name,id FROM global_weddings ORDER BY name");


                // falls keine verbindung besteht nicht den rest ausführen
                if (Table != null)
                {
                    foreach (DataRow Dr in Table.Rows)
                    {
                        Cmb_Wedding.Items.Add(Dr["name"].ToString());
                        // The id passes through ToString and Convert.ToInt32, so a non-numeric or
                        // empty id throws FormatException, ends the loop and leaves the lists
                        // filled only up to the previous row.
                        Wedding_ID.Add(Convert.ToInt32(Dr["id"].ToString()));
                    }

                    // A wedding is preselected only when exactly one exists; with none or several,
                    // nothing is selected.
                    if (Cmb_Wedding.Items.Count == 1)
                    {
                        Cmb_Wedding.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message,"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// gibt den MD5Hash eines Strings zurück
		/// </summary>
		/// <param name="sInput">String</param>
		/// <returns>String</returns>
		static public string GetMD5Hash(string sInput)
		{
			// Hashziel erstellen
			MD5 md5Hash = MD5.Create();
			// Hash berechnen
			byte[] hash = md5Hash.ComputeHash(Encoding.Default.GetBytes(sInput));
			// zurückgegeben Wert erstellen
			StringBuilder sb = new StringBuilder();

			// für alle zeichen
			for (int i = 0; i < hash.Length; i++)
			{
				// hinzufügen
				sb.Append(hash[i].ToString("x2"));
			}

			// Each byte becomes two lowercase hex digits, so the result always has 32 characters;
			// for example, a byte of 10 is written as 0a.
			return sb.ToString();
		}

		/// <summary>
		/// besonderer var die typen umzuwandeln
		/// </summary>
		/// <param name="sEnum">String mit der Bezeichnung des Enum</param>
		/// <param name="EnumType">Typ des Enum</param>
		/// <returns></returns>
		static public object StringToEnum(string sEnum, System.Type EnumType)
		{
			// suchen nach dem entsprechenden enwert
			foreach( FieldInfo f in EnumType.GetFields() )
			{
				// wenn übereinstimmung vorliegt
				if (f.Name.ToLower() == sEnum.ToLower())
				{
					// zurückgeben des Wertes
					return f.GetValue(null);
				}
			}
			// falls nichts gefunden wurde fehler werfen
			throw new Exception(String.Format("Can't convert {0} to{1}", sEnum, EnumType.ToString()));
		}

        /// <summary>
        /// Runs on the worker thread that ProcessDlgShow starts. ShowDialog blocks that thread and
        /// runs the dialog's message loop until the dialog closes.
        /// </summary>
        private static void ProcessDlg()
        {
            // dialog erstellen
            Process ProcessDialog = new Process();
            // dialog anzeigen
            ProcessDialog.ShowDialog();
        }

        /// <summary>
        /// A Max above 0 turns on a progress bar that runs from 0 to Max, so Max 5 gives five
        /// steps; a Max of 0 or less shows the dialog without a bar. The state is reset before the
        /// dialog appears, so it never starts with progress from an earlier run.
        /// </summary>
        static public void ProcessDlgShow(int Max)
        {
            // showdle variable auf true setzen
            ComObj.bShowProcessState = true;
            // wenn fortschrittsbalken und max angezeigt werden soll
            if (Max > 0)
                ComObj.bShowProgressBar = true;
            else
                ComObj.bShowProgressBar = false;    // wenn nicht muss dieser ausgeknipst sein
            // startwerte senden
            ComObj.iProgressBarState = 0;
            ComObj.iProgressBarStateMax = Max;
            // unter Mono stürzen zwei Threads mit Fenstern ab: dort zeigt ihn der aufrufende Thread sofort, ohne zu warten
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                // ein noch offener dialog, dessen timer das schließen noch nicht gesehen hat, wird weiter benutzt
                if (Application.OpenForms["Process"] == null)
                {
                    // Created on the caller's thread, so it has no message loop of its own and is
                    // drawn only when that thread processes messages, for example through the
                    // DoEvents call below.
                    Process ProcessDialog = new Process();
                    // maus und tastatur an die schon offenen fenster verwirft er, solange er steht: ohne mono ist deren thread beschäftigt
                    ProcessDialog.BusyForms.AddRange(Application.OpenForms.Cast<Form>());
                    // Nothing in this method removes the filter again.
                    Application.AddMessageFilter(ProcessDialog);
                    ProcessDialog.Show();
                }
                // zeichnen lassen, bevor der aufrufer weiterarbeitet
                Application.DoEvents();
                // Returns without starting a thread, so under Mono the dialog runs on the caller's
                // thread.
                return;
            }
            // dialog in einem thread starten
            ThreadStart DlgStart = new ThreadStart(ProcessDlg);
            // Each call starts a new foreground thread, so two calls without a close between them
            // open two dialogs. The thread also keeps the process alive until its dialog closes.
            Thread WorkerThread = new Thread(DlgStart);
            // starten
            WorkerThread.Start();
        }

        /// <summary>
        /// Does not close any form directly; on both paths the dialog stays open until it sees that
        /// the flag is false.
        /// </summary>
        static public void ProcessDlgClose()
        {
            // schließen des dialoges
            ComObj.bShowProcessState = false;
        }

        /// <summary>
        /// Expects a NumericUpDown as sender, and any other sender throws InvalidCastException.
        /// Text that does not parse is left unchanged; a parsed value outside the range is clamped,
        /// so typing 150 with a Maximum of 100 sets Value to 100.
        /// </summary>
        static public void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // getippte zahl übernehmen: mono verwirft sie beim verlassen, wenn sie nicht mit enter bestätigt wurde
            NumericUpDown Num = (NumericUpDown)sender;
            decimal Typed;
            // Parsed with the current culture, so the decimal separator follows the system
            // settings.
            if (decimal.TryParse(Num.Text, out Typed))
                Num.Value = Math.Min(Math.Max(Typed, Num.Minimum), Num.Maximum);
        }

        static public string DateTimeMySql()
        { 
            return DateTimeMySql(DateTime.Now);
        }

        static public string DateTimeMySql(DateTime Date)
        {
            // 24-hour format with the year first, the layout MySQL uses for DATETIME values; for
            // example, 5:30 pm is written as 17:30:00 in the time part.
            return Date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Uses the fixed no-reply sender and the fixed admin recipient.
        /// </summary>
        static public bool SendEmail(string Head, string Text)
        {
            return Globals.SendEmail("noreplay@planner-help.example", "admin@planner-help.example", Head, Text);
        }

        /// <summary>
        /// Same fixed sender, with a recipient chosen by the caller.
        /// </summary>
        static public bool SendEmail(string Recipient, string Head, string Text)
        {
            return Globals.SendEmail("noreplay@planner-help.example", Recipient, Head, Text);
        }

        /// <summary>
        /// Any exception from the web service is shown in a message box and turned into false; true
        /// only means the call returned without throwing.
        /// </summary>
        static public bool SendEmail(string Sender, string Recipient, string Head, string Text)
        {
            try
            {
                WeplWebService.SendMail(Sender, Recipient, Head, Text);

                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Ids without a label, such as -1 or 6, return an empty string.
        /// </summary>
        public static string GetPlacement(int iId)
        {
            //0 offen, 1 nicht nötig, 2 im Lager, 3 im Gästezimmer, 4 im Hotelzimmer, 5 sonstwo
            string result = string.Empty;

            switch (iId)
            {
                case 0:
                    result = PlacementOpen;
                    break;

                case 1:
                    result = PlacementNotNeed;
                    break;

                case 2:
                    result = PlacementHuge;
                    break;

                case 3:
                    result = PlacementGuestBed;
                    break;

                case 4:
                    result = PlacementHotel;
                    break;

                case 5:
                    result = PlacementUnknown;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Needs an exact, case-sensitive match with one of the six labels; any other text gives
        /// -1. For each of the six labels, GetPlacement(GetPlacementId(label)) returns the same
        /// label.
        /// </summary>
        public static int GetPlacementId(string sUnterbringung)
        {
            int result = -1;

            switch (sUnterbringung)
            {
                case PlacementOpen:
                    result = 0;
                    break;

                case PlacementNotNeed:
                    result = 1;
                    break;

                case PlacementHuge:
                    result = 2;
                    break;

                case PlacementGuestBed:
                    result = 3;
                    break;

                case PlacementHotel:
                    result = 4;
                    break;

                case PlacementUnknown:
                    result = 5;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Any text other than the four invitation labels gives -1, a placement label such as
        /// Hotel/Pension included.
        /// </summary>
        public static int GetInvitationStateId(string sInvitationState)
        {
            // offen->0 eingeladen->1 abgesagt->2 zugesagt->3
            int result = -1;

            switch (sInvitationState)
            {
                case InvitationStateOpen:
                    result = 0;
                    break;

                case InvitationStateInvited:
                    result = 1;
                    break;

                case InvitationStateCancel:
                    result = 2;
                    break;

                case InvitationStateAgreed:
                    result = 3;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Ids outside 0 to 3 return an empty string, which GetInvitationStateId maps back to -1.
        /// </summary>
        public static string GetInvitationState(int iInvitationStateId)
        {
            // offen->0 eingeladen->1 abgesagt->2 zugesagt->3

            string result = string.Empty;

            switch (iInvitationStateId)
            {
                case 0:
                    result = InvitationStateOpen;
                    break;

                case 1:
                    result = InvitationStateInvited;
                    break;

                case 2:
                    result = InvitationStateCancel;
                    break;

                case 3:
                    result = InvitationStateAgreed;
                    break;
            }

            return result;
        }
		#endregion
    }
}
