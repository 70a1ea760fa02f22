/*
 * Main window of the planner: once the login dialog succeeds, it records the login and offers an
 * update that it fetches from the database and an FTP server. It then loads the wedding record,
 * the event dates for a countdown and the task list, and enables links according to the user's
 * permissions. A timer refreshes the countdown to the date picked in the combo box on every tick;
 * when an auto-update interval is set, it also reloads all data after that much time has
 * accumulated. Shared state lives in Globals (user, permissions, wedding, database connection) and
 * in the ComObj progress instance. Task rows carry hidden columns that the edit, delete and finish
 * handlers read back. The notes and administration panels close each other when opened.
 */
using ZennoLin.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ZennoLin
{
	public class Form1 : Form
	{
		/// <summary>
		/// Set by SetOnline and SetOffline; CallMessageCenter refuses to open the message center
		/// while this is false.
		/// </summary>
		private bool bOnline;

		/// <summary>
		/// The four task counters are reset to zero and recounted by MakeColors on each call, then
		/// written to the statistics labels; a task lands in exactly one of them.
		/// </summary>
		private int iDue;

		private int iOverdue;

		private int iOpen;

		private int iComplete;

		/// <summary>
		/// Sum of timer1.Interval added on each tick since the last automatic reload; reset to 0
		/// when that reload runs.
		/// </summary>
		private int TimeElapsed;

		/// <summary>
		/// Event dates filled by LoadCounter at the same index as their names in comboBox1, so
		/// comboBox1_SelectedIndexChanged can look a date up by the selected index.
		/// </summary>
		private ArrayList Dates = new ArrayList();

		/// <summary>
		/// Shared instance whose progress counters and bShowProcessState flag CheckForUpdate
		/// advances and clears while an update runs.
		/// </summary>
		private Communication ComObj = Communication.getInstance();

		/// <summary>
		/// Stays -1 unless the int constructor is used; it is passed unchanged to the Login dialog.
		/// </summary>
		private int NewWeddingId = -1;

		/// <summary>
		/// True while the planning links are visible, which matches their designer state;
		/// GuestPlanList_Click flips it.
		/// </summary>
		private bool bCollapsed = true;

		/// <summary>
		/// True while the notes panel is hidden (backNotesBox starts invisible), the opposite sense
		/// of the other two flags.
		/// </summary>
		private bool bCollapsedNotes = true;

		/// <summary>
		/// True while the administration links are visible; ElseBtn_Click flips it.
		/// </summary>
		private bool bCollapsedElseBtn = true;

		/// <summary>
		/// First command-line argument, or empty; handed to the Login dialog.
		/// </summary>
		private string sCmdLineParam = string.Empty;

		private IContainer components;

		private GroupBox groupBox1;

		private Timer timer1;

		private Label label3;

		private ComboBox comboBox1;

		private Label label18;

		private Label label1;

		private Label label9;

		/// <summary>
		/// Countdown boxes filled by SetTimes: textBox10/9/8/7 show days, hours, minutes and
		/// seconds; textBox13/12/11 show total hours, minutes and seconds; textBox16 shows total
		/// seconds.
		/// </summary>
		private Torvovio.Forms.TorvovioTextBox textBox16;

		private Torvovio.Forms.TorvovioTextBox textBox13;

		private Torvovio.Forms.TorvovioTextBox textBox7;

		private DateTimePicker dateTimePicker1;

		private Torvovio.Forms.TorvovioTextBox textBox12;

		private Label label2;

		private Label label10;

		private Torvovio.Forms.TorvovioTextBox textBox10;

		private Label label15;

		private Label label12;

		private Label label11;

		private Label label13;

		private Label label14;

		private Torvovio.Forms.TorvovioTextBox textBox9;

		private Torvovio.Forms.TorvovioTextBox textBox8;

		private Torvovio.Forms.TorvovioTextBox textBox11;

		private GroupBox groupBox2;

		private Button btnTaskEdit;

		private Button btnTaskDelete;

		private Button btnTaskAdd;

		/// <summary>
		/// Each task row holds sub-items in this order: task, due as dd.MM.yy, responsible, notes,
		/// finished flag, id, access. The last three columns have width 0, so they are hidden but
		/// still read by MakeColors and the task handlers.
		/// </summary>
		private ListView LstToDo;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		/// <summary>
		/// Items are indexed positionally elsewhere: 0 is the Offline label, 1 the Online label and
		/// 2 the Refresh label.
		/// </summary>
		private StatusStrip statusStrip1;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private ColumnHeader columnHeader9;

		private ToolStripStatusLabel MessageCenterLabel;

		private ToolStripStatusLabel toolStripStatusLabel4;

		private ToolStripStatusLabel toolStripStatusLabel5;

		private ToolStripStatusLabel toolStripStatusLabel6;

		private GroupBox groupBox4;

		private Label label16;

		private Label label7;

		private Label label6;

		private Label label5;

		private Label label4;

		private Button GuestPlanList;

		private PictureBox TpdListBack;

		private LinkLabel GuestListLink;

		private LinkLabel GuestListLinkPic;

		private ImageList imageList2;

		private LinkLabel TaskManagementLink;

		private LinkLabel TaskManagementLinkPic;

		private PictureBox pictureBox1;

		private Button ElseBtn;

		private LinkLabel BedLocationEditLinkPic;

		private LinkLabel BedLocationEditLink;

		private LinkLabel OptionsEditLink;

		private LinkLabel OptionsEditLinkPic;

		private ColumnHeader columnHeader1;

		private LinkLabel UserPermissionsLink;

		private LinkLabel UserPermissionsLinkPic;

		private LinkLabel TimeTableEditLink;

		private LinkLabel TimeTableEditLinkPic;

		private ImageList imageList1;

		private LinkLabel WePlAdminLink;

		private LinkLabel WePlAdminLinkPic;

		private ToolStripStatusLabel toolStripStatusLabel3;

		private ToolStripStatusLabel toolStripStatusLabel7;

		private LinkLabel DatesLocationsEditLink;

		private LinkLabel DatesLocationsEditLinkPic;

		private ToolStripStatusLabel HomepageBrowse;

		private Button btnNotes;

		private PictureBox backNotesBox;

		private LinkLabel lnkNotesEditPic;

		private LinkLabel lnkNotesEdit;

		private LinkLabel lnkCostsCalc;

		private LinkLabel lnkCostsCalcPic;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem toolStripItemAdd;

		private ToolStripMenuItem toolStripItemEdit;

		private ToolStripMenuItem toolStripItemDelete;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem toolStripItemFinished;

		private Button btnTaskFinish;

		/// <summary>
		/// Startup constructor; any arguments after the first are ignored.
		/// </summary>
		public Form1(string[] args)
		{
			if (args.Length > 0)
			{
				this.sCmdLineParam = args[0];
			}
			this.NewWeddingId = -1;
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens the form for a given wedding id, which the Login dialog receives in place of a
		/// command-line parameter.
		/// </summary>
		public Form1(int NewWeddingId)
		{
			this.NewWeddingId = NewWeddingId;
			this.sCmdLineParam = string.Empty;
			this.InitializeComponent();
		}

		/// <summary>
		/// Splits the time left until dateTimePicker1 into two breakdowns plus a grand total. For 3
		/// days 4 h 5 min 6 s it shows 3/4/5/6, then 76/5/6, then 273906.
		/// </summary>
		private void SetTimes()
		{
			try
			{
				this.SuspendLayout();
				// Once the date has passed, the span is negative; the (long) casts truncate toward
				// zero, so -1.5 days shows -1.
				TimeSpan tsRemaining = this.dateTimePicker1.Value.Subtract(DateTime.Now);
				this.textBox10.Text = ((long)tsRemaining.TotalDays).ToString();
				this.textBox9.Text = tsRemaining.Hours.ToString();
				this.textBox8.Text = tsRemaining.Minutes.ToString();
				this.textBox7.Text = tsRemaining.Seconds.ToString();
				this.textBox13.Text = ((long)tsRemaining.TotalHours).ToString();
				this.textBox12.Text = tsRemaining.Minutes.ToString();
				this.textBox11.Text = tsRemaining.Seconds.ToString();
				this.textBox16.Text = ((long)tsRemaining.TotalSeconds).ToString();
				this.ResumeLayout();
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Runs on every timer1 tick, so the countdown is redrawn at the designer interval.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			this.SetTimes();
			// An interval of 0 turns auto-reload off and leaves TimeElapsed untouched. Otherwise
			// elapsed time grows by one Interval per tick, and the reload fires on the first tick
			// after the sum exceeds the setting.
			if (Globals.AutoUpdateIntervall != 0 && this.TimeElapsed > Globals.AutoUpdateIntervall)
			{
				// Calls the data-reloading Refresh(object, EventArgs) overload, not
				// Control.Refresh.
				this.Refresh(this, null);
				this.TimeElapsed = 0;
				this.statusStrip1.Refresh();
			}
			else if (Globals.AutoUpdateIntervall != 0)
			{
				this.TimeElapsed += this.timer1.Interval;
			}
		}

		/// <summary>
		/// Colours each task row by due state and tallies the counts. A row not marked "ja" is red
		/// if its due date has passed, dark orange if the date falls within one month from now, and
		/// green otherwise; rows marked "ja" are black. Every second row (index 1, 3, 5, ...) also
		/// gets a Cornsilk background. A row with missing sub-items throws, and the error is shown
		/// in a message box.
		/// </summary>
		private void MakeColors()
		{
			this.iDue = 0;
			this.iOverdue = 0;
			this.iOpen = 0;
			this.iComplete = 0;
			try
			{
				bool bAlternate = false;
				int i = 0;
				while (this.LstToDo.Items.Count > i)
				{
					// LoadToDos stores two-digit years, so Insert at Length-2 turns dd.MM.yy into
					// dd.MM.20yy before Convert.ToDateTime parses it with the current culture.
					if (DateTime.Now > Convert.ToDateTime(this.LstToDo.Items[i].SubItems[1].Text.Insert(this.LstToDo.Items[i].SubItems[1].Text.Length - 2, "20")) && this.LstToDo.Items[i].SubItems[4].Text != "ja")
					{
						this.LstToDo.Items[i].ForeColor = Color.Red;
						this.iOverdue++;
					}
					else if (DateTime.Now.AddMonths(1) > Convert.ToDateTime(this.LstToDo.Items[i].SubItems[1].Text.Insert(this.LstToDo.Items[i].SubItems[1].Text.Length - 2, "20")) && this.LstToDo.Items[i].SubItems[4].Text != "ja")
					{
						this.LstToDo.Items[i].ForeColor = Color.DarkOrange;
						this.iDue++;
					}
					else if (this.LstToDo.Items[i].SubItems[4].Text != "ja")
					{
						this.LstToDo.Items[i].ForeColor = Color.MediumSeaGreen;
						this.iOpen++;
					}
					else if (this.LstToDo.Items[i].SubItems[4].Text == "ja")
					{
						this.LstToDo.Items[i].ForeColor = Color.Black;
						this.iComplete++;
					}
					// bAlternate starts false, so row 0 keeps its background and row 1 is the
					// first one shaded.
					if (bAlternate)
					{
						bAlternate = false;
						this.LstToDo.Items[i].BackColor = Color.Cornsilk;
					}
					else
					{
						bAlternate = true;
					}
					i++;
				}
				// The total is the sum of the four tallies, which equals the number of rows
				// processed.
				int iTotal = this.iComplete + this.iOpen + this.iDue + this.iOverdue;
				this.label4.Text = iTotal + " gesamt";
				this.label5.Text = this.iOverdue + " überfällig";
				this.label6.Text = this.iDue + " fällig";
				this.label7.Text = this.iOpen + " offen";
				this.label16.Text = this.iComplete + " erledigt";
			}
			catch (Exception ex)
			{
				MessageBox.Show("Folgender Fehler tritt in MakeColors() auf:\n" + ex.Message);
			}
		}

		/// <summary>
		/// Shows the Offline status item, hides Online and disables Refresh, then disables the
		/// planning and options links. SetPermissions may re-enable those links later.
		/// </summary>
		private void SetOffline()
		{
			this.statusStrip1.Items[1].Visible = false;
			this.statusStrip1.Items[0].Visible = true;
			this.statusStrip1.Items[2].Enabled = false;
			this.GuestListLink.Enabled = false;
			this.GuestListLinkPic.Enabled = false;
			this.TaskManagementLink.Enabled = false;
			this.TaskManagementLinkPic.Enabled = false;
			this.OptionsEditLink.Enabled = false;
			this.OptionsEditLinkPic.Enabled = false;
			this.BedLocationEditLink.Enabled = false;
			this.BedLocationEditLinkPic.Enabled = false;
			this.bOnline = false;
		}

		/// <summary>
		/// Reverse of SetOffline; LoadToDos calls it after a load that did not throw.
		/// </summary>
		private void SetOnline()
		{
			this.statusStrip1.Items[1].Visible = true;
			this.statusStrip1.Items[0].Visible = false;
			this.statusStrip1.Items[2].Enabled = true;
			this.GuestListLink.Enabled = true;
			this.GuestListLinkPic.Enabled = true;
			this.TaskManagementLink.Enabled = true;
			this.TaskManagementLinkPic.Enabled = true;
			this.OptionsEditLink.Enabled = true;
			this.OptionsEditLinkPic.Enabled = true;
			this.BedLocationEditLink.Enabled = true;
			this.BedLocationEditLinkPic.Enabled = true;
			this.bOnline = true;
		}

		private void LoadXml()
		{
		}

		/// <summary>
		/// Reloads the countdown events for the current wedding into Dates and comboBox1, which
		/// also drops the designer's sample entries.
		/// </summary>
		private void LoadCounter()
		{
			try
			{
				this.Dates.Clear();
				this.comboBox1.Items.Clear();
				// Rows are sorted by countdown, then event date, then name, so index 0 becomes the
				// default selection.
				DataTable dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_dates where id_wedding = " + Globals.User.WeddingId + " ORDER BY countdown, eventdate, name");
				if (dataTable != null)
				{
					foreach (DataRow dataRow in dataTable.Rows)
					{
						// The date is converted before either Add runs, so a row with a bad date
						// is skipped entirely and the two lists stay index-aligned.
						try
						{
							this.Dates.Add(Convert.ToDateTime(dataRow["eventdate"]));
							this.comboBox1.Items.Add(dataRow["name"].ToString());
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.SetOffline();
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Setting SelectedIndex raises SelectedIndexChanged, which copies the first date into
			// dateTimePicker1. The step also runs after a failed query if older items remain.
			if (this.comboBox1.Items.Count > 0)
			{
				this.comboBox1.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Reloads the task list for the current wedding according to the view right. It then
		/// recolours the rows and marks the form online, or offline if the query throws.
		/// </summary>
		private void LoadToDos()
		{
			// Removes the designer's empty rows as well as earlier data.
			this.LstToDo.Items.Clear();
			this.LstToDo.BeginUpdate();
			DataTable dataTable = null;
			try
			{
				// Full view loads every task; limited view loads only tasks whose access is
				// 'full'. Any other right leaves dataTable null, so the list stays empty.
				if (Globals.User.Perms.ToDoList_View == Globals.Rights.full)
				{
					dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_tasks WHERE id_wedding = " + Globals.User.WeddingId + " ORDER BY isfinished desc, due asc, task");
				}
				else if (Globals.User.Perms.ToDoList_View == Globals.Rights.limited)
				{
					dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_tasks WHERE access = 'full' AND id_wedding = " + Globals.User.WeddingId + " ORDER BY isfinished desc, due asc, task");
				}
				if (dataTable != null)
				{
					int i = 0;
					foreach (DataRow dataRow in dataTable.Rows)
					{
						try
						{
							// Items.Add runs first in each iteration, so Items[i] is the row just
							// added, and i advances even when a later sub-item conversion fails.
							this.LstToDo.Items.Add(dataRow["task"].ToString());
							this.LstToDo.Items[i].SubItems.Add(Convert.ToDateTime(dataRow["due"]).Date.ToString("dd.MM.yy"));
							this.LstToDo.Items[i].SubItems.Add(dataRow["responsible"].ToString());
							this.LstToDo.Items[i].SubItems.Add(dataRow["notes"].ToString());
							this.LstToDo.Items[i].SubItems.Add(dataRow["isfinished"].ToString());
							this.LstToDo.Items[i].SubItems.Add(dataRow["id"].ToString());
							this.LstToDo.Items[i].SubItems.Add(dataRow["access"].ToString());
						}
						catch
						{
						}
						i++;
					}
				}
				// MakeColors runs before the placeholder row is added, so it never sees that row.
				this.MakeColors();
				this.SetOnline();
			}
			catch (Exception ex)
			{
				this.SetOffline();
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// EndUpdate sits outside the try, so it runs on both paths and pairs with BeginUpdate.
			this.LstToDo.EndUpdate();
			// The placeholder row has no sub-items; edit, delete or finish on it throws and shows
			// the no-selection message.
			if (this.LstToDo.Items.Count == 0)
			{
				this.LstToDo.Items.Add("Keine Elemente vorhanden");
			}
		}

		/// <summary>
		/// Loads the wedding row for the user's wedding id into Globals.Wedding and hides the
		/// homepage item when the wedding has no URL.
		/// </summary>
		private void LoadWedding()
		{
			try
			{
				DataTable dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_weddings WHERE id =" + Globals.User.WeddingId);
				// When no row matches, Globals.Wedding keeps its previous object.
				if (dataTable.Rows.Count > 0)
				{
					DataRow dataRow = dataTable.Rows[0];
					Globals.Wedding = new Wedding(dataRow);
				}
				if (Globals.Wedding.Url == string.Empty)
				{
					this.HomepageBrowse.Visible = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Shows the progress dialog and runs the loaders in order. The wedding loads first because
		/// later code such as CheckForNewMessage reads Globals.Wedding. Closing the dialog is left
		/// to the caller.
		/// </summary>
		private void LoadAllData()
		{
			try
			{
				Globals.ProcessDlgShow(0);
				this.LoadWedding();
				this.LoadXml();
				this.LoadCounter();
				this.LoadToDos();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Runs once the form is first displayed and drives the whole startup through the Login
		/// dialog.
		/// </summary>
		private void Form1_Shown(object sender, EventArgs e)
		{
			try
			{
				Login login = new Login(this.sCmdLineParam, this.NewWeddingId);
				if (login.ShowDialog() == DialogResult.OK)
				{
					this.SetLastLogin();
					// CheckForUpdate can end the process after starting the updater, in which case
					// no data is loaded here.
					this.CheckForUpdate();
					this.LoadAllData();
					this.CheckForOldWeddings();
					if (Globals.User.Group == "Brautpaar")
					{
						this.CheckForNewMessage();
					}
				}
				else
				{
					// Closes the main form when login is not confirmed.
					this.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Runs on both the login and the cancel path, then closes the progress dialog opened
			// during loading.
			this.SetPermissions();
			Globals.ProcessDlgClose();
		}

		/// <summary>
		/// Overload distinct from Control.Refresh(); it is wired to the Refresh status item and
		/// called by timer1_Tick. It repeats the update check, the data load and the permission
		/// pass.
		/// </summary>
		private void Refresh(object sender, EventArgs e)
		{
			try
			{
				this.CheckForUpdate();
				this.LoadAllData();
				this.SetPermissions();
				if (Globals.User.Group == "Brautpaar")
				{
					this.CheckForNewMessage();
				}
				Globals.ProcessDlgClose();
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Sets both message icons to the unread-mail image when another user of this wedding has
		/// left an unread message; user id 0 or below is excluded.
		/// </summary>
		private void CheckForNewMessage()
		{
			try
			{
				// The icons are reset first, so they return to the plain image once nothing is
				// unread.
				this.toolStripStatusLabel6.Image = Resources.email;
				this.MessageCenterLabel.Image = Resources.email;
				DataTable dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_messages WHERE id_user != " + Globals.User.Id.ToString() + " AND id_user > 0 AND id_wedding = " + Globals.Wedding.Id + " AND `read` = 'false' AND type = 'message'");
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					this.toolStripStatusLabel6.Image = Resources.NewMail;
					this.MessageCenterLabel.Image = Resources.NewMail;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Stores the login time and this client's version and version date on the user's row.
		/// </summary>
		private void SetLastLogin()
		{
			try
			{
				Globals.MySqlCon.DoNoReturnCmd("Update global_user SET lastlogin='" + Globals.DateTimeMySql() + "',wepl_version = '" + Globals.sVersion + "' ,wepl_date = '" + Globals.sVersionDate + "'  WHERE id = '" + Globals.User.Id + "'");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Shows the date stored at the same index as the selected name. When nothing is selected
		/// the index is -1, and the lookup throws and is only traced.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.dateTimePicker1.Value = Convert.ToDateTime(this.Dates[this.comboBox1.SelectedIndex]);
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex.Message);
			}
		}

		private void toolStripStatusLabel4_Click(object sender, EventArgs e)
		{
			try
			{
				AboutWePl aboutWePl = new AboutWePl();
				aboutWePl.ShowDialog();
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Fetches one file over FTP into the updates folder under the working directory. It
		/// returns false on success and true on any failure, so the result reads as "try again" in
		/// CheckForUpdate's retry loop.
		/// </summary>
		private bool Download(string filePath, string fileName)
		{
			FtpWebRequest ftpWebRequest = null;
			System.IO.FileStream FileStream = null;
			FtpWebResponse ftpWebResponse = null;
			System.IO.Stream stream = null;
			bool result;
			try
			{
				// Creates updates/filePath if needed; CheckForUpdate passes an empty filePath, so
				// files go straight into updates.
				string path = Path.Combine(Directory.GetCurrentDirectory(), "updates", filePath);
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				// filePath and fileName are joined without a separator. FileMode.Create truncates
				// any earlier copy of the file.
				FileStream = new System.IO.FileStream(Path.Combine(Directory.GetCurrentDirectory(), "updates", filePath + fileName), System.IO.FileMode.Create);
				ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + ConfigurationManager.AppSettings["Server"] + "/" + filePath + fileName));
				ftpWebRequest.Method = "RETR";
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);
				ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				stream = ftpWebResponse.GetResponseStream();
				// The file is copied in 2048-byte chunks until Read returns 0 at the end of the
				// stream.
				int iBufferSize = 2048;
				byte[] buffer = new byte[iBufferSize];
				int iRead = stream.Read(buffer, 0, iBufferSize);
				while (iRead > 0)
				{
					FileStream.Write(buffer, 0, iRead);
					iRead = stream.Read(buffer, 0, iBufferSize);
				}
				// False marks success.
				result = false;
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex.Message);
				// True marks failure, which makes the caller try again.
				result = true;
			}
			finally
			{
				// Streams and the response are closed whether or not the transfer succeeded.
				if (stream != null)
				{
					stream.Close();
				}
				if (FileStream != null)
				{
					FileStream.Close();
				}
				if (ftpWebResponse != null)
				{
					ftpWebResponse.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Lists the FTP root's names using NLST. For reply lines "a" and "b", the builder holds
		/// "a\nb\n", the trailing newline is cut, and the split yields ["a","b"].
		/// </summary>
		public string[] GetFileList()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string[] result;
			try
			{
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + ConfigurationManager.AppSettings["Server"] + "/"));
				ftpWebRequest.UseBinary = true;
				ftpWebRequest.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);
				ftpWebRequest.Method = "NLST";
				WebResponse response = ftpWebRequest.GetResponse();
				StreamReader streamReader = new StreamReader(response.GetResponseStream());
				string sLine = streamReader.ReadLine();
				while (sLine != null)
				{
					sb.Append(sLine);
					sb.Append("\n");
					sLine = streamReader.ReadLine();
				}
				// On an empty listing, LastIndexOf returns -1 and Remove throws, so the method
				// shows the error and returns null.
				sb.Remove(sb.ToString().LastIndexOf('\n'), 1);
				streamReader.Close();
				response.Close();
				result = sb.ToString().Split(new char[]
				{
					'\n'
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Compares the database's newest version row with this client. If the user accepts, it
		/// downloads the listed files and hands them to the updater executable. If the user
		/// declines, it revokes the permissions of every module named as changed.
		/// </summary>
		private void CheckForUpdate()
		{
			try
			{
				try
				{
					// The version test is a comparison of strings done by the database; rows come
					// highest id first, so row 0 is the newest entry.
					DataTable dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_options WHERE actual_version > '" + Globals.sVersion + "' ORDER BY id desc");
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						DataRow dataRow = dataTable.Rows[0];
						if (dataRow["actual_version"].ToString() != Globals.sVersion || dataRow["date"].ToString() != Globals.sVersionDate)
						{
							// The progress dialog is closed before the question box and reopened
							// with state 11 if the user agrees.
							Globals.ProcessDlgClose();

                            //Update wenn der Benutzer die Frage bejaht:
							if (MessageBox.Show(Globals.MSG_NOTACTUALVERSION, "Version veraltet", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								Globals.ProcessDlgShow(11);
								string sFiles = string.Empty;
								System.Collections.ArrayList FileList = new System.Collections.ArrayList();
								// Every newer row's changed-file list is concatenated, each
								// followed by "; ".
								foreach (DataRow drVersion in dataTable.Rows)
								{
									sFiles += drVersion["files_changed"].ToString();
									sFiles += "; ";
								}
								// The updater executable is added when it is missing locally, so
								// it is downloaded with the rest.
								if (!System.IO.File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Torvovio.Updater.exe")))
								{
									sFiles += "Torvovio.Updater.exe; ";
								}
								// Each pass cuts one entry up to the next "; ", which every chunk
								// ends with, so the loop ends. Rows "a.dll; b.exe" and "b.exe"
								// yield FileList [a.dll, b.exe]; an empty files_changed adds an
								// empty entry.
								while (sFiles.Length > 0)
								{
									string sFile = sFiles.Substring(0, sFiles.IndexOf("; "));
									sFiles = sFiles.Remove(0, sFiles.IndexOf("; ") + 2);
									if (FileList.IndexOf(sFile) == -1)
									{
										FileList.Add(sFile);
									}
								}
								ComObj.iProgressBarState++;
								// An old updates folder is deleted so only this run's downloads
								// remain in it.
								if (Directory.Exists(Path.Combine(Directory.GetCurrentDirectory(), "updates")))
								{
									Directory.Delete(Path.Combine(Directory.GetCurrentDirectory(), "updates"), true);
								}
								ComObj.iProgressBarState++;
								string[] files = GetFileList() ?? new string[0];
                                ComObj.iProgressBarState++;
                                // The maximum is the current state plus one step per file to
                                // fetch.
                                ComObj.iProgressBarStateMax = ComObj.iProgressBarState + FileList.Count;
								bool result = false;
								for (int i = 0; i < files.Length; i++)
								{
									string sFileName = files[i];
									// Only names present in FileList are downloaded; listed files
									// missing from the server are skipped.
									if (sFileName != "." && sFileName != "..")
									{
										bool bDownload = false;
										if (FileList.IndexOf(sFileName) != -1)
										{
											bDownload = true;
										}
										// Each file gets up to 10 attempts; the loop continues
										// while Download reports failure.
										int iTries = 10;
										while (bDownload)
										{
											bDownload = this.Download(string.Empty, sFileName);
											iTries--;
											if (iTries < 1)
											{
												bDownload = false;
												result = false;
												ComObj.bShowProcessState = false;
												MessageBox.Show(Globals.MSG_VERSIONUPDATENOTOK, "Version veraltet", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
												break;
											}
										}
                                        ComObj.iProgressBarState++;
										// A file that used up its tries stops the whole download
										// loop with result false.
										if (iTries < 1)
										{
											break;
										}
										// Any processed name other than "." or ".." that did not
										// exhaust its tries sets result to true.
										result = true;
									}
								}
								if (result)
								{
									Globals.ProcessDlgClose();
									MessageBox.Show(Globals.QST_INSTALLNEWUPDATE, "Update Installieren", MessageBoxButtons.OK, MessageBoxIcon.Question);
									// With files a.dll and b.exe the arguments become "Wedding
									// Planer.exe" -U<name>-P<password>-W<id> "-Fa.dll-Fb.exe", so
									// the updater can log in again and knows which files to
									// install.
									string sArguments = "\"Wedding Planer.exe\" -U" + Globals.User.Name + "-P" + Globals.User.Password + "-W" + Globals.Wedding.Id + " \"";
									foreach (string sFile in FileList)
									{
										sArguments = sArguments + "-F" + sFile;
									}
									sArguments += "\"";
									try
									{
										// A freshly downloaded updater replaces the local copy
										// before it is launched.
										if (File.Exists(Path.Combine("updates", "Torvovio.Updater.exe")))
										{
											File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "Torvovio.Updater.exe"));
											File.Copy(Path.Combine(Directory.GetCurrentDirectory(), "updates", "Torvovio.Updater.exe"), Path.Combine(Directory.GetCurrentDirectory(), "Torvovio.Updater.exe"), true);
											File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "updates", "Torvovio.Updater.exe"));
										}
										System.Threading.Thread.Sleep(500);
										// The application exits only if the updater process
										// started.
										System.Diagnostics.Process process = System.Diagnostics.Process.Start("Torvovio.Updater.exe", sArguments);
										if (process != null)
										{
											Application.Exit();
											Environment.Exit(0);	// unter Mono endet Application.Exit nicht sicher (Fortschrittsdialog, MessageBox danach)
										}
									}
									catch (Exception ex)
									{
										MessageBox.Show(ex.Message);
									}
								}
							}
							else
							{
								// Declined update: the changed-module list is parsed the same way
								// as the file list, and each matching module's rights are cleared
								// for this session.
								string sModules = string.Empty;
								foreach (DataRow drVersion in dataTable.Rows)
								{
									sModules += drVersion["modules_changed"].ToString();
									sModules += "; ";
								}
								while (sModules.Length > 0)
								{
									string sModule = sModules.Substring(0, sModules.IndexOf("; "));
									sModules = sModules.Remove(0, sModules.IndexOf("; ") + 2);
									if (sModule == "Gästeliste")
									{
										Globals.User.Perms.GuestList_View = false;
										Globals.User.Perms.GuestList_Add = false;
										Globals.User.Perms.GuestList_Edit = false;
										Globals.User.Perms.GuestList_Delete = false;
									}
									else if (sModule == "Aufgabenverwaltung")
									{
										Globals.User.Perms.TaskManagement_View = false;
										Globals.User.Perms.TaskManagement_Add = false;
										Globals.User.Perms.TaskManagement_Edit = false;
										Globals.User.Perms.TaskManagement_Delete = false;
									}
									else if (sModule == "Bettenbelegung")
									{
										Globals.User.Perms.BedManagement_View = false;
										Globals.User.Perms.BedManagement_Add = false;
										Globals.User.Perms.BedManagement_Edit = false;
										Globals.User.Perms.BedManagement_Delete = false;
									}
									else if (sModule == "Ablaufplanung")
									{
										// The time-table view right is an enum, so it is set to
										// Rights.none, which SetPermissions checks.
										Globals.User.Perms.TimeTableEditor_View = Globals.Rights.none;
										Globals.User.Perms.TimeTableEditor_Add = false;
										Globals.User.Perms.TimeTableEditor_Edit = false;
										Globals.User.Perms.TimeTableEditor_Delete = false;
									}
									else if (sModule == "Benutzer")
									{
										Globals.User.Perms.UserEditor_View = false;
										Globals.User.Perms.UserEditor_Add = false;
										Globals.User.Perms.UserEditor_Edit = false;
										Globals.User.Perms.UserEditor_Delete = false;
									}
									else if (sModule == "Hochzeiten")
									{
										Globals.User.Perms.WeddingEditor_View = false;
										Globals.User.Perms.WeddingEditor_Add = false;
										Globals.User.Perms.WeddingEditor_Edit = false;
										Globals.User.Perms.WeddingEditor_Delete = false;
										Globals.User.Perms.OwnWeddingEditor_View = false;
										Globals.User.Perms.OwnWeddingEditor_Add = false;
										Globals.User.Perms.OwnWeddingEditor_Edit = false;
										Globals.User.Perms.OwnWeddingEditor_Delete = false;
									}
									else if (sModule == "Notizen")
									{
										Globals.User.Perms.NotesEditor_View = false;
										Globals.User.Perms.NotesEditor_Add = false;
										Globals.User.Perms.NotesEditor_Edit = false;
										Globals.User.Perms.NotesEditor_Delete = false;
									}
									else if (sModule == "Kostenrechner")
									{
										Globals.User.Perms.CostsCalculator_View = false;
										Globals.User.Perms.CostsCalculator_Add = false;
										Globals.User.Perms.CostsCalculator_Edit = false;
										Globals.User.Perms.CostsCalculator_Delete = false;
									}
								}
							}
						}
						else
						{
							// Reached when the newest row matches both the local version and the
							// version date.
							Globals.User.Password = string.Empty;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			finally
			{
				// The progress state flag is cleared on every exit path, including an early return
				// or an exception.
				ComObj.bShowProcessState = false;
			}
		}

		/// <summary>
		/// Clicking the Offline item retries a full load; LoadToDos switches back to online when it
		/// succeeds.
		/// </summary>
		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{
			try
			{
				this.LoadAllData();
			}
			catch (Exception ex)
			{
                Trace.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Wired to MessageCenterLabel; the message check runs after the dialog closes, so the icon
		/// reflects messages just read.
		/// </summary>
		private void toolStripStatusLabel3_Click(object sender, EventArgs e)
		{
			this.CallMessageCenter();
			this.CheckForNewMessage();
		}

		private void toolStripStatusLabel6_Click(object sender, EventArgs e)
		{
			this.CallMessageCenter();
		}

		/// <summary>
		/// Refresh() without arguments resolves to Control.Refresh, which repaints the form and
		/// does not reload data.
		/// </summary>
		private void toolStripStatusLabel7_Click(object sender, EventArgs e)
		{
			Wizzard wizzard = new Wizzard(Globals.Mode.WeplRegister);
			if (wizzard.ShowDialog() == DialogResult.OK)
			{
				this.Refresh();
			}
		}

		private void HomepageBrowser_Click(object sender, EventArgs e)
		{
			Homepagebrowser homepagebrowser = new Homepagebrowser(Globals.Wedding.Url);
			homepagebrowser.ShowDialog();
		}

		/// <summary>
		/// Opens the message center in "Messages" mode when online; otherwise it shows an error.
		/// </summary>
		private void CallMessageCenter()
		{
			if (this.bOnline)
			{
				MessageCenter messageCenter = new MessageCenter("Messages");
				messageCenter.ShowDialog();
			}
			else
			{
				MessageBox.Show("Diese Funktion ist nur im Onlinebetrieb verfügbar", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Toggles the planning links and their background. SetPermissions then re-applies enabled
		/// states to the links that are visible again.
		/// </summary>
		private void GuestPlanList_Click(object sender, EventArgs e)
		{
			if (this.bCollapsed)
			{
				this.GuestPlanList.Image = Resources.Expand_large;
				this.GuestListLink.Visible = false;
				this.GuestListLinkPic.Visible = false;
				this.TaskManagementLink.Visible = false;
				this.TaskManagementLinkPic.Visible = false;
				this.BedLocationEditLink.Visible = false;
				this.BedLocationEditLinkPic.Visible = false;
				this.lnkNotesEdit.Visible = false;
				this.lnkNotesEditPic.Visible = false;
				this.TpdListBack.Visible = false;
				this.bCollapsed = false;
			}
			else
			{
				this.GuestPlanList.Image = Resources.Collapse_large;
				this.GuestListLink.Visible = true;
				GuestListLinkPic.Visible = true;
				this.TaskManagementLink.Visible = true;
				this.TaskManagementLinkPic.Visible = true;
				this.BedLocationEditLink.Visible = true;
				this.BedLocationEditLinkPic.Visible = true;
				this.lnkNotesEdit.Visible = true;
				this.lnkNotesEditPic.Visible = true;
				this.TpdListBack.Visible = true;
				this.bCollapsed = true;
			}
			this.SetPermissions();
		}

		/// <summary>
		/// Toggles the notes panel, which shows only the time-table link and keeps the dates and
		/// costs links hidden.
		/// </summary>
		private void btnNotes_Click(object sender, EventArgs e)
		{
			if (this.bCollapsedNotes)
			{
				// Forces ElseBtn_Click down its hiding branch, so opening notes closes the
				// administration panel. That branch does not call back here, so the calls end.
				this.bCollapsedElseBtn = true;
				this.ElseBtn_Click(this, null);
				this.btnNotes.Image = Resources.Expand_large;
				this.backNotesBox.Visible = true;
				this.TimeTableEditLink.Visible = true;
				this.TimeTableEditLinkPic.Visible = true;
				this.DatesLocationsEditLinkPic.Visible = false;
				this.DatesLocationsEditLink.Visible = false;
				this.lnkCostsCalc.Visible = false;
				this.lnkCostsCalcPic.Visible = false;
				this.bCollapsedNotes = false;
			}
			else
			{
				this.btnNotes.Image = Resources.Collapse_large;
				this.backNotesBox.Visible = false;
				this.TimeTableEditLink.Visible = false;
				this.TimeTableEditLinkPic.Visible = false;
				this.DatesLocationsEditLinkPic.Visible = false;
				this.DatesLocationsEditLink.Visible = false;
				this.lnkCostsCalc.Visible = false;
				this.lnkCostsCalcPic.Visible = false;
				this.bCollapsedNotes = true;
			}
		}

		/// <summary>
		/// Toggles the administration links and re-applies permissions afterwards.
		/// </summary>
		private void ElseBtn_Click(object sender, EventArgs e)
		{
			if (this.bCollapsedElseBtn)
			{
				this.ElseBtn.Image = Resources.Expand_large;
				this.OptionsEditLink.Visible = false;
				this.OptionsEditLinkPic.Visible = false;
				this.pictureBox1.Visible = false;
				this.UserPermissionsLink.Visible = false;
				this.UserPermissionsLinkPic.Visible = false;
				this.WePlAdminLink.Visible = false;
				this.WePlAdminLinkPic.Visible = false;
				this.bCollapsedElseBtn = false;
			}
			else
			{
				// Forces btnNotes_Click down its hiding branch, so showing administration closes
				// the notes panel.
				this.bCollapsedNotes = false;
				this.btnNotes_Click(this, null);
				this.ElseBtn.Image = Resources.Collapse_large;
				this.OptionsEditLink.Visible = true;
				this.OptionsEditLinkPic.Visible = true;
				this.pictureBox1.Visible = true;
				this.UserPermissionsLink.Visible = true;
				this.UserPermissionsLinkPic.Visible = true;
				this.WePlAdminLink.Visible = true;
				this.WePlAdminLinkPic.Visible = true;
				this.bCollapsedElseBtn = true;
			}
			this.SetPermissions();
		}

		/// <summary>
		/// Opens the guest list dialog on the given tab; errors, including a bad tab index, are
		/// shown in a message box.
		/// </summary>
		private void ShowGuestListDlg(int iTabIndex)
		{
			try
			{
				GuestList guestList = new GuestList();
				guestList.tabControl1.SelectedIndex = iTabIndex;
				guestList.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void GuestListLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowGuestListDlg(0);
		}

		/// <summary>
		/// The task-management links open tab 1 of the guest list dialog and the bed links open tab
		/// 2, rather than separate dialogs.
		/// </summary>
		private void DispatchEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowGuestListDlg(1);
		}

		private void BedLocationEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowGuestListDlg(2);
		}

		private void OptionsEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Options options = new Options();
			options.ShowDialog();
		}

		private void UserPermissions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			MasterDataAdmin masterDataAdmin = new MasterDataAdmin();
			masterDataAdmin.ShowDialog();
		}

		private void TimeTableEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			TimeTableView timeTableView = new TimeTableView();
			timeTableView.ShowDialog();
		}

		private void WePlAdminLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			WePlAdmin wePlAdmin = new WePlAdmin();
			wePlAdmin.ShowDialog();
		}

		private void DatesLocationsEditLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the wizard in wedding-edit mode; the main form is not reloaded afterwards.
			Wizzard wizzard = new Wizzard(Globals.Mode.WeddingEdit);
			wizzard.ShowDialog();
		}

		private void lnkNotesEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Notes are edited in the message center opened in "Notes" mode.
			MessageCenter messageCenter = new MessageCenter("Notes");
			messageCenter.ShowDialog();
		}

		private void lnkCostsCalc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		/// <summary>
		/// Applies the logged-in user's rights to the links and task buttons. A super admin gets
		/// everything enabled and returns early, so module rights revoked by CheckForUpdate are not
		/// applied to that user. Non-demo weddings hide the register item.
		/// </summary>
		private void SetPermissions()
		{
			if (Globals.User.Group == "Brautpaar")
			{
				this.MessageCenterLabel.Enabled = true;
				this.toolStripStatusLabel6.Enabled = true;
			}
			if (!Globals.Wedding.Demo)
			{
				this.toolStripStatusLabel7.Visible = false;
			}
			if (Globals.User.Perms.SuperAdmin)
			{
				this.btnTaskAdd.Enabled = true;
				this.btnTaskEdit.Enabled = true;
				this.btnTaskFinish.Enabled = true;
				this.btnTaskDelete.Enabled = true;
				this.WePlAdminLink.Enabled = true;
				this.WePlAdminLinkPic.Enabled = true;
				this.GuestListLink.Enabled = true;
				this.GuestListLinkPic.Enabled = true;
				this.TaskManagementLink.Enabled = true;
				this.TaskManagementLinkPic.Enabled = true;
				this.BedLocationEditLink.Enabled = true;
				this.BedLocationEditLinkPic.Enabled = true;
				this.DatesLocationsEditLink.Enabled = true;
				this.DatesLocationsEditLinkPic.Enabled = true;
				this.TimeTableEditLink.Enabled = true;
				this.TimeTableEditLinkPic.Enabled = true;
				this.UserPermissionsLink.Enabled = true;
				this.UserPermissionsLinkPic.Enabled = true;
				this.lnkNotesEdit.Enabled = true;
				this.lnkNotesEditPic.Enabled = true;
				return;
			}
			this.GuestListLink.Enabled = Globals.User.Perms.GuestList_View;
			this.GuestListLinkPic.Enabled = Globals.User.Perms.GuestList_View;
			this.TaskManagementLink.Enabled = Globals.User.Perms.TaskManagement_View;
			this.TaskManagementLinkPic.Enabled = Globals.User.Perms.TaskManagement_View;
			this.BedLocationEditLink.Enabled = Globals.User.Perms.BedManagement_View;
			this.BedLocationEditLinkPic.Enabled = Globals.User.Perms.BedManagement_View;
			this.DatesLocationsEditLink.Enabled = Globals.User.Perms.OwnWeddingEditor_View;
			this.DatesLocationsEditLinkPic.Enabled = Globals.User.Perms.OwnWeddingEditor_View;
			this.lnkNotesEdit.Enabled = Globals.User.Perms.NotesEditor_View;
			this.lnkNotesEditPic.Enabled = Globals.User.Perms.NotesEditor_View;
			this.btnTaskAdd.Enabled = Globals.User.Perms.ToDoList_Add;
			this.btnTaskEdit.Enabled = Globals.User.Perms.ToDoList_Edit;
			this.btnTaskFinish.Enabled = Globals.User.Perms.ToDoList_Edit;
			this.btnTaskDelete.Enabled = Globals.User.Perms.ToDoList_Delete;
			// Master-data links open when either the user editor or the wedding editor may be
			// viewed.
			if (Globals.User.Perms.UserEditor_View || Globals.User.Perms.WeddingEditor_View)
			{
				this.UserPermissionsLink.Enabled = (this.UserPermissionsLinkPic.Enabled = true);
			}
			else
			{
				this.UserPermissionsLink.Enabled = (this.UserPermissionsLinkPic.Enabled = false);
			}
			// Time-table links are only disabled here; for any other right they keep their current
			// state.
			if (Globals.User.Perms.TimeTableEditor_View == Globals.Rights.none)
			{
				this.TimeTableEditLink.Enabled = (this.TimeTableEditLinkPic.Enabled = false);
			}
		}

		/// <summary>
		/// Warns a super admin about demo weddings created more than 7 days ago, or tells a demo
		/// user about demo mode. The progress dialog is closed around each message box and reopened
		/// afterwards.
		/// </summary>
		private void CheckForOldWeddings()
		{
			try
			{
				if (Globals.User.Perms.SuperAdmin)
				{
					// Seven days before now is the cut-off; weddings created before it still
					// flagged demo are counted.
					DateTime t = DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0));
                    DataTable dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_weddings WHERE creationdate < '" + t.ToString("yyyy-MM-dd HH:mm:ss") + "' AND demo = 'true' ORDER BY creationdate");
					if (dataTable != null && dataTable.Rows.Count > 0)
					{
						Globals.ProcessDlgClose();
						MessageBox.Show("Es gibt Hochzeiten, deren Testzeitraum abgelaufen ist. Bitte überprüfe dies.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						Globals.ProcessDlgShow(0);
					}
				}
				else if (Globals.Wedding.Demo)
				{
					Globals.ProcessDlgClose();
                    MessageBox.Show("Du befindest dich im Demomodus. Es stehen alle Funktionen frei zur Verfügung. Dies ist nur für 7 Tage aktiv, danach ist ein Login nicht mehr möglich und die Daten könnten jederzeit von einem Admin gelöscht werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Globals.ProcessDlgShow(0);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the task dialog with id -1 for a new task. Limited viewers get visibility fixed to
		/// checked, and the list reloads only when the dialog returns OK.
		/// </summary>
		private void TaskAdd(object sender, EventArgs e)
		{
			try
			{
				ToDo toDo = new ToDo();
				toDo.iId = -1;
				if (Globals.User.Perms.ToDoList_View == Globals.Rights.limited)
				{
					toDo.Chk_Visibility.Enabled = false;
					toDo.Chk_Visibility.Checked = true;
				}
				if (toDo.ShowDialog() == DialogResult.OK)
				{
					this.LoadToDos();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Fills the task dialog from the selected row's visible and hidden columns; runs from the
		/// button, the context menu and a double-click.
		/// </summary>
		private void TaskEdit(object sender, EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection selectedItems = this.LstToDo.SelectedItems;
				string sDue = selectedItems[0].SubItems[1].Text;
				// Same dd.MM.yy to dd.MM.20yy step as in MakeColors.
				sDue = sDue.Insert(sDue.Length - 2, "20");
				ToDo toDo = new ToDo(selectedItems[0].SubItems[0].Text, selectedItems[0].SubItems[2].Text, Convert.ToDateTime(sDue), selectedItems[0].SubItems[3].Text);
				toDo.checkBox1.Enabled = true;
				if (Globals.User.Perms.ToDoList_View == Globals.Rights.limited)
				{
					toDo.Chk_Visibility.Enabled = false;
				}
				// Visibility is unchecked only when the stored access equals
				// Globals.LIMITEDRIGHTS.
				if (selectedItems[0].SubItems[6].Text == Globals.LIMITEDRIGHTS)
				{
					toDo.Chk_Visibility.Checked = false;
				}
				else
				{
					toDo.Chk_Visibility.Checked = true;
				}
				if (selectedItems[0].SubItems[4].Text == "ja")
				{
					toDo.checkBox1.Checked = true;
				}
				else
				{
					toDo.checkBox1.Checked = false;
				}
				// The hidden id column tells the dialog which record to update.
				toDo.iId = Convert.ToInt32(selectedItems[0].SubItems[5].Text);
				if (toDo.ShowDialog() == DialogResult.OK)
				{
					this.LoadToDos();
				}
			}
			catch
			{
				// Any failure, whether no selection (selectedItems[0] throws) or the placeholder
				// row, shows the no-selection message.
				MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Deletes the selected task by its hidden id and reloads the list.
		/// </summary>
		private void TaskDelete(object sender, EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection selectedItems = this.LstToDo.SelectedItems;
				Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_tasks WHERE id = " + Convert.ToInt32(selectedItems[0].SubItems[5].Text));
				this.LoadToDos();
			}
			catch
			{
				MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Marks the selected task finished with "ja", the value MakeColors treats as complete,
		/// stamps the modify date and reloads the list.
		/// </summary>
		private void TaskFinish(object sender, EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection selectedItems = this.LstToDo.SelectedItems;
				Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_tasks SET isfinished = 'ja', modifydate = '" + Globals.DateTimeMySql() + "' WHERE id = " + Convert.ToInt32(selectedItems[0].SubItems[5].Text));
				this.LoadToDos();
			}
			catch
			{
				MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the timer, image lists and
		/// context menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. The list starts with 17 empty rows that LoadToDos clears, timer1
		/// starts enabled, the three hidden list columns get width 0, and Shown is wired to
		/// Form1_Shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			ListViewItem listViewItem1 = new ListViewItem("");
			ListViewItem listViewItem2 = new ListViewItem("");
			ListViewItem listViewItem3 = new ListViewItem("");
			ListViewItem listViewItem4 = new ListViewItem("");
			ListViewItem listViewItem5 = new ListViewItem("");
			ListViewItem listViewItem6 = new ListViewItem("");
			ListViewItem listViewItem7 = new ListViewItem("");
			ListViewItem listViewItem8 = new ListViewItem("");
			ListViewItem listViewItem9 = new ListViewItem("");
			ListViewItem listViewItem10 = new ListViewItem("");
			ListViewItem listViewItem11 = new ListViewItem("");
			ListViewItem listViewItem12 = new ListViewItem("");
			ListViewItem listViewItem13 = new ListViewItem("");
			ListViewItem listViewItem14 = new ListViewItem("");
			ListViewItem listViewItem15 = new ListViewItem("");
			ListViewItem listViewItem16 = new ListViewItem("");
			ListViewItem listViewItem17 = new ListViewItem("");
			this.groupBox1 = new GroupBox();
			this.label3 = new Label();
			this.comboBox1 = new ComboBox();
			this.label1 = new Label();
			this.textBox16 = new Torvovio.Forms.TorvovioTextBox();
			this.textBox13 = new Torvovio.Forms.TorvovioTextBox();
			this.textBox7 = new Torvovio.Forms.TorvovioTextBox();
			this.dateTimePicker1 = new DateTimePicker();
			this.textBox12 = new Torvovio.Forms.TorvovioTextBox();
			this.label2 = new Label();
			this.textBox10 = new Torvovio.Forms.TorvovioTextBox();
			this.textBox9 = new Torvovio.Forms.TorvovioTextBox();
			this.textBox8 = new Torvovio.Forms.TorvovioTextBox();
			this.textBox11 = new Torvovio.Forms.TorvovioTextBox();
			this.label18 = new Label();
			this.label15 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label12 = new Label();
			this.label11 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.toolStripStatusLabel3 = new ToolStripStatusLabel();
			this.timer1 = new Timer(this.components);
			this.groupBox2 = new GroupBox();
			this.btnTaskFinish = new Button();
			this.imageList1 = new ImageList(this.components);
			this.LstToDo = new ListView();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader9 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripItemAdd = new ToolStripMenuItem();
			this.toolStripItemEdit = new ToolStripMenuItem();
			this.toolStripItemDelete = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripItemFinished = new ToolStripMenuItem();
			this.btnTaskEdit = new Button();
			this.btnTaskDelete = new Button();
			this.btnTaskAdd = new Button();
			this.groupBox4 = new GroupBox();
			this.label16 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new ToolStripStatusLabel();
			this.toolStripStatusLabel5 = new ToolStripStatusLabel();
			this.MessageCenterLabel = new ToolStripStatusLabel();
			this.toolStripStatusLabel6 = new ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new ToolStripStatusLabel();
			this.toolStripStatusLabel7 = new ToolStripStatusLabel();
			this.HomepageBrowse = new ToolStripStatusLabel();
			this.GuestPlanList = new Button();
			this.TpdListBack = new PictureBox();
			this.GuestListLink = new LinkLabel();
			this.GuestListLinkPic = new LinkLabel();
			this.imageList2 = new ImageList(this.components);
			this.TaskManagementLink = new LinkLabel();
			this.TaskManagementLinkPic = new LinkLabel();
			this.pictureBox1 = new PictureBox();
			this.ElseBtn = new Button();
			this.BedLocationEditLinkPic = new LinkLabel();
			this.BedLocationEditLink = new LinkLabel();
			this.OptionsEditLink = new LinkLabel();
			this.OptionsEditLinkPic = new LinkLabel();
			this.UserPermissionsLink = new LinkLabel();
			this.UserPermissionsLinkPic = new LinkLabel();
			this.TimeTableEditLink = new LinkLabel();
			this.TimeTableEditLinkPic = new LinkLabel();
			this.WePlAdminLink = new LinkLabel();
			this.WePlAdminLinkPic = new LinkLabel();
			this.DatesLocationsEditLink = new LinkLabel();
			this.DatesLocationsEditLinkPic = new LinkLabel();
			this.btnNotes = new Button();
			this.backNotesBox = new PictureBox();
			this.lnkNotesEditPic = new LinkLabel();
			this.lnkNotesEdit = new LinkLabel();
			this.lnkCostsCalc = new LinkLabel();
			this.lnkCostsCalcPic = new LinkLabel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((ISupportInitialize)this.TpdListBack).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			((ISupportInitialize)this.backNotesBox).BeginInit();
			base.SuspendLayout();
			this.groupBox1.BackColor = Color.Transparent;
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBox16);
			this.groupBox1.Controls.Add(this.textBox13);
			this.groupBox1.Controls.Add(this.textBox7);
			this.groupBox1.Controls.Add(this.dateTimePicker1);
			this.groupBox1.Controls.Add(this.textBox12);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBox10);
			this.groupBox1.Controls.Add(this.textBox9);
			this.groupBox1.Controls.Add(this.textBox8);
			this.groupBox1.Controls.Add(this.textBox11);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.ForeColor = Color.White;
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(305, 167);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Termine";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(7, 23);
			this.label3.Name = "label3";
			this.label3.Size = new Size(42, 14);
			this.label3.TabIndex = 0;
			this.label3.Text = "Termin:";
			this.comboBox1.BackColor = Color.Lavender;
			this.comboBox1.ForeColor = Color.Black;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[]
			{
				"Standesamt",
				"Ansprache",
				"Feier"
			});
			this.comboBox1.Location = new Point(48, 21);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(121, 22);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(7, 51);
			this.label1.Name = "label1";
			this.label1.Size = new Size(40, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = "Datum:";
			this.textBox16.BackColor = Color.WhiteSmoke;
			this.textBox16.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox16.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox16.BorderStyle = BorderStyle.FixedSingle;
			this.textBox16.ForeColor = Color.Gray;
			this.textBox16.IsMandatoryField = false;
			this.textBox16.Location = new Point(48, 135);
			this.textBox16.Name = "textBox16";
			this.textBox16.ReadOnly = true;
			this.textBox16.Size = new Size(67, 20);
			this.textBox16.TabIndex = 19;
			this.textBox16.TabStop = false;
			this.textBox16.TextAlign = HorizontalAlignment.Center;
			this.textBox13.BackColor = Color.WhiteSmoke;
			this.textBox13.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox13.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox13.BorderStyle = BorderStyle.FixedSingle;
			this.textBox13.ForeColor = Color.Gray;
			this.textBox13.IsMandatoryField = false;
			this.textBox13.Location = new Point(48, 107);
			this.textBox13.Name = "textBox13";
			this.textBox13.ReadOnly = true;
			this.textBox13.Size = new Size(37, 20);
			this.textBox13.TabIndex = 13;
			this.textBox13.TabStop = false;
			this.textBox13.TextAlign = HorizontalAlignment.Center;
			this.textBox7.BackColor = Color.WhiteSmoke;
			this.textBox7.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox7.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox7.BorderStyle = BorderStyle.FixedSingle;
			this.textBox7.ForeColor = Color.Gray;
			this.textBox7.IsMandatoryField = false;
			this.textBox7.Location = new Point(228, 79);
			this.textBox7.Name = "textBox7";
			this.textBox7.ReadOnly = true;
			this.textBox7.Size = new Size(22, 20);
			this.textBox7.TabIndex = 11;
			this.textBox7.TabStop = false;
			this.textBox7.TextAlign = HorizontalAlignment.Center;
			this.dateTimePicker1.CalendarForeColor = Color.Black;
			this.dateTimePicker1.CustomFormat = " ddd dd.MMM.yyyy   HH.mm.ss";
			this.dateTimePicker1.Enabled = false;
			this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new Point(48, 48);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new Size(168, 20);
			this.dateTimePicker1.TabIndex = 3;
			this.dateTimePicker1.Value = new DateTime(2007, 7, 20, 9, 0, 0, 0);
			this.textBox12.BackColor = Color.WhiteSmoke;
			this.textBox12.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox12.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox12.BorderStyle = BorderStyle.FixedSingle;
			this.textBox12.ForeColor = Color.Gray;
			this.textBox12.IsMandatoryField = false;
			this.textBox12.Location = new Point(133, 107);
			this.textBox12.Name = "textBox12";
			this.textBox12.ReadOnly = true;
			this.textBox12.Size = new Size(22, 20);
			this.textBox12.TabIndex = 15;
			this.textBox12.TabStop = false;
			this.textBox12.TextAlign = HorizontalAlignment.Center;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 83);
			this.label2.Name = "label2";
			this.label2.Size = new Size(35, 14);
			this.label2.TabIndex = 4;
			this.label2.Text = "Noch:";
			this.textBox10.BackColor = Color.WhiteSmoke;
			this.textBox10.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox10.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox10.BorderStyle = BorderStyle.FixedSingle;
			this.textBox10.ForeColor = Color.Gray;
			this.textBox10.IsMandatoryField = false;
			this.textBox10.Location = new Point(48, 79);
			this.textBox10.Name = "textBox10";
			this.textBox10.ReadOnly = true;
			this.textBox10.Size = new Size(26, 20);
			this.textBox10.TabIndex = 5;
			this.textBox10.TabStop = false;
			this.textBox10.TextAlign = HorizontalAlignment.Center;
			this.textBox9.BackColor = Color.WhiteSmoke;
			this.textBox9.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox9.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox9.BorderStyle = BorderStyle.FixedSingle;
			this.textBox9.ForeColor = Color.Gray;
			this.textBox9.IsMandatoryField = false;
			this.textBox9.Location = new Point(101, 79);
			this.textBox9.Name = "textBox9";
			this.textBox9.ReadOnly = true;
			this.textBox9.Size = new Size(22, 20);
			this.textBox9.TabIndex = 7;
			this.textBox9.TabStop = false;
			this.textBox9.TextAlign = HorizontalAlignment.Center;
			this.textBox8.BackColor = Color.WhiteSmoke;
			this.textBox8.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox8.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox8.BorderStyle = BorderStyle.FixedSingle;
			this.textBox8.ForeColor = Color.Gray;
			this.textBox8.IsMandatoryField = false;
			this.textBox8.Location = new Point(166, 79);
			this.textBox8.Name = "textBox8";
			this.textBox8.ReadOnly = true;
			this.textBox8.Size = new Size(22, 20);
			this.textBox8.TabIndex = 9;
			this.textBox8.TabStop = false;
			this.textBox8.TextAlign = HorizontalAlignment.Center;
			this.textBox11.BackColor = Color.WhiteSmoke;
			this.textBox11.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
			this.textBox11.BackColorNotMandatoryField = Color.WhiteSmoke;
			this.textBox11.BorderStyle = BorderStyle.FixedSingle;
			this.textBox11.ForeColor = Color.Gray;
			this.textBox11.IsMandatoryField = false;
			this.textBox11.Location = new Point(201, 107);
			this.textBox11.Name = "textBox11";
			this.textBox11.ReadOnly = true;
			this.textBox11.Size = new Size(22, 20);
			this.textBox11.TabIndex = 17;
			this.textBox11.TabStop = false;
			this.textBox11.TextAlign = HorizontalAlignment.Center;
			this.label18.AutoSize = true;
			this.label18.Location = new Point(116, 139);
			this.label18.Name = "label18";
			this.label18.Size = new Size(55, 14);
			this.label18.TabIndex = 20;
			this.label18.Text = "Sekunden";
			this.label15.AutoSize = true;
			this.label15.Location = new Point(84, 111);
			this.label15.Name = "label15";
			this.label15.Size = new Size(47, 14);
			this.label15.TabIndex = 14;
			this.label15.Text = "Stunden";
			this.label13.AutoSize = true;
			this.label13.Location = new Point(224, 111);
			this.label13.Name = "label13";
			this.label13.Size = new Size(55, 14);
			this.label13.TabIndex = 18;
			this.label13.Text = "Sekunden";
			this.label14.AutoSize = true;
			this.label14.Location = new Point(155, 111);
			this.label14.Name = "label14";
			this.label14.Size = new Size(44, 14);
			this.label14.TabIndex = 16;
			this.label14.Text = "Minuten";
			this.label12.AutoSize = true;
			this.label12.Location = new Point(73, 83);
			this.label12.Name = "label12";
			this.label12.Size = new Size(31, 14);
			this.label12.TabIndex = 6;
			this.label12.Text = "Tage";
			this.label11.AutoSize = true;
			this.label11.Location = new Point(122, 83);
			this.label11.Name = "label11";
			this.label11.Size = new Size(47, 14);
			this.label11.TabIndex = 8;
			this.label11.Text = "Stunden";
			this.label9.AutoSize = true;
			this.label9.Location = new Point(248, 83);
			this.label9.Name = "label9";
			this.label9.Size = new Size(55, 14);
			this.label9.TabIndex = 12;
			this.label9.Text = "Sekunden";
			this.label10.AutoSize = true;
			this.label10.Location = new Point(187, 83);
			this.label10.Name = "label10";
			this.label10.Size = new Size(44, 14);
			this.label10.TabIndex = 10;
			this.label10.Text = "Minuten";
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new Size(125, 20);
			this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
			this.timer1.Enabled = true;
			this.timer1.Interval = 900;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.groupBox2.BackColor = Color.Transparent;
			this.groupBox2.Controls.Add(this.btnTaskFinish);
			this.groupBox2.Controls.Add(this.LstToDo);
			this.groupBox2.Controls.Add(this.btnTaskEdit);
			this.groupBox2.Controls.Add(this.btnTaskDelete);
			this.groupBox2.Controls.Add(this.btnTaskAdd);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.ForeColor = Color.White;
			this.groupBox2.Location = new Point(12, 181);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(684, 266);
			this.groupBox2.TabIndex = 19;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ToDo";
			this.btnTaskFinish.BackColor = Color.Lavender;
			this.btnTaskFinish.ForeColor = Color.Black;
			this.btnTaskFinish.ImageAlign = ContentAlignment.MiddleRight;
			this.btnTaskFinish.ImageIndex = 3;
			this.btnTaskFinish.ImageList = this.imageList1;
			this.btnTaskFinish.Location = new Point(603, 136);
			this.btnTaskFinish.Name = "btnTaskFinish";
			this.btnTaskFinish.Size = new Size(75, 27);
			this.btnTaskFinish.TabIndex = 5;
			this.btnTaskFinish.Text = "Erledigt";
			this.btnTaskFinish.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnTaskFinish.UseVisualStyleBackColor = false;
			this.btnTaskFinish.Click += new EventHandler(this.TaskFinish);
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "plus.gif");
			this.imageList1.Images.SetKeyName(1, "Edit.ico");
			this.imageList1.Images.SetKeyName(2, "Delete.ico");
			this.imageList1.Images.SetKeyName(3, "Finish.ico");
			this.LstToDo.BackColor = Color.LightYellow;
			this.LstToDo.Columns.AddRange(new ColumnHeader[]
			{
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader9,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader1
			});
			this.LstToDo.ContextMenuStrip = this.contextMenuStrip1;
			this.LstToDo.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LstToDo.ForeColor = Color.Black;
			this.LstToDo.FullRowSelect = true;
			this.LstToDo.GridLines = true;
			this.LstToDo.Items.AddRange(new ListViewItem[]
			{
				listViewItem1,
				listViewItem2,
				listViewItem3,
				listViewItem4,
				listViewItem5,
				listViewItem6,
				listViewItem7,
				listViewItem8,
				listViewItem9,
				listViewItem10,
				listViewItem11,
				listViewItem12,
				listViewItem13,
				listViewItem14,
				listViewItem15,
				listViewItem16,
				listViewItem17
			});
			this.LstToDo.Location = new Point(5, 21);
			this.LstToDo.MultiSelect = false;
			this.LstToDo.Name = "LstToDo";
			this.LstToDo.ShowGroups = false;
			this.LstToDo.ShowItemToolTips = true;
			this.LstToDo.Size = new Size(592, 239);
			this.LstToDo.TabIndex = 0;
			this.LstToDo.UseCompatibleStateImageBehavior = false;
			this.LstToDo.View = View.Details;
			this.LstToDo.DoubleClick += new EventHandler(this.TaskEdit);
			this.columnHeader2.Text = "Aufgabe";
			this.columnHeader2.Width = 204;
			this.columnHeader3.Text = "Fälligkeit";
			this.columnHeader3.Width = 61;
			this.columnHeader4.Text = "Verantw.";
			this.columnHeader4.Width = 65;
			this.columnHeader9.Text = "Notiz";
			this.columnHeader9.Width = 239;
			this.columnHeader5.Text = "erl.";
			this.columnHeader5.Width = 0;
			this.columnHeader6.Text = "id";
			this.columnHeader6.Width = 0;
			this.columnHeader1.Width = 0;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripItemAdd,
				this.toolStripItemEdit,
				this.toolStripItemDelete,
				this.toolStripSeparator1,
				this.toolStripItemFinished
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(156, 98);
			this.toolStripItemAdd.Image = Resources.Add;
			this.toolStripItemAdd.Name = "toolStripItemAdd";
			this.toolStripItemAdd.ShortcutKeys = (Keys.N | Keys.Control);
			this.toolStripItemAdd.Size = new Size(155, 22);
			this.toolStripItemAdd.Text = "Einfügen";
			this.toolStripItemAdd.Click += new EventHandler(this.TaskAdd);
			this.toolStripItemEdit.Image = Resources.Edit;
			this.toolStripItemEdit.Name = "toolStripItemEdit";
			this.toolStripItemEdit.ShortcutKeys = (Keys.B | Keys.Control);
			this.toolStripItemEdit.Size = new Size(155, 22);
			this.toolStripItemEdit.Text = "Editieren";
			this.toolStripItemEdit.Click += new EventHandler(this.TaskEdit);
			this.toolStripItemDelete.Image = Resources.Delete;
			this.toolStripItemDelete.Name = "toolStripItemDelete";
			this.toolStripItemDelete.ShortcutKeys = (Keys.L | Keys.Control);
			this.toolStripItemDelete.Size = new Size(155, 22);
			this.toolStripItemDelete.Text = "Löschen";
			this.toolStripItemDelete.Click += new EventHandler(this.TaskDelete);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(152, 6);
			this.toolStripItemFinished.Image = Resources.Finish;
			this.toolStripItemFinished.Name = "toolStripItemFinished";
			this.toolStripItemFinished.ShortcutKeys = (Keys.E | Keys.Control);
			this.toolStripItemFinished.Size = new Size(155, 22);
			this.toolStripItemFinished.Text = "Erledigt";
			this.toolStripItemFinished.Click += new EventHandler(this.TaskFinish);
			this.btnTaskEdit.BackColor = Color.Lavender;
			this.btnTaskEdit.ForeColor = Color.Black;
			this.btnTaskEdit.ImageAlign = ContentAlignment.MiddleRight;
			this.btnTaskEdit.ImageIndex = 1;
			this.btnTaskEdit.ImageList = this.imageList1;
			this.btnTaskEdit.Location = new Point(603, 70);
			this.btnTaskEdit.Name = "btnTaskEdit";
			this.btnTaskEdit.Size = new Size(75, 27);
			this.btnTaskEdit.TabIndex = 2;
			this.btnTaskEdit.Text = "Editieren";
			this.btnTaskEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnTaskEdit.UseVisualStyleBackColor = false;
			this.btnTaskEdit.Click += new EventHandler(this.TaskEdit);
			this.btnTaskDelete.BackColor = Color.Lavender;
			this.btnTaskDelete.ForeColor = Color.Black;
			this.btnTaskDelete.ImageAlign = ContentAlignment.MiddleRight;
			this.btnTaskDelete.ImageIndex = 2;
			this.btnTaskDelete.ImageList = this.imageList1;
			this.btnTaskDelete.Location = new Point(603, 103);
			this.btnTaskDelete.Name = "btnTaskDelete";
			this.btnTaskDelete.Size = new Size(75, 27);
			this.btnTaskDelete.TabIndex = 3;
			this.btnTaskDelete.Text = "Löschen";
			this.btnTaskDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnTaskDelete.UseVisualStyleBackColor = false;
			this.btnTaskDelete.Click += new EventHandler(this.TaskDelete);
			this.btnTaskAdd.BackColor = Color.Lavender;
			this.btnTaskAdd.ForeColor = Color.Black;
			this.btnTaskAdd.ImageAlign = ContentAlignment.MiddleRight;
			this.btnTaskAdd.ImageIndex = 0;
			this.btnTaskAdd.ImageList = this.imageList1;
			this.btnTaskAdd.Location = new Point(603, 37);
			this.btnTaskAdd.Name = "btnTaskAdd";
			this.btnTaskAdd.Size = new Size(75, 27);
			this.btnTaskAdd.TabIndex = 1;
			this.btnTaskAdd.Text = "Einfügen";
			this.btnTaskAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnTaskAdd.UseVisualStyleBackColor = false;
			this.btnTaskAdd.Click += new EventHandler(this.TaskAdd);
			this.groupBox4.BackColor = Color.Transparent;
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.ForeColor = Color.White;
			this.groupBox4.Location = new Point(604, 167);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(74, 93);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Statistik";
			this.label16.AutoSize = true;
			this.label16.ForeColor = Color.Black;
			this.label16.Location = new Point(6, 72);
			this.label16.Name = "label16";
			this.label16.Size = new Size(51, 14);
			this.label16.TabIndex = 4;
			this.label16.Text = "0 erledigt";
			this.label7.AutoSize = true;
			this.label7.ForeColor = Color.MediumSeaGreen;
			this.label7.Location = new Point(6, 58);
			this.label7.Name = "label7";
			this.label7.Size = new Size(42, 14);
			this.label7.TabIndex = 3;
			this.label7.Text = "0 offen";
			this.label6.AutoSize = true;
			this.label6.ForeColor = Color.Orange;
			this.label6.Location = new Point(6, 44);
			this.label6.Name = "label6";
			this.label6.Size = new Size(38, 14);
			this.label6.TabIndex = 2;
			this.label6.Text = "0 fällig";
			this.label5.AutoSize = true;
			this.label5.ForeColor = Color.Red;
			this.label5.Location = new Point(6, 30);
			this.label5.Name = "label5";
			this.label5.Size = new Size(60, 14);
			this.label5.TabIndex = 1;
			this.label5.Text = "0 überfällig";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(6, 16);
			this.label4.Name = "label4";
			this.label4.Size = new Size(51, 14);
			this.label4.TabIndex = 0;
			this.label4.Text = "0 gesamt";
			this.statusStrip1.BackColor = Color.Lavender;
			this.statusStrip1.Font = new Font("Comic Sans MS", 8.25f, FontStyle.Bold);
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2,
				this.toolStripStatusLabel5,
				this.MessageCenterLabel,
				this.toolStripStatusLabel6,
				this.toolStripStatusLabel4,
				this.toolStripStatusLabel7,
				this.HomepageBrowse
			});
			this.statusStrip1.Location = new Point(0, 457);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(708, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 20;
			this.statusStrip1.Text = "statusStrip1";
			this.toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel1.Font = new Font("Comic Sans MS", 8.25f, FontStyle.Bold);
			this.toolStripStatusLabel1.ForeColor = Color.Black;
			this.toolStripStatusLabel1.Image = (Image)resources.GetObject("toolStripStatusLabel1.Image");
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new Size(67, 20);
			this.toolStripStatusLabel1.Text = "Offline";
			this.toolStripStatusLabel1.Click += new EventHandler(this.toolStripStatusLabel1_Click);
			this.toolStripStatusLabel2.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel2.Font = new Font("Comic Sans MS", 8.25f, FontStyle.Bold);
			this.toolStripStatusLabel2.ForeColor = Color.Black;
			this.toolStripStatusLabel2.Image = (Image)resources.GetObject("toolStripStatusLabel2.Image");
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new Size(61, 20);
			this.toolStripStatusLabel2.Text = "Online";
			this.toolStripStatusLabel2.Visible = false;
			this.toolStripStatusLabel5.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel5.Enabled = false;
			this.toolStripStatusLabel5.Image = (Image)resources.GetObject("toolStripStatusLabel5.Image");
			this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
			this.toolStripStatusLabel5.Size = new Size(69, 20);
			this.toolStripStatusLabel5.Text = "Refresh";
			this.toolStripStatusLabel5.Click += new EventHandler(this.Refresh);
			this.MessageCenterLabel.Enabled = false;
			this.MessageCenterLabel.Font = new Font("Comic Sans MS", 8.25f, FontStyle.Bold);
			this.MessageCenterLabel.ForeColor = Color.Black;
			this.MessageCenterLabel.Image = Resources.email;
			this.MessageCenterLabel.Name = "MessageCenterLabel";
			this.MessageCenterLabel.Size = new Size(109, 20);
			this.MessageCenterLabel.Text = "Message Center";
			this.MessageCenterLabel.Click += new EventHandler(this.toolStripStatusLabel3_Click);
			this.toolStripStatusLabel6.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel6.Enabled = false;
			this.toolStripStatusLabel6.Image = Resources.email;
			this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
			this.toolStripStatusLabel6.Size = new Size(20, 20);
			this.toolStripStatusLabel6.Click += new EventHandler(this.toolStripStatusLabel6_Click);
			this.toolStripStatusLabel4.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel4.ForeColor = Color.Black;
			this.toolStripStatusLabel4.Image = (Image)resources.GetObject("toolStripStatusLabel4.Image");
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new Size(91, 20);
			this.toolStripStatusLabel4.Text = "About WePl";
			this.toolStripStatusLabel4.Click += new EventHandler(this.toolStripStatusLabel4_Click);
			this.toolStripStatusLabel7.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel7.Image = (Image)resources.GetObject("toolStripStatusLabel7.Image");
			this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
			this.toolStripStatusLabel7.Size = new Size(91, 20);
			this.toolStripStatusLabel7.Text = "Registrieren";
			this.toolStripStatusLabel7.Click += new EventHandler(this.toolStripStatusLabel7_Click);
			this.HomepageBrowse.Image = (Image)resources.GetObject("HomepageBrowse.Image");
			this.HomepageBrowse.Name = "HomepageBrowse";
			this.HomepageBrowse.Size = new Size(77, 20);
			this.HomepageBrowse.Text = "Homepage";
			this.HomepageBrowse.Click += new EventHandler(this.HomepageBrowser_Click);
			this.GuestPlanList.BackColor = Color.Transparent;
			this.GuestPlanList.BackgroundImage = Resources.Background;
			this.GuestPlanList.Cursor = Cursors.Hand;
			this.GuestPlanList.FlatAppearance.BorderColor = Color.Black;
			this.GuestPlanList.FlatStyle = FlatStyle.Flat;
			this.GuestPlanList.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0, true);
			this.GuestPlanList.ForeColor = Color.Gainsboro;
			this.GuestPlanList.Image = Resources.Collapse_large;
			this.GuestPlanList.ImageAlign = ContentAlignment.TopRight;
			this.GuestPlanList.Location = new Point(335, 18);
			this.GuestPlanList.Name = "GuestPlanList";
			this.GuestPlanList.Size = new Size(172, 23);
			this.GuestPlanList.TabIndex = 1;
			this.GuestPlanList.Text = "Hochzeitsplanung";
			this.GuestPlanList.TextAlign = ContentAlignment.TopLeft;
			this.GuestPlanList.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.GuestPlanList.UseVisualStyleBackColor = false;
			this.GuestPlanList.Click += new EventHandler(this.GuestPlanList_Click);
			this.TpdListBack.BackColor = Color.WhiteSmoke;
			this.TpdListBack.BorderStyle = BorderStyle.FixedSingle;
			this.TpdListBack.Location = new Point(335, 39);
			this.TpdListBack.Name = "TpdListBack";
			this.TpdListBack.Size = new Size(172, 140);
			this.TpdListBack.TabIndex = 12;
			this.TpdListBack.TabStop = false;
			this.GuestListLink.BackColor = Color.WhiteSmoke;
			this.GuestListLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.GuestListLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.GuestListLink.LinkColor = Color.RoyalBlue;
			this.GuestListLink.Location = new Point(369, 44);
			this.GuestListLink.Name = "GuestListLink";
			this.GuestListLink.RightToLeft = RightToLeft.No;
			this.GuestListLink.Size = new Size(136, 22);
			this.GuestListLink.TabIndex = 3;
			this.GuestListLink.TabStop = true;
			this.GuestListLink.Text = "Gästeliste verwalten";
			this.GuestListLink.TextAlign = ContentAlignment.MiddleLeft;
			this.GuestListLink.VisitedLinkColor = Color.RoyalBlue;
			this.GuestListLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.GuestListLink_LinkClicked);
			this.GuestListLinkPic.BackColor = Color.WhiteSmoke;
			this.GuestListLinkPic.Cursor = Cursors.Hand;
			this.GuestListLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.GuestListLinkPic.ImageIndex = 0;
			this.GuestListLinkPic.ImageList = this.imageList2;
			this.GuestListLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.GuestListLinkPic.LinkColor = Color.CornflowerBlue;
			this.GuestListLinkPic.Location = new Point(339, 43);
			this.GuestListLinkPic.Name = "GuestListLinkPic";
			this.GuestListLinkPic.RightToLeft = RightToLeft.No;
			this.GuestListLinkPic.Size = new Size(41, 24);
			this.GuestListLinkPic.TabIndex = 2;
			this.GuestListLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.GuestListLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.GuestListLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.GuestListLink_LinkClicked);
			this.imageList2.ImageStream = (ImageListStreamer)resources.GetObject("imageList2.ImageStream");
			this.imageList2.TransparentColor = Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "Guests.ico");
			this.imageList2.Images.SetKeyName(1, "Task.ico");
			this.imageList2.Images.SetKeyName(2, "Bed.ico");
			this.imageList2.Images.SetKeyName(3, "Calendar.ico");
			this.imageList2.Images.SetKeyName(4, "Options.ico");
			this.imageList2.Images.SetKeyName(5, "Stammdaten.ico");
			this.imageList2.Images.SetKeyName(6, "WePl Admin.ico");
			this.imageList2.Images.SetKeyName(7, "WePl.ico");
			this.imageList2.Images.SetKeyName(8, "Notes.ico");
			this.imageList2.Images.SetKeyName(9, "");
			this.TaskManagementLink.BackColor = Color.WhiteSmoke;
			this.TaskManagementLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.TaskManagementLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.TaskManagementLink.LinkColor = Color.RoyalBlue;
			this.TaskManagementLink.Location = new Point(369, 70);
			this.TaskManagementLink.Name = "TaskManagementLink";
			this.TaskManagementLink.RightToLeft = RightToLeft.No;
			this.TaskManagementLink.Size = new Size(136, 22);
			this.TaskManagementLink.TabIndex = 5;
			this.TaskManagementLink.TabStop = true;
			this.TaskManagementLink.Text = "Zuteilungen bearbeiten";
			this.TaskManagementLink.TextAlign = ContentAlignment.MiddleLeft;
			this.TaskManagementLink.VisitedLinkColor = Color.RoyalBlue;
			this.TaskManagementLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DispatchEditLink_LinkClicked);
			this.TaskManagementLinkPic.BackColor = Color.WhiteSmoke;
			this.TaskManagementLinkPic.Cursor = Cursors.Hand;
			this.TaskManagementLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.TaskManagementLinkPic.ImageIndex = 1;
			this.TaskManagementLinkPic.ImageList = this.imageList2;
			this.TaskManagementLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.TaskManagementLinkPic.LinkColor = Color.CornflowerBlue;
			this.TaskManagementLinkPic.Location = new Point(339, 69);
			this.TaskManagementLinkPic.Name = "TaskManagementLinkPic";
			this.TaskManagementLinkPic.RightToLeft = RightToLeft.No;
			this.TaskManagementLinkPic.Size = new Size(41, 24);
			this.TaskManagementLinkPic.TabIndex = 4;
			this.TaskManagementLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.TaskManagementLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.TaskManagementLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DispatchEditLink_LinkClicked);
			this.pictureBox1.BackColor = Color.WhiteSmoke;
			this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox1.Location = new Point(524, 39);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(172, 98);
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			this.ElseBtn.BackColor = Color.Transparent;
			this.ElseBtn.BackgroundImage = Resources.Background;
			this.ElseBtn.Cursor = Cursors.Hand;
			this.ElseBtn.FlatAppearance.BorderColor = Color.Black;
			this.ElseBtn.FlatStyle = FlatStyle.Flat;
			this.ElseBtn.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0, true);
			this.ElseBtn.ForeColor = Color.Gainsboro;
			this.ElseBtn.Image = Resources.Collapse_large;
			this.ElseBtn.ImageAlign = ContentAlignment.TopRight;
			this.ElseBtn.Location = new Point(524, 18);
			this.ElseBtn.Name = "ElseBtn";
			this.ElseBtn.Size = new Size(172, 23);
			this.ElseBtn.TabIndex = 12;
			this.ElseBtn.Text = "Administrierung";
			this.ElseBtn.TextAlign = ContentAlignment.TopLeft;
			this.ElseBtn.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.ElseBtn.UseVisualStyleBackColor = false;
			this.ElseBtn.Click += new EventHandler(this.ElseBtn_Click);
			this.BedLocationEditLinkPic.BackColor = Color.WhiteSmoke;
			this.BedLocationEditLinkPic.Cursor = Cursors.Hand;
			this.BedLocationEditLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.BedLocationEditLinkPic.ImageIndex = 2;
			this.BedLocationEditLinkPic.ImageList = this.imageList2;
			this.BedLocationEditLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.BedLocationEditLinkPic.LinkColor = Color.CornflowerBlue;
			this.BedLocationEditLinkPic.Location = new Point(339, 95);
			this.BedLocationEditLinkPic.Name = "BedLocationEditLinkPic";
			this.BedLocationEditLinkPic.RightToLeft = RightToLeft.No;
			this.BedLocationEditLinkPic.Size = new Size(37, 24);
			this.BedLocationEditLinkPic.TabIndex = 6;
			this.BedLocationEditLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.BedLocationEditLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.BedLocationEditLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BedLocationEditLink_LinkClicked);
			this.BedLocationEditLink.BackColor = Color.WhiteSmoke;
			this.BedLocationEditLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.BedLocationEditLink.ImageList = this.imageList2;
			this.BedLocationEditLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.BedLocationEditLink.LinkColor = Color.RoyalBlue;
			this.BedLocationEditLink.Location = new Point(369, 96);
			this.BedLocationEditLink.Name = "BedLocationEditLink";
			this.BedLocationEditLink.RightToLeft = RightToLeft.No;
			this.BedLocationEditLink.Size = new Size(123, 22);
			this.BedLocationEditLink.TabIndex = 7;
			this.BedLocationEditLink.TabStop = true;
			this.BedLocationEditLink.Text = "Bettenbelegung";
			this.BedLocationEditLink.TextAlign = ContentAlignment.MiddleLeft;
			this.BedLocationEditLink.VisitedLinkColor = Color.RoyalBlue;
			this.BedLocationEditLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BedLocationEditLink_LinkClicked);
			this.OptionsEditLink.BackColor = Color.WhiteSmoke;
			this.OptionsEditLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.OptionsEditLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.OptionsEditLink.LinkColor = Color.RoyalBlue;
			this.OptionsEditLink.Location = new Point(558, 44);
			this.OptionsEditLink.Name = "OptionsEditLink";
			this.OptionsEditLink.RightToLeft = RightToLeft.No;
			this.OptionsEditLink.Size = new Size(136, 22);
			this.OptionsEditLink.TabIndex = 14;
			this.OptionsEditLink.TabStop = true;
			this.OptionsEditLink.Text = "Optionen";
			this.OptionsEditLink.TextAlign = ContentAlignment.MiddleLeft;
			this.OptionsEditLink.VisitedLinkColor = Color.RoyalBlue;
			this.OptionsEditLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OptionsEditLink_LinkClicked);
			this.OptionsEditLinkPic.BackColor = Color.WhiteSmoke;
			this.OptionsEditLinkPic.Cursor = Cursors.Hand;
			this.OptionsEditLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.OptionsEditLinkPic.ImageIndex = 4;
			this.OptionsEditLinkPic.ImageList = this.imageList2;
			this.OptionsEditLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.OptionsEditLinkPic.LinkColor = Color.CornflowerBlue;
			this.OptionsEditLinkPic.Location = new Point(528, 43);
			this.OptionsEditLinkPic.Name = "OptionsEditLinkPic";
			this.OptionsEditLinkPic.RightToLeft = RightToLeft.No;
			this.OptionsEditLinkPic.Size = new Size(41, 24);
			this.OptionsEditLinkPic.TabIndex = 13;
			this.OptionsEditLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.OptionsEditLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.OptionsEditLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OptionsEditLink_LinkClicked);
			this.UserPermissionsLink.BackColor = Color.WhiteSmoke;
			this.UserPermissionsLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.UserPermissionsLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.UserPermissionsLink.LinkColor = Color.RoyalBlue;
			this.UserPermissionsLink.Location = new Point(554, 96);
			this.UserPermissionsLink.Name = "UserPermissionsLink";
			this.UserPermissionsLink.RightToLeft = RightToLeft.No;
			this.UserPermissionsLink.Size = new Size(136, 22);
			this.UserPermissionsLink.TabIndex = 18;
			this.UserPermissionsLink.TabStop = true;
			this.UserPermissionsLink.Text = "Stammdatenerwaltung";
			this.UserPermissionsLink.TextAlign = ContentAlignment.MiddleLeft;
			this.UserPermissionsLink.VisitedLinkColor = Color.RoyalBlue;
			this.UserPermissionsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.UserPermissions_LinkClicked);
			this.UserPermissionsLinkPic.BackColor = Color.WhiteSmoke;
			this.UserPermissionsLinkPic.Cursor = Cursors.Hand;
			this.UserPermissionsLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.UserPermissionsLinkPic.ImageIndex = 5;
			this.UserPermissionsLinkPic.ImageList = this.imageList2;
			this.UserPermissionsLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.UserPermissionsLinkPic.LinkColor = Color.CornflowerBlue;
			this.UserPermissionsLinkPic.Location = new Point(528, 95);
			this.UserPermissionsLinkPic.Name = "UserPermissionsLinkPic";
			this.UserPermissionsLinkPic.RightToLeft = RightToLeft.No;
			this.UserPermissionsLinkPic.Size = new Size(41, 24);
			this.UserPermissionsLinkPic.TabIndex = 17;
			this.UserPermissionsLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.UserPermissionsLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.UserPermissionsLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.UserPermissions_LinkClicked);
			this.TimeTableEditLink.BackColor = Color.WhiteSmoke;
			this.TimeTableEditLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.TimeTableEditLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.TimeTableEditLink.LinkColor = Color.RoyalBlue;
			this.TimeTableEditLink.Location = new Point(559, 122);
			this.TimeTableEditLink.Name = "TimeTableEditLink";
			this.TimeTableEditLink.RightToLeft = RightToLeft.No;
			this.TimeTableEditLink.Size = new Size(136, 22);
			this.TimeTableEditLink.TabIndex = 11;
			this.TimeTableEditLink.TabStop = true;
			this.TimeTableEditLink.Text = "Ablaufplanung";
			this.TimeTableEditLink.TextAlign = ContentAlignment.MiddleLeft;
			this.TimeTableEditLink.Visible = false;
			this.TimeTableEditLink.VisitedLinkColor = Color.RoyalBlue;
			this.TimeTableEditLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.TimeTableEditLink_LinkClicked);
			this.TimeTableEditLinkPic.BackColor = Color.WhiteSmoke;
			this.TimeTableEditLinkPic.Cursor = Cursors.Hand;
			this.TimeTableEditLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.TimeTableEditLinkPic.ImageIndex = 3;
			this.TimeTableEditLinkPic.ImageList = this.imageList2;
			this.TimeTableEditLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.TimeTableEditLinkPic.LinkColor = Color.CornflowerBlue;
			this.TimeTableEditLinkPic.Location = new Point(528, 121);
			this.TimeTableEditLinkPic.Name = "TimeTableEditLinkPic";
			this.TimeTableEditLinkPic.RightToLeft = RightToLeft.No;
			this.TimeTableEditLinkPic.Size = new Size(41, 24);
			this.TimeTableEditLinkPic.TabIndex = 10;
			this.TimeTableEditLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.TimeTableEditLinkPic.Visible = false;
			this.TimeTableEditLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.TimeTableEditLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.TimeTableEditLink_LinkClicked);
			this.WePlAdminLink.BackColor = Color.WhiteSmoke;
			this.WePlAdminLink.Enabled = false;
			this.WePlAdminLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.WePlAdminLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.WePlAdminLink.LinkColor = Color.RoyalBlue;
			this.WePlAdminLink.Location = new Point(558, 70);
			this.WePlAdminLink.Name = "WePlAdminLink";
			this.WePlAdminLink.RightToLeft = RightToLeft.No;
			this.WePlAdminLink.Size = new Size(122, 22);
			this.WePlAdminLink.TabIndex = 16;
			this.WePlAdminLink.TabStop = true;
			this.WePlAdminLink.Text = "WePl Administration";
			this.WePlAdminLink.TextAlign = ContentAlignment.MiddleLeft;
			this.WePlAdminLink.VisitedLinkColor = Color.RoyalBlue;
			this.WePlAdminLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WePlAdminLink_LinkClicked);
			this.WePlAdminLinkPic.BackColor = Color.WhiteSmoke;
			this.WePlAdminLinkPic.Cursor = Cursors.Hand;
			this.WePlAdminLinkPic.Enabled = false;
			this.WePlAdminLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.WePlAdminLinkPic.ImageIndex = 6;
			this.WePlAdminLinkPic.ImageList = this.imageList2;
			this.WePlAdminLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.WePlAdminLinkPic.LinkColor = Color.CornflowerBlue;
			this.WePlAdminLinkPic.Location = new Point(528, 69);
			this.WePlAdminLinkPic.Name = "WePlAdminLinkPic";
			this.WePlAdminLinkPic.RightToLeft = RightToLeft.No;
			this.WePlAdminLinkPic.Size = new Size(41, 24);
			this.WePlAdminLinkPic.TabIndex = 15;
			this.WePlAdminLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.WePlAdminLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.WePlAdminLinkPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WePlAdminLink_LinkClicked);
			this.DatesLocationsEditLink.BackColor = Color.WhiteSmoke;
			this.DatesLocationsEditLink.ImageAlign = ContentAlignment.MiddleLeft;
			this.DatesLocationsEditLink.LinkBehavior = LinkBehavior.HoverUnderline;
			this.DatesLocationsEditLink.LinkColor = Color.RoyalBlue;
			this.DatesLocationsEditLink.Location = new Point(559, 96);
			this.DatesLocationsEditLink.Name = "DatesLocationsEditLink";
			this.DatesLocationsEditLink.RightToLeft = RightToLeft.No;
			this.DatesLocationsEditLink.Size = new Size(136, 22);
			this.DatesLocationsEditLink.TabIndex = 9;
			this.DatesLocationsEditLink.TabStop = true;
			this.DatesLocationsEditLink.Text = "Hochzeitseinstellungen";
			this.DatesLocationsEditLink.TextAlign = ContentAlignment.MiddleLeft;
			this.DatesLocationsEditLink.Visible = false;
			this.DatesLocationsEditLink.VisitedLinkColor = Color.RoyalBlue;
			this.DatesLocationsEditLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DatesLocationsEditLink_LinkClicked);
			this.DatesLocationsEditLinkPic.BackColor = Color.WhiteSmoke;
			this.DatesLocationsEditLinkPic.Cursor = Cursors.Hand;
			this.DatesLocationsEditLinkPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.DatesLocationsEditLinkPic.ImageIndex = 7;
			this.DatesLocationsEditLinkPic.ImageList = this.imageList2;
			this.DatesLocationsEditLinkPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.DatesLocationsEditLinkPic.LinkColor = Color.CornflowerBlue;
			this.DatesLocationsEditLinkPic.Location = new Point(528, 95);
			this.DatesLocationsEditLinkPic.Name = "DatesLocationsEditLinkPic";
			this.DatesLocationsEditLinkPic.RightToLeft = RightToLeft.No;
			this.DatesLocationsEditLinkPic.Size = new Size(32, 24);
			this.DatesLocationsEditLinkPic.TabIndex = 8;
			this.DatesLocationsEditLinkPic.TextAlign = ContentAlignment.MiddleLeft;
			this.DatesLocationsEditLinkPic.Visible = false;
			this.DatesLocationsEditLinkPic.VisitedLinkColor = Color.CornflowerBlue;
			this.btnNotes.BackColor = Color.Transparent;
			this.btnNotes.BackgroundImage = Resources.Background;
			this.btnNotes.Cursor = Cursors.Hand;
			this.btnNotes.FlatAppearance.BorderColor = Color.Black;
			this.btnNotes.FlatStyle = FlatStyle.Flat;
			this.btnNotes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0, true);
			this.btnNotes.ForeColor = Color.Gainsboro;
			this.btnNotes.Image = Resources.Expand_large;
			this.btnNotes.ImageAlign = ContentAlignment.TopRight;
			this.btnNotes.Location = new Point(524, 152);
			this.btnNotes.Name = "btnNotes";
			this.btnNotes.Size = new Size(172, 23);
			this.btnNotes.TabIndex = 23;
			this.btnNotes.Text = "Offene Punkte";
			this.btnNotes.TextAlign = ContentAlignment.TopLeft;
			this.btnNotes.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.btnNotes.UseVisualStyleBackColor = false;
			this.btnNotes.Click += new EventHandler(this.btnNotes_Click);
			this.backNotesBox.BackColor = Color.WhiteSmoke;
			this.backNotesBox.BorderStyle = BorderStyle.FixedSingle;
			this.backNotesBox.Location = new Point(524, 55);
			this.backNotesBox.Name = "backNotesBox";
			this.backNotesBox.Size = new Size(172, 98);
			this.backNotesBox.TabIndex = 24;
			this.backNotesBox.TabStop = false;
			this.backNotesBox.Visible = false;
			this.lnkNotesEditPic.BackColor = Color.WhiteSmoke;
			this.lnkNotesEditPic.Cursor = Cursors.Hand;
			this.lnkNotesEditPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.lnkNotesEditPic.ImageIndex = 8;
			this.lnkNotesEditPic.ImageList = this.imageList2;
			this.lnkNotesEditPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.lnkNotesEditPic.LinkColor = Color.CornflowerBlue;
			this.lnkNotesEditPic.Location = new Point(339, 121);
			this.lnkNotesEditPic.Name = "lnkNotesEditPic";
			this.lnkNotesEditPic.RightToLeft = RightToLeft.No;
			this.lnkNotesEditPic.Size = new Size(41, 24);
			this.lnkNotesEditPic.TabIndex = 25;
			this.lnkNotesEditPic.TextAlign = ContentAlignment.MiddleLeft;
			this.lnkNotesEditPic.VisitedLinkColor = Color.CornflowerBlue;
			this.lnkNotesEdit.BackColor = Color.WhiteSmoke;
			this.lnkNotesEdit.ImageAlign = ContentAlignment.MiddleLeft;
			this.lnkNotesEdit.LinkBehavior = LinkBehavior.HoverUnderline;
			this.lnkNotesEdit.LinkColor = Color.RoyalBlue;
			this.lnkNotesEdit.Location = new Point(369, 122);
			this.lnkNotesEdit.Name = "lnkNotesEdit";
			this.lnkNotesEdit.RightToLeft = RightToLeft.No;
			this.lnkNotesEdit.Size = new Size(136, 22);
			this.lnkNotesEdit.TabIndex = 28;
			this.lnkNotesEdit.TabStop = true;
			this.lnkNotesEdit.Text = "Notizen bearbeiten";
			this.lnkNotesEdit.TextAlign = ContentAlignment.MiddleLeft;
			this.lnkNotesEdit.VisitedLinkColor = Color.RoyalBlue;
			this.lnkNotesEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNotesEdit_LinkClicked);
			this.lnkCostsCalc.BackColor = Color.WhiteSmoke;
			this.lnkCostsCalc.ImageAlign = ContentAlignment.MiddleLeft;
			this.lnkCostsCalc.LinkBehavior = LinkBehavior.HoverUnderline;
			this.lnkCostsCalc.LinkColor = Color.RoyalBlue;
			this.lnkCostsCalc.Location = new Point(559, 70);
			this.lnkCostsCalc.Name = "lnkCostsCalc";
			this.lnkCostsCalc.RightToLeft = RightToLeft.No;
			this.lnkCostsCalc.Size = new Size(136, 22);
			this.lnkCostsCalc.TabIndex = 30;
			this.lnkCostsCalc.TabStop = true;
			this.lnkCostsCalc.Text = "Kostenrechner";
			this.lnkCostsCalc.TextAlign = ContentAlignment.MiddleLeft;
			this.lnkCostsCalc.Visible = false;
			this.lnkCostsCalc.VisitedLinkColor = Color.RoyalBlue;
			this.lnkCostsCalc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCostsCalc_LinkClicked);
			this.lnkCostsCalcPic.BackColor = Color.WhiteSmoke;
			this.lnkCostsCalcPic.Cursor = Cursors.Hand;
			this.lnkCostsCalcPic.ImageAlign = ContentAlignment.MiddleLeft;
			this.lnkCostsCalcPic.ImageIndex = 9;
			this.lnkCostsCalcPic.ImageList = this.imageList2;
			this.lnkCostsCalcPic.LinkBehavior = LinkBehavior.HoverUnderline;
			this.lnkCostsCalcPic.LinkColor = Color.CornflowerBlue;
			this.lnkCostsCalcPic.Location = new Point(528, 69);
			this.lnkCostsCalcPic.Name = "lnkCostsCalcPic";
			this.lnkCostsCalcPic.RightToLeft = RightToLeft.No;
			this.lnkCostsCalcPic.Size = new Size(41, 24);
			this.lnkCostsCalcPic.TabIndex = 29;
			this.lnkCostsCalcPic.TextAlign = ContentAlignment.MiddleLeft;
			this.lnkCostsCalcPic.Visible = false;
			this.lnkCostsCalcPic.VisitedLinkColor = Color.CornflowerBlue;
			this.lnkCostsCalcPic.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCostsCalc_LinkClicked);
			base.AutoScaleDimensions = new SizeF(6f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.DlgBack;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(708, 482);
			base.Controls.Add(this.DatesLocationsEditLink);
			base.Controls.Add(this.lnkCostsCalc);
			base.Controls.Add(this.lnkCostsCalcPic);
			base.Controls.Add(this.TimeTableEditLink);
			base.Controls.Add(this.TimeTableEditLinkPic);
			base.Controls.Add(this.DatesLocationsEditLinkPic);
			base.Controls.Add(this.lnkNotesEdit);
			base.Controls.Add(this.lnkNotesEditPic);
			base.Controls.Add(this.btnNotes);
			base.Controls.Add(this.backNotesBox);
			base.Controls.Add(this.WePlAdminLink);
			base.Controls.Add(this.WePlAdminLinkPic);
			base.Controls.Add(this.UserPermissionsLink);
			base.Controls.Add(this.UserPermissionsLinkPic);
			base.Controls.Add(this.OptionsEditLink);
			base.Controls.Add(this.OptionsEditLinkPic);
			base.Controls.Add(this.BedLocationEditLink);
			base.Controls.Add(this.BedLocationEditLinkPic);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.ElseBtn);
			base.Controls.Add(this.TaskManagementLink);
			base.Controls.Add(this.TaskManagementLinkPic);
			base.Controls.Add(this.GuestListLink);
			base.Controls.Add(this.GuestListLinkPic);
			base.Controls.Add(this.TpdListBack);
			base.Controls.Add(this.GuestPlanList);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "Form1";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lenas und Tims Wedding Planer";
			base.Shown += new EventHandler(this.Form1_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((ISupportInitialize)this.TpdListBack).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			((ISupportInitialize)this.backNotesBox).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
