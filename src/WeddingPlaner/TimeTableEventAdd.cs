/*
 * Dialog for entering one timetable event for the current user's wedding. Saving first checks that
 * the name, duration, type and visibility are filled. It then maps the two combo box positions to
 * Globals enum names, reads hours and minutes out of the masked duration text, and inserts one row
 * into wepl_timetable. The dialog closes with OK only after the insert has run. Failed validation
 * and exceptions keep it open with the inputs intact.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torvovio.Forms;

namespace ZennoLin
{
    public partial class TimeTableEventAdd : Form
    {
        public TimeTableEventAdd ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields and bFilled are parallel arrays: entry i of one must describe entry i of the
        /// other, or the wrong control gets coloured. A combo box with nothing chosen has
        /// SelectedIndex -1 and counts as empty.
        /// </summary>
        private bool CheckAllInputs ()
        {
            Control[] Fields = { this.Txt_Sign, this.Txt_Duration, this.Cmb_Type, this.Cmb_Visibility };
            bool[] bFilled = { this.Txt_Sign.HasText, this.Txt_Duration.MaskCompleted, this.Cmb_Type.SelectedIndex >= 0, this.Cmb_Visibility.SelectedIndex >= 0 };
            // IndexOf returns -1 only when no entry is false, that is, when all four fields are
            // filled.
            if (Array.IndexOf(bFilled, false) == -1)
                return true;

            MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // fehlende eingaben rot markieren, die übrigen wieder als pflichtfeld
            for (int i = 0; i < Fields.Length; i++)
                Fields[i].BackColor = bFilled[i] ? Color.FromArgb(255, 192, 192) : Color.Red;
            return false;
        }

        /// <summary>
        /// Null becomes an empty string, and backslashes and single quotes are both doubled. So
        /// O'Brien becomes O''Brien, and a\b becomes a\\b, inside the quoted SQL literal.
        /// </summary>
        private static string EscapeSql (string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void Btn_EventSave_Click (object sender, EventArgs e)
        {
            try
            {
                if (this.CheckAllInputs())
                {
                    // Relies on the item order set on Cmb_Type: index 0, 1 and 2 become start,
                    // happening and end. Reordering the items changes what is stored.
                    string type = string.Empty;
                    if(this.Cmb_Type.SelectedIndex == 0){
                        type = Globals.Type.start.ToString();
                    }
                    else if(this.Cmb_Type.SelectedIndex == 1){
                        type = Globals.Type.happening.ToString();
                    }
                    else if(this.Cmb_Type.SelectedIndex == 2){
                        type = Globals.Type.end.ToString();
                    }

                    // Same positional mapping for Cmb_Visibility: index 0, 1 and 2 become full,
                    // limited and none.
                    string visibleFor = string.Empty;
                    if(this.Cmb_Visibility.SelectedIndex == 0){
                        visibleFor = Globals.Rights.full.ToString();
                    }
                    else if(this.Cmb_Visibility.SelectedIndex == 1){
                        visibleFor = Globals.Rights.limited.ToString();
                    }
                    else if(this.Cmb_Visibility.SelectedIndex == 2){
                        visibleFor = Globals.Rights.none.ToString();
                    }

                    // Text includes the mask literals, so "02 Std 30 Min" has hours at positions
                    // 0–1 and minutes at 7–8. That gives TimeSpan(2, 30, 0), written into the SQL
                    // as 02:30:00. Minutes above 59 roll over: "01 Std 75 Min" becomes 02:15:00.
                    TimeSpan duration = new TimeSpan(Convert.ToInt32(this.Txt_Duration.Text.Substring(0,2)),
                                                     Convert.ToInt32(this.Txt_Duration.Text.Substring(7,2)),
                                                     0); 

                    // The date is formatted as yyyy-MM-dd HH:mm:ss. User name, event name and
                    // description pass through EscapeSql before they are placed in single quotes.
                    Globals.MySqlCon.DoNoReturnCmd("INSERT INTO " + "wepl_timetable" + 
                                                   " (id_wedding,datetime,duration,type,visiblefor,creator,name,description) "+
                                                   "VALUES ("                                                             +
                                                   Globals.User.WeddingId                                                 +",'"+
                                                   this.Dtm_Date.Value.ToString("yyyy-MM-dd HH:mm:ss")     + "','" +
                                                   duration                                                + "','" +
                                                   type                                                    + "','" +
                                                   visibleFor                                              + "','" +
                                                   EscapeSql(Globals.User.Name)                            + "','" +
                                                   EscapeSql(this.Txt_Sign.Text) + "','" +
                                                   EscapeSql(this.Txt_Description.Text)                    + "')");
                    // erst nach dem speichern schließen: unvollständig bleibt der dialog mit den eingaben offen
                    this.DialogResult = DialogResult.OK;

                }
            }
            catch(Exception err){
                // Only the exception message is shown. DialogResult stays unset, so the dialog
                // remains open for another try.
                MessageBox.Show(err.Message);
            }
        }        
    }
}
