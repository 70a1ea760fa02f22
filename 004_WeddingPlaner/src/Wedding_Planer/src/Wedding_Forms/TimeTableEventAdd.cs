using System;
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

        private bool CheckAllInputs ()
        {


            return true;
        }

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

                    TimeSpan duration = new TimeSpan(Convert.ToInt32(this.Txt_Duration.Text.Substring(0,2)),
                                                     Convert.ToInt32(this.Txt_Duration.Text.Substring(7,2)),
                                                     0); 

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

                }
            }
            catch(Exception err){
                MessageBox.Show(err.Message);
            }
        }        
    }
}
