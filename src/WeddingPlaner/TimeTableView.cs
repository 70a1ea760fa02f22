/*
 * Form listing the current wedding's timetable events. The constructor enables the add button from
 * the user's rights and loads the list, and a confirmed add dialog reloads it. Which rows are
 * fetched depends on the user's view right, and each row is turned into display text for date,
 * duration and type.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class TimeTableView : Form
    {
        public TimeTableView ()
        {
            InitializeComponent();
            this.Btn_EventAdd.Enabled = Globals.User.Perms.TimeTableEditor_Add;
            this.LoadEvents();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the user name fits inside a quoted SQL literal,
        /// e.g. O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql (string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Lädt die Events der Hochzeit nach Zeitpunkt sortiert.
        /// Volle Sicht (Festleiter) sieht alle Events, eingeschränkte Sicht die Events
        /// für "Alle" und "Eingeschränkt" sowie die eigenen.
        /// </summary>
        private void LoadEvents ()
        {
            this.LstTimeTable.Items.Clear();
            this.LstTimeTable.BeginUpdate();
            DataTable dataTable = null;
            try
            {
                // A view right other than full or limited leaves dataTable null, so nothing is
                // queried and the list ends up showing only the placeholder.
                if (Globals.User.Perms.TimeTableEditor_View == Globals.Rights.full)
                {
                    dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_timetable WHERE id_wedding = " + Globals.User.WeddingId + " ORDER BY datetime, id");
                }
                else if (Globals.User.Perms.TimeTableEditor_View == Globals.Rights.limited)
                {
                    dataTable = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_timetable WHERE id_wedding = " + Globals.User.WeddingId +
                                                           " AND (visiblefor <> '" + Globals.Rights.none + "' OR creator = '" + EscapeSql(Globals.User.Name) + "') ORDER BY datetime, id");
                }
                if (dataTable != null)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        string type = dataRow["type"].ToString();
                        // Known type codes get German labels, and any other value is shown as
                        // stored.
                        if (type == Globals.Type.start.ToString()) type = "Beginn der Planung";
                        else if (type == Globals.Type.happening.ToString()) type = "Ereignis";
                        else if (type == Globals.Type.end.ToString()) type = "Ende der Planung";

                        string duration = dataRow["duration"].ToString();
                        TimeSpan timeSpan;
                        // Durations that parse are shown as whole hours and minutes, e.g. 02:30:00
                        // gives "02 Std 30 Min". TotalHours folds days into the hour count, and
                        // text that does not parse is shown unchanged.
                        if (TimeSpan.TryParse(duration, out timeSpan))
                            duration = ((int)timeSpan.TotalHours).ToString("00") + " Std " + timeSpan.Minutes.ToString("00") + " Min";

                        ListViewItem item = this.LstTimeTable.Items.Add(Convert.ToDateTime(dataRow["datetime"]).ToString("ddd, dd.MM.yyyy HH:mm"));
                        item.SubItems.Add(duration);
                        item.SubItems.Add(dataRow["name"].ToString());
                        item.SubItems.Add(type);
                        item.SubItems.Add(dataRow["description"].ToString());
                        item.SubItems.Add(dataRow["creator"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // This sits after the catch so the list is redrawn even when loading fails.
            this.LstTimeTable.EndUpdate();
            // The placeholder row also appears after an error or without a view right.
            if (this.LstTimeTable.Items.Count == 0)
            {
                this.LstTimeTable.Items.Add("Keine Elemente vorhanden");
            }
        }

        private void Btn_EventAdd_Click (object sender, EventArgs e)
        {
            TimeTableEventAdd timeTableEventAdd = new TimeTableEventAdd();
            // The list is reloaded only when the add dialog returns OK.
            if (timeTableEventAdd.ShowDialog() == DialogResult.OK)
            {
                this.LoadEvents();
            }
            timeTableEventAdd.Dispose();
        }
    }
}
