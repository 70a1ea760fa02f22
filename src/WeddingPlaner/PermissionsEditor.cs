/*
 * Lets an administrator view and change per-window rights of users in a grid of eleven windows by
 * four actions (view, add, edit, delete), each cell reading erlaubt, eingeschränkt or verboten.
 * Outside the UserAdd and UserEdit modes, the constructor loads the users the logged-in user may
 * manage into AllUsers and into the combo box in the same order, so a combo index is also an
 * AllUsers index. Choosing a user writes that user's rights into the grid through
 * SetUserPermissions. Leaving a user, or saving, reads the grid back through GetUserPermissions
 * and marks the user changed when the result differs. Saving then sends one UPDATE per marked
 * user, and Permissions_Load fills each right cell's Tag with option words that depend on the
 * logged-in user's own rights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torvovio.Forms;
using Torvovio.MySql;

namespace ZennoLin
{
    public partial class PermissionsEditor : Form
    {
        /// <summary>
        /// Users loaded by the constructor, in the same order as the names added to cmbUser, so
        /// cmbUser.SelectedIndex indexes this list directly; it stays empty in the UserAdd and
        /// UserEdit modes and when the query returns null.
        /// </summary>
        List<User> AllUsers = new List<User>();
        
        Globals.Mode Mode;
        /// <summary>
        /// Last user handed to SetUserPermissions, which reads the rights from it; until then a
        /// fresh User. The selection and save handlers declare local User variables that hide this
        /// field.
        /// </summary>
        User User = new User();
        /// <summary>
        /// Index in AllUsers of the user whose rights are currently in the grid, or -1 when none
        /// is; the selection and save handlers write the grid back into this entry before anything
        /// replaces the grid's contents.
        /// </summary>
        Int32 OldUserIndex = -1;

        

        /// <summary>
        /// Builds the controls, then prepares the form for one of two uses: in UserAdd and UserEdit
        /// mode it sets the cell tags at once and leaves the user picker empty and disabled; in any
        /// other mode it fills the picker with the users the logged-in user may manage and keeps
        /// the grid disabled until one is chosen.
        /// </summary>
        public PermissionsEditor(Globals.Mode Mode)
        {
            this.Mode = Mode;
            // InitializeComponent creates the list view with its eleven rows and the combo box, so
            // it must run before the code below indexes rows or clears items.
            InitializeComponent();

            if (Mode == Globals.Mode.UserAdd || Mode == Globals.Mode.UserEdit)
            {
                // Called directly so the tags exist before the form is shown; the designer also
                // attaches this method to the form's Load event, so it runs again when the form
                // loads, in every mode.
                Permissions_Load(this, null);

                // AllUsers is not filled in this mode, and the picker is emptied and disabled so
                // no user can be chosen from it.
                cmbUser.Enabled = false;
                cmbUser.Items.Clear();
            }
            else
            {
                DataTable DT = null;

                // The grid stays disabled until cmbUser_SelectedIndexChanged shows a user in it.
                lstPermissionsEditor.Enabled = false;
                
                // A superadmin gets every user sorted by name; anyone else gets only the users of
                // the current wedding, with their own id left out, so their own account is not in
                // the picker.
                if (Globals.User.Perms.SuperAdmin)
                    DT = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user ORDER BY name");
                else
                    DT = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user WHERE id != " + Globals.User.Id + " AND id_wedding = " + Globals.Wedding.Id + " ORDER BY name");

                // A null result leaves both the picker and AllUsers empty.
                if (DT != null)
                {
                    foreach (DataRow DR in DT.Rows)
                    {
                        // The name and the User are added in the same step so picker index and
                        // AllUsers index always match; adding, removing or sorting one list
                        // without the other would make a selection show or save the wrong user.
                        cmbUser.Items.Add(DR["name"]);
                        AllUsers.Add(new User(DR));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the Tag of every right cell (sub-items 1 to 4) to a string of option words;
        /// sub-item 0 holds the window name and is left alone. Nothing in this class reads these
        /// tags back: SetUserPermissions and GetUserPermissions use only the cells' Text.
        /// </summary>
        private void Permissions_Load(Object sender, EventArgs e)
        {
            //Set Default tags (Permissions)
            if (Globals.User.Perms.SuperAdmin)
            {
                // Superadmin: every right cell of every row gets both words, erlaubtverboten.
                foreach (ListViewItem LVItem in lstPermissionsEditor.Items)
                    foreach (ListViewItem.ListViewSubItem LVSubItem in LVItem.SubItems)
                        if (LVSubItem != LVItem.SubItems[0])
                            LVSubItem.Tag = "erlaubtverboten";

                lstPermissionsEditor.Items[0].SubItems[1].Tag = lstPermissionsEditor.Items[0].SubItems[1].Tag + "eingeschränkt"; 
                lstPermissionsEditor.Items[5].SubItems[1].Tag = lstPermissionsEditor.Items[5].SubItems[1].Tag + "eingeschränkt"; 
            }
            else
            {
                Int32 iPos = 0;

                #region ToDoList
                if (Globals.User.Perms.ToDoList_View == Globals.Rights.none)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    // Full view puts all three words into the tag; the remaining level, limited,
                    // puts only eingeschränkt and verboten.
                    if (Globals.User.Perms.ToDoList_View == Globals.Rights.full)
                        lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubteingeschränktverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "eingeschränktverboten";

                    // In this row a right that is not held gives verboten rather than -, unlike
                    // the two-level rows below.
                    if (Globals.User.Perms.ToDoList_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "verboten";

                    if (Globals.User.Perms.ToDoList_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "verboten";

                    if (Globals.User.Perms.ToDoList_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "verboten";
                }
                #endregion
                // Advance to row 1, Gästeliste.
                iPos++;

                #region GuestList
                // Two-level pattern used by every row except 0 and 5: without view right all four
                // cells get -; with it the view cell gets erlaubtverboten, and each of add, edit
                // and delete gets erlaubtverboten when the logged-in user holds it, otherwise -.
                if (Globals.User.Perms.GuestList_View == true) 
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    // Example: view and add held, edit and delete not, gives the row's cells
                    // erlaubtverboten, erlaubtverboten, -, -.
                    if (Globals.User.Perms.GuestList_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.GuestList_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.GuestList_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region TaskManagement
                // Row 2, Aufgabenverteilung, same two-level pattern.
                if (Globals.User.Perms.TaskManagement_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.TaskManagement_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.TaskManagement_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.TaskManagement_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region BedManagement
                // Row 3, Bettenbelegung.
                if (Globals.User.Perms.BedManagement_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.BedManagement_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.BedManagement_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.BedManagement_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region NotesEditor
                // Row 4, Notizen.
                if (Globals.User.Perms.NotesEditor_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.NotesEditor_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.NotesEditor_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.NotesEditor_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region TimeTableEditor
                // Row 5, Ablaufplanung, three-level like row 0: no view right makes all four cells
                // -, and missing add, edit or delete rights give verboten.
                if (Globals.User.Perms.TimeTableEditor_View == Globals.Rights.none)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    if (Globals.User.Perms.TimeTableEditor_View == Globals.Rights.full)
                        lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubt eingeschränkt verboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "eingeschränktverboten";

                    if (Globals.User.Perms.TimeTableEditor_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "verboten";

                    if (Globals.User.Perms.TimeTableEditor_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "verboten";

                    if (Globals.User.Perms.TimeTableEditor_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "verboten";
                }
                #endregion
                iPos++;

                #region OwnWeddingEditor
                // Row 6, Hochzeitseinstellungen.
                if (Globals.User.Perms.OwnWeddingEditor_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";
                    
                    if (Globals.User.Perms.OwnWeddingEditor_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.OwnWeddingEditor_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.OwnWeddingEditor_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region CostsCalculator
                // Row 7, Kostenrechner.
                if (Globals.User.Perms.CostsCalculator_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.CostsCalculator_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.CostsCalculator_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.CostsCalculator_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region UserEditor
                // Row 8, Benutzer.
                if (Globals.User.Perms.UserEditor_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.UserEditor_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.UserEditor_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.UserEditor_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region WeddingEditor
                // Row 9, Hochzeiten.
                if (Globals.User.Perms.WeddingEditor_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.WeddingEditor_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.WeddingEditor_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.WeddingEditor_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
                iPos++;

                #region AdminArea
                // Row 10, Administrierung, the last of the eleven rows; one more iPos block would
                // index past the end of Items and throw ArgumentOutOfRangeException.
                if (Globals.User.Perms.AdminArea_View == true)
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "erlaubtverboten";

                    if (Globals.User.Perms.AdminArea_Add == true)
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";

                    if (Globals.User.Perms.AdminArea_Edit == true)
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";

                    if (Globals.User.Perms.AdminArea_Delete == true)
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "erlaubtverboten";
                    else
                        lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                else
                {
                    lstPermissionsEditor.Items[iPos].SubItems[1].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[2].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[3].Tag = "-";
                    lstPermissionsEditor.Items[iPos].SubItems[4].Tag = "-";
                }
                #endregion
            }
        }

        /// <summary>
        /// Runs when the picker's selection changes. It first writes the grid back into the user
        /// shown so far, then shows the newly selected user, then records the new index; this order
        /// matters because SetUserPermissions overwrites the grid, so reading afterwards would lose
        /// the previous user's edits.
        /// </summary>
        private void cmbUser_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // OldUserIndex is -1 on the first selection, when the grid has not shown anyone yet.
            if (OldUserIndex >= 0)
            {
                // This local User hides the field and only holds the grid's current rights for the
                // comparison.
                User User = new User();
                User.Perms = GetUserPermissions();

                // The user is marked only when GetPermissions differs between the stored rights
                // and the grid, so moving away from a user without touching the grid causes no
                // UPDATE on save.
                if (AllUsers[OldUserIndex].Perms.GetPermissions() != User.Perms.GetPermissions())
                {
                    // SetPermissions copies the grid's values into the existing AllUsers entry
                    // instead of replacing the entry, so its Id and WeddingId, used by the save,
                    // stay as loaded.
                    AllUsers[OldUserIndex].Perms.SetPermissions(User.Perms.GetPermissions());
                    // This flag is how btnSave_Click picks the users to write; it is cleared only
                    // there.
                    AllUsers[OldUserIndex].SomethingChanged = true;
                }
            }

            // SelectedIndex is -1 when the selection is cleared: the grid is then disabled but
            // keeps the last user's texts, and OldUserIndex becomes -1 so the next selection does
            // not write them into anyone.
            if (cmbUser.SelectedIndex != -1)
            {
                // Example: moving from index 2 to index 4 stores the grid into AllUsers[2] if it
                // differs, fills the grid from AllUsers[4], and leaves OldUserIndex at 4.
                SetUserPermissions(AllUsers[cmbUser.SelectedIndex]);
                lstPermissionsEditor.Enabled = true;
            }
            else
                lstPermissionsEditor.Enabled = false;

            // Recorded last so the next change or save writes the grid back into this user.
            OldUserIndex = cmbUser.SelectedIndex;
        }

        /// <summary>
        /// Overwrites every right cell of all eleven rows with erlaubt when the box is checked and
        /// verboten when it is cleared, discarding the cell-by-cell settings. SetUserPermissions
        /// sets this box before it writes the cells, so any change it raises here is overwritten
        /// with the user's own values right after.
        /// </summary>
        private void chkSuperadmin_CheckedChanged(Object sender, EventArgs e)
        {
            foreach (ListViewItem LVItem in lstPermissionsEditor.Items)
                foreach (ListViewItem.ListViewSubItem LVSubItem in LVItem.SubItems)
                    if (LVSubItem != LVItem.SubItems[0])
                        LVSubItem.Text = chkSuperadmin.Checked ? "erlaubt" : "verboten"; // ohne Superadmin nichts mehr erlaubt
        }

        /// <summary>
        /// Saves the rights of every user edited in this session: the shown user's edits exist only
        /// in the grid, so they are written back into AllUsers first, then each marked user gets
        /// one UPDATE and its mark is cleared.
        /// </summary>
        private void btnSave_Click(Object sender, EventArgs e)
        {
            try
            {
                // Nothing is written while no user has been shown, which holds in UserAdd and
                // UserEdit mode where AllUsers is empty.
                if (OldUserIndex >= 0)
                {
                    User User = new User();
                    User.Perms = GetUserPermissions();

                    if (AllUsers[OldUserIndex].Perms.GetPermissions() != User.Perms.GetPermissions())
                    {
                        // Same write-back as in cmbUser_SelectedIndexChanged, needed because the
                        // shown user's edits reach AllUsers only on a selection change.
                        AllUsers[OldUserIndex].Perms.SetPermissions(User.Perms.GetPermissions());
                        AllUsers[OldUserIndex].SomethingChanged = true;
                    }

                    // Users never shown, or shown but unchanged, keep SomethingChanged false and
                    // are skipped.
                    foreach (User CurUser in AllUsers)
                    {
                        if (CurUser.SomethingChanged)
                        {
                            // The WHERE clause matches both the user id and the wedding id as
                            // loaded from global_user. The mark is cleared only after the command
                            // returns, so if one update throws, that user and all later ones stay
                            // marked and are tried again on the next save.
                            Globals.MySqlCon.DoNoReturnCmd("UPDATE global_user SET permissions = '" + EscapeSql(CurUser.Perms.GetPermissions()) + "' WHERE id = " + CurUser.Id + " AND id_wedding = " + CurUser.WeddingId);
                            CurUser.SomethingChanged = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from reading the grid or from the database, is shown in an error
                // box and the form stays open.
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Escapes a value for use between single quotes in the UPDATE, using backslash escapes:
        /// backslashes are doubled first, then each single quote gets a backslash. Escaping quotes
        /// first would have the added backslash doubled again. Example: a'b\c becomes a\'b\\c. A
        /// null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static String EscapeSql(Object Value)
        {
            return Convert.ToString(Value).Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Shows one user's rights: keeps the user in the User field, sets both checkboxes, then
        /// writes erlaubt, eingeschränkt or verboten into each right cell row by row. Only Text is
        /// set; the tags from Permissions_Load stay as they are.
        /// </summary>
        public void SetUserPermissions(User User)
        {
            this.User = User;

            // The superadmin box is set before the cells because its CheckedChanged handler
            // rewrites every cell; setting it after them would replace the loaded rights with all
            // erlaubt or all verboten.
            chkSuperadmin.Checked = this.User.Perms.SuperAdmin;
            chkUserEnabled.Checked = this.User.Perms.Enabled;
            Int32 iPos = 0;

            #region ToDoList
            // Three-level view: full shows erlaubt, limited shows eingeschränkt, any other value
            // shows verboten.
            if (this.User.Perms.ToDoList_View == Globals.Rights.full)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else if (this.User.Perms.ToDoList_View == Globals.Rights.limited)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "eingeschränkt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            // Boolean rights map true to erlaubt and false to verboten.
            if (this.User.Perms.ToDoList_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.ToDoList_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.ToDoList_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region GuestList
            // Row 1, Gästeliste; from here every view right is a boolean except in row 5.
            if (this.User.Perms.GuestList_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.GuestList_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.GuestList_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.GuestList_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region TaskManagement
            if (this.User.Perms.TaskManagement_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.TaskManagement_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.TaskManagement_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.TaskManagement_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region BedManagement
            if (this.User.Perms.BedManagement_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.BedManagement_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.BedManagement_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.BedManagement_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region NotesEditor
            if (this.User.Perms.NotesEditor_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.NotesEditor_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.NotesEditor_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.NotesEditor_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region TimeTableEditor
            // Row 5, Ablaufplanung, three-level view mapped like row 0.
            if (this.User.Perms.TimeTableEditor_View == Globals.Rights.full)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else if (this.User.Perms.TimeTableEditor_View == Globals.Rights.limited)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "eingeschränkt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.TimeTableEditor_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.TimeTableEditor_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.TimeTableEditor_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region OwnWeddingEditor
            if (this.User.Perms.OwnWeddingEditor_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.OwnWeddingEditor_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.OwnWeddingEditor_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.OwnWeddingEditor_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region CostsCalculator
            if (this.User.Perms.CostsCalculator_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.CostsCalculator_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.CostsCalculator_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.CostsCalculator_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region UserEditor
            if (this.User.Perms.UserEditor_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.UserEditor_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.UserEditor_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.UserEditor_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region WeddingEditor
            if (this.User.Perms.WeddingEditor_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.WeddingEditor_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.WeddingEditor_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.WeddingEditor_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
            iPos++;

            #region AdminArea
            // Row 10, Administrierung, the last row.
            if (this.User.Perms.AdminArea_View == true)
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[1].Text = "verboten";

            if (this.User.Perms.AdminArea_Add == true)
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[2].Text = "verboten";

            if (this.User.Perms.AdminArea_Edit == true)
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[3].Text = "verboten";

            if (this.User.Perms.AdminArea_Delete == true)
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "erlaubt";
            else
                lstPermissionsEditor.Items[iPos].SubItems[4].Text = "verboten";
            #endregion
        }

        public Permissions GetUserPermissions()
        {
            Permissions permission = new Permissions();
            // The two checkboxes go straight into their flags; the grid is read independently of
            // the superadmin box.
            permission.SuperAdmin = chkSuperadmin.Checked;
            permission.Enabled = chkUserEnabled.Checked;
            // Rows are read in the same order SetUserPermissions writes them.
            Int32 iPos = 0;

            #region ToDoList
            // Three-level: erlaubt gives full, eingeschränkt gives limited, anything else none.
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.ToDoList_View = Globals.Rights.full;
            else if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "eingeschränkt")
                permission.ToDoList_View = Globals.Rights.limited;
            else
                permission.ToDoList_View = Globals.Rights.none;

            // Add, edit and delete of row 0 are plain booleans.
            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.ToDoList_Add = true;
            else
                permission.ToDoList_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.ToDoList_Edit = true;
            else
                permission.ToDoList_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.ToDoList_Delete = true;
            else
                permission.ToDoList_Delete = false;
            #endregion
            iPos++;

            #region GuestList
            // From row 1 on, each right is true only for the exact text erlaubt.
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.GuestList_View = true;
            else
                permission.GuestList_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.GuestList_Add = true;
            else
                permission.GuestList_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.GuestList_Edit = true;
            else
                permission.GuestList_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.GuestList_Delete = true;
            else
                permission.GuestList_Delete = false;
            #endregion
            iPos++;

            #region TaskManagement
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.TaskManagement_View = true;
            else
                permission.TaskManagement_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.TaskManagement_Add = true;
            else
                permission.TaskManagement_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.TaskManagement_Edit = true;
            else
                permission.TaskManagement_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.TaskManagement_Delete = true;
            else
                permission.TaskManagement_Delete = false;
            #endregion
            iPos++;

            #region BedManagement
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.BedManagement_View = true;
            else
                permission.BedManagement_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.BedManagement_Add = true;
            else
                permission.BedManagement_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.BedManagement_Edit = true;
            else
                permission.BedManagement_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.BedManagement_Delete = true;
            else
                permission.BedManagement_Delete = false;
            #endregion
            iPos++;

            #region NotesEditor
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.NotesEditor_View = true;
            else
                permission.NotesEditor_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.NotesEditor_Add = true;
            else
                permission.NotesEditor_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.NotesEditor_Edit = true;
            else
                permission.NotesEditor_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.NotesEditor_Delete = true;
            else
                permission.NotesEditor_Delete = false;
            #endregion
            iPos++;

            #region TimeTableEditor
            // Row 5 is read back like row 0, with three view levels.
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.TimeTableEditor_View = Globals.Rights.full;
            else if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "eingeschränkt")
                permission.TimeTableEditor_View = Globals.Rights.limited;
            else
                permission.TimeTableEditor_View = Globals.Rights.none;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.TimeTableEditor_Add = true;
            else
                permission.TimeTableEditor_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.TimeTableEditor_Edit = true;
            else
                permission.TimeTableEditor_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.TimeTableEditor_Delete = true;
            else
                permission.TimeTableEditor_Delete = false;
            #endregion
            iPos++;

            #region OwnWeddingEditor
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.OwnWeddingEditor_View = true;
            else
                permission.OwnWeddingEditor_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.OwnWeddingEditor_Add = true;
            else
                permission.OwnWeddingEditor_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.OwnWeddingEditor_Edit = true;
            else
                permission.OwnWeddingEditor_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.OwnWeddingEditor_Delete = true;
            else
                permission.OwnWeddingEditor_Delete = false;
            #endregion
            iPos++;

            #region CostsCalculator
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.CostsCalculator_View = true;
            else
                permission.CostsCalculator_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.CostsCalculator_Add = true;
            else
                permission.CostsCalculator_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.CostsCalculator_Edit = true;
            else
                permission.CostsCalculator_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.CostsCalculator_Delete = true;
            else
                permission.CostsCalculator_Delete = false;
            #endregion
            iPos++;

            #region UserEditor
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.UserEditor_View = true;
            else
                permission.UserEditor_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.UserEditor_Add = true;
            else
                permission.UserEditor_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.UserEditor_Edit = true;
            else
                permission.UserEditor_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.UserEditor_Delete = true;
            else
                permission.UserEditor_Delete = false;
            #endregion
            iPos++;

            #region WeddingEditor
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.WeddingEditor_View = true;
            else
                permission.WeddingEditor_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.WeddingEditor_Add = true;
            else
                permission.WeddingEditor_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.WeddingEditor_Edit = true;
            else
                permission.WeddingEditor_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.WeddingEditor_Delete = true;
            else
                permission.WeddingEditor_Delete = false;
            #endregion
            iPos++;

            #region AdminArea
            // Last row, index 10, Administrierung.
            if (lstPermissionsEditor.Items[iPos].SubItems[1].Text == "erlaubt")
                permission.AdminArea_View = true;
            else
                permission.AdminArea_View = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[2].Text == "erlaubt")
                permission.AdminArea_Add = true;
            else
                permission.AdminArea_Add = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[3].Text == "erlaubt")
                permission.AdminArea_Edit = true;
            else
                permission.AdminArea_Edit = false;

            if (lstPermissionsEditor.Items[iPos].SubItems[4].Text == "erlaubt")
                permission.AdminArea_Delete = true;
            else
                permission.AdminArea_Delete = false;
            #endregion

            // A new object on every call; the selection and save handlers compare it with a stored
            // user's rights through GetPermissions.
            return permission;
        }
        
    }
}
