/*
 * Lets an operator pick and delete either a user or a whole wedding, depending on the mode given
 * to the constructor. On load, the form queries the database and fills the drop-down together with
 * a parallel list of ids. On click, it confirms with the operator and deletes the row for the
 * selected entry. It then removes that entry from both the id list and the drop-down, so their
 * indexes stay in step.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class UserDelete : Form
    {
      /// <summary>
      /// Row ids of the weddings shown in the drop-down; index i belongs to drop-down item i. Only
      /// filled in wedding mode.
      /// </summary>
      private List<int> IdWedding = new List<int>();
      /// <summary>
      /// Row ids of the users shown in the drop-down, parallel to the drop-down items in user mode.
      /// </summary>
      private List<int> IdUser = new List<int>();
      /// <summary>
      /// Fixed for the form's lifetime; it decides which query fills the drop-down and which delete
      /// path the button takes.
      /// </summary>
      private Globals.Mode Mode;

      public UserDelete(Globals.Mode Mode)
      {
        this.Mode = Mode;
        InitializeComponent();
      }

      private static string EscapeSql(string value)
      {
        if (value == null)
        {
          return null;
        }
        // Doubles backslashes and single quotes for use inside a quoted SQL literal, so a'b
        // becomes a''b; null passes through unchanged.
        return value.Replace("\\", "\\\\").Replace("'", "''");
      }

      private void UserDelete_Load(object sender, EventArgs e)
      {
        DataTable mytable;

        switch (Mode)
        {
          case Globals.Mode.UserDel:
            mytable = null;
            // A super admin sees every user except the logged-in one; anyone else sees only users
            // of their own wedding, again minus themselves.
            if (Globals.User.Perms.SuperAdmin)
            {
              mytable = Globals.MySqlCon.ReturnCmd("SELECT name,id from global_user WHERE name != '"+EscapeSql(Globals.User.Name)+"'");
            }
            else
            {
              mytable = Globals.MySqlCon.ReturnCmd("SELECT name,id from global_user where id_wedding = "+Globals.User.WeddingId+" AND name != '"+EscapeSql(Globals.User.Name)+"'");
            }

            // A null result leaves the drop-down and id list empty, and clicking delete then
            // reports that nothing is selected.
            if ( mytable != null )
            {
              foreach (DataRow mydr in mytable.Rows)
              {
                Cmb_UserDel.Items.Add(mydr["name"].ToString());
                IdUser.Add(Convert.ToInt32(mydr["id"].ToString()));
              }
            }            
          break;

          case Globals.Mode.WeddingDel:
            // Lists every wedding except the current user's own, so the active wedding cannot be
            // chosen.
            mytable = Globals.MySqlCon.ReturnCmd("SELECT name,id from global_weddings where id != "+Globals.User.WeddingId);
            if ( mytable != null )
            {
              foreach (DataRow mydr in mytable.Rows)
              {
                Cmb_UserDel.Items.Add(mydr["name"].ToString());
                IdWedding.Add(Convert.ToInt32(mydr["id"].ToString()));
              }
            }            
          break;
        }
      }

      private void Btn_UserDel_Click(object sender, EventArgs e)
      {
        try
        {
          // SelectedIndex is -1 when nothing is picked, so the index is valid for both id lists
          // only when it is at least 0.
          if (Cmb_UserDel.SelectedIndex>=0)
          {
            if (MessageBox.Show(Globals.QST_ASKDELETE,"Sicherheitsabfrage",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
            {
              Globals.ProcessDlgShow((int)Globals.ProcessDlgState.ModeDeleteData);
              switch (Mode)
              {
                case Globals.Mode.UserDel:
                  // The id list and drop-down are trimmed only when the delete command reports
                  // success, so a failed delete keeps the entry selectable.
                  if (Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_user where id = " + IdUser[Cmb_UserDel.SelectedIndex]))
                  {
                    // The id is removed before the drop-down item because removing the item
                    // changes SelectedIndex, which would then point at the wrong id.
                    IdUser.RemoveAt(Cmb_UserDel.SelectedIndex);
                    Cmb_UserDel.Items.RemoveAt(Cmb_UserDel.SelectedIndex);
                    Globals.ComObj.iProgressBarState = (int)Globals.ProcessDlgState.ModeDeleteData;
                  }
                break;

                case Globals.Mode.WeddingDel:
                  // Runs twelve deletes keyed on the same wedding id: first its users, then the
                  // wedding row, then each dependent table. Each step raises the progress counter
                  // by one.
                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_user where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;
              
                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM global_weddings where id =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM hp_blog where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;
              
                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM hp_guestbook where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;
              
                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_exist where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_need where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_dispatching where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_guests where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_messages where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_tasks where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_dates where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_timetable where id_wedding =" + IdWedding[Cmb_UserDel.SelectedIndex]);
                  Globals.ComObj.iProgressBarState+=1;

                  // Same order as in user mode: the id entry goes first, while SelectedIndex still
                  // refers to the chosen item.
                  IdWedding.RemoveAt(Cmb_UserDel.SelectedIndex);
                  Cmb_UserDel.Items.RemoveAt(Cmb_UserDel.SelectedIndex);
                break;
              }
            }
          }
          else
          {
            MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message,"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
				finally
				{
					// Runs on every path, including no selection, answering No, or an exception,
					// so the progress display flag is always cleared.
					Communication.getInstance().bShowProcessState = false;
				}
      }
    }
}
