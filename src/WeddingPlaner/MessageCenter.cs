/*
 * Shows either the notes or the messages of the current wedding in a two-level tree and lets the
 * user read, add, edit and delete them, using the wepl_messages table through Globals.MySqlCon.
 * The Mode string given to the constructor picks the tree roots, the queries in MessageCenter_Load
 * and the branch taken in SaveMessages. The Messages list runs parallel to the tree's second-level
 * nodes in display order: a child's list index is the child count of all earlier roots plus its
 * own index, and every add, insert and remove has to keep the tree and the list in step. Node Tags
 * mark pending work ("N" for new, "*" for edited). treeView1_BeforeSelect copies the editor
 * content back into the list, and SaveMessages writes the tagged nodes and then clears their tags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZennoLin.Properties;
using Torvovio.MySql;
using System.Data.SqlClient;

namespace ZennoLin
{
    public partial class MessageCenter : Form
    {
        #region Fields (5)

        /// <summary>
        /// One entry per second-level tree node, ordered root by root. Example: if Privat holds 2
        /// notes and the group node holds 1, the first Gemeinsam note is at index 3.
        /// </summary>
        private List<Message> Messages = new List<Message>();
        /// <summary>
        /// "Notes" switches the form to notes, while ReplyBtn_Click and SaveMessages test for
        /// "Messages" when choosing the message branch.
        /// </summary>
        private string Mode = string.Empty;
        /// <summary>
        /// Set by both TextChanged handlers and cleared after each load of the editors by code;
        /// BeforeSelect reads it to tag a changed node as edited.
        /// </summary>
        private bool TextHasChanged;

        #endregion Fields

        #region Constructors (1)

        public MessageCenter(string Mode)
        {
            this.Mode = Mode;
            InitializeComponent();
            // Notes mode replaces the designer's Eingang and Ausgang roots with its own roots.
            if (Mode == "Notes")
            {
                this.btnReply.Enabled = true;
                this.btnReply.Text = "Neu";
                this.btnReply.ImageIndex = 3;
                this.Text = "Notizen";
                #region Message Center (or Notepad)
                // Root order matters: Privat is always at index 0 and Gemeinsam is always last,
                // with the group node at index 1 only when the user has a group; Load and
                // BeforeSelect rely on this layout.
                treeView1.Nodes.Clear();
                treeView1.Nodes.Add("Privat");

                if (Globals.User.Group != string.Empty)
                {
                    treeView1.Nodes.Add(Globals.User.Group);
                }
                treeView1.Nodes.Add("Gemeinsam");

                #endregion
            }
            else
            {
                // In messages mode Save starts disabled; ReplyBtn_Click or a change to the message
                // text enables it later.
                btnSave.Enabled = false;
                btnNotesDel.Enabled = false;
            }
        }

        #endregion Constructors

        #region Methods (9)

        /// <summary>
        /// Starts a new entry: in messages mode at the end of Ausgang, in notes mode at the end of
        /// the selected root or of the selected note's root.
        /// </summary>
        private void ReplyBtn_Click(object sender, EventArgs e)
        {
            int i = -1;
            btnSave.Enabled = true;
            if (Mode == "Messages")
            {
                i = 1;
                // Appending to the list fits here because Ausgang is the last root, so its new
                // last child is also last in the flat order.
                Messages.Add(new Message());
            }
            else
            {
                if (treeView1.SelectedNode == null)
                {
                    MessageBox.Show("", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                if (treeView1.SelectedNode.Level > 0)
                {
                    // Moving the selection to the root fires BeforeSelect, so edits to the note
                    // selected before are written into Messages before the insert shifts the
                    // indexes.
                    treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                }

                i = treeView1.SelectedNode.Index;
                txtTitle.ReadOnly = false;
                txtMessage.ReadOnly = false;
                // GetInsertPosition on the root counts the children of that root and of every
                // earlier root, which is the flat index of the child about to be added. Example:
                // Privat 2, group 1; adding to the group inserts at 3, and the new node becomes
                // group child 1, giving 2 + 1 = 3.
                Messages.Insert(GetInsertPosition(treeView1.SelectedNode), new Message());
            }
            treeView1.Nodes[i].Nodes.Add("Neue Notiz");
            treeView1.Nodes[i].ExpandAll();
            TextHasChanged = false;
            // "N" marks the node for an INSERT in SaveMessages, and through AfterSelect it makes
            // the editors writable.
            treeView1.Nodes[i].LastNode.Tag = "N";
            // Selecting the node fires AfterSelect, which loads the empty new entry into the
            // editors.
            treeView1.SelectedNode = treeView1.Nodes[i].LastNode;
        }

        /// <summary>
        /// Removes the selected note from the database, the tree and the list; root nodes can't be
        /// deleted.
        /// </summary>
        private void btnNotesDel_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                if (treeView1.SelectedNode.Level > 0)
                {
                    TreeNode node = treeView1.SelectedNode;
                    // Flat index: the children of all roots before the parent plus the node's own
                    // index. For the first root PrevNode is null and GetInsertPosition returns 0.
                    int position = GetInsertPosition(node.Parent.PrevNode) + node.Index;
                    Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_messages WHERE id = " + Messages[position].Id + " AND id_wedding = " + Globals.Wedding.Id);
                    // The parent is selected first, so BeforeSelect runs while the node is still
                    // in the tree and its index walk still matches. After that the node and the
                    // list entry are removed at the same position, which keeps the two aligned.
                    treeView1.SelectedNode = node.Parent;
                    node.Remove();
                    Messages.RemoveAt(position);
                }
                else
                {
                    MessageBox.Show(Globals.Texte.MSGCENTER_ERR_MSGDEL_NOTSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(Globals.Texte.MSGCENTER_ERR_MSGDEL_NOTSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Evaluates the correct insert position for placeholder node?
        /// </summary>
        /// <param name="tr">The current node.</param>
        /// <returns>The real position in the list.</returns>
        private int GetInsertPosition(TreeNode tr)
        {
            // Adds up Nodes.Count of tr and of each earlier sibling; null gives 0. Example: for
            // roots with 2, 1 and 3 children, passing the third root gives 6 and passing the
            // second gives 3.
            int i = 0;
            while (tr != null)
            {
                i += tr.Nodes.Count;
                tr = tr.PrevNode;
            }
            return i;
        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL string literal.
        /// </summary>
        /// <param name="value">The text to escape.</param>
        /// <returns>The escaped text.</returns>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Doubles backslashes and single quotes so the value can sit between single quotes in
            // the MySQL statements. Null is returned as is, and string concatenation then turns it
            // into empty text.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Handles the FormClosing event of the MessageCenter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void MessageCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Notes are saved on every close without asking.
                if (Mode == "Notes")
                {
                    SaveMessages();
                }
                else
                {
                    // New outgoing messages are appended last under Ausgang, so a Tag on its last
                    // child means at least one message has not been sent.
                    if (treeView1.Nodes[1].LastNode != null && treeView1.Nodes[1].LastNode.Tag != null)
                    {
                        DialogResult retVal = DialogResult.None;
                        // The check on the previous sibling chooses between the two sets of format
                        // arguments: one for a single pending message and one for more than one.
                        if (treeView1.Nodes[1].LastNode.PrevNode == null || treeView1.Nodes[1].LastNode.PrevNode.Tag == null)
                        {
                            retVal = MessageBox.Show(String.Format(Globals.Texte.MSGCENTER_QST_NEWMESSAGE_SAVE, "", "", ""), "Abfrage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                        else
                        {

                            retVal = MessageBox.Show(String.Format(Globals.Texte.MSGCENTER_QST_NEWMESSAGE_SAVE, "en", "n", "en"), "Abfrage", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                        if (retVal == DialogResult.Yes)
                        {
                            SaveMessages();
                        }
                        else if (retVal == DialogResult.Cancel)
                        {
                            // Cancel keeps the form open; No closes it without saving.
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only shown; since e.Cancel stays unset, the form still closes.
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Saves the messages.
        /// </summary>
        private void SaveMessages()
        {
            try
            {
                DataTable allRows;
                DataRow curRow;

                // Selecting the first root fires BeforeSelect for the node being edited. That
                // copies the editors into Messages and tags the node "*" if it changed, before the
                // loop reads the list.
                treeView1.SelectedNode = treeView1.Nodes[0];
                // count follows the same flat order as Messages; it advances for every child,
                // whether tagged or not.
                int count = 0;

                foreach (TreeNode node in treeView1.Nodes)
                {
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        if (node2.Tag != null)
                        {
                            #region Save new messages
                            // In messages mode every tagged node is inserted as a new 'Message'
                            // row owned by the current user.
                            if (Mode == "Messages")
                            {//New Message
                                Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_messages " +
                                                            "(id_wedding, "
                                                            + "message, "
                                                            + "createdate, "
                                                            + "id_user, "
                                                            + "title, "
                                                            + "type) "
                                                            + "VALUES ("
                                                            + Globals.User.WeddingId
                                                            + ",'"
                                                            + EscapeSql(Messages[count].Text)
                                                            + "', '" + Messages[count].CreateDate.ToString("yyyy-MM-dd  HH:mm:ss")
                                                            + "', " + Globals.User.Id
                                                            + ", '" + EscapeSql(Messages[count].Title)
                                                            + "', 'Message')");
                            }
                            else
                            {
                                // The "n" test ignores case.
                                if (node2.Tag.ToString().ToLower() == "n") //New Note
                                {
                                    Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_messages " +
                                                                   "(id_wedding, " 
                                                                   + "message, "
                                                                   + "createdate, "
                                                                   + "id_user, "
                                                                   + "title, "
                                                                   + "type) "
                                                                   + "VALUES ("
                                                                   + Globals.User.WeddingId 
                                                                   + ",'" 
                                                                   + EscapeSql(Messages[count].Text) 
                                                                   + "', '" + Messages[count].CreateDate.ToString("yyyy-MM-dd  HH:mm:ss") 
                                                                   + "', " + Messages[count].UserId 
                                                                   + ", '" + EscapeSql(node2.Text) 
                                                                   + "', 'note')");
                                    // Replaces the list entry with the stored row, read back
                                    // through LAST_INSERT_ID(), so it carries its database Id for
                                    // later updates and deletes.
                                    Messages[count] = new Message(Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_messages WHERE id = LAST_INSERT_ID()").Rows[0]);
                                }//Edit Note
                                else if (node2.Tag.ToString() == "*")
                                {
                                    // The stored createdate works as a version stamp, since every
                                    // save writes a new one. A mismatch with the loaded value
                                    // means the row was saved elsewhere after it was loaded here.
                                    allRows = Globals.MySqlCon.ReturnCmd("SELECT createdate from wepl_messages WHERE id = " + Messages[count].Id);
                                    if (allRows != null && allRows.Rows.Count > 0)
                                    {
                                        curRow = allRows.Rows[0];
                                        bool doSave = true;

                                        //// Checking for Conflicts
                                        if (Convert.ToDateTime(curRow["createdate"]) != Messages[count].CreateDate)
                                        {
                                            if (MessageBox.Show(String.Format(Globals.Texte.MSGCENTER_QST_MSGCHANGED_SAVE, Messages[count].Title), "Abfrage", MessageBoxButtons.YesNo , MessageBoxIcon.Question) != DialogResult.Yes)
                                            {
                                                doSave = false;
                                            }
                                        }

                                        if (doSave)
                                        {
                                            // The new stamp comes from Globals.DateTimeMySql
                                            // before the UPDATE, so the entry in memory matches
                                            // the row at the next conflict check.
                                            Messages[count].CreateDate = Convert.ToDateTime(Globals.DateTimeMySql());
                                            Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_messages " +
                                                                    "SET id_wedding = "
                                                                    + Messages[count].WeddingId 
                                                                    + ", message = '"
                                                                    + EscapeSql(Messages[count].Text) 
                                                                    + "', createdate = '"
                                                                    + Messages[count].CreateDate.ToString("yyyy-MM-dd  HH:mm:ss") 
                                                                    + "', title = '"
                                                                    + EscapeSql(Messages[count].Title) 
                                                                    + "', id_user = "
                                                                    + Messages[count].UserId 
                                                                    + " WHERE id = " 
                                                                    + Messages[count].Id);
                                        }
                                    }
                                }
                            }

                            // Cleared in every case, even after a declined conflict or a missing
                            // row, so the node is not written again on the next save.
                            node2.Tag = null;
                        }
                            #endregion

                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception stops the remaining nodes; rows written before it stay written,
                // and their tags are already cleared.
                MessageBox.Show("Folgender Fehler trat beim Speichern der Nachricht auf: " +ex.ToString());
            }
        }

        private void MessageCenter_Load(object sender, EventArgs e)
        {
            if (Mode == "Notes")
            {
                // The New and Delete buttons follow the user's note permissions.
                this.btnReply.Enabled = Globals.User.Perms.NotesEditor_Add;
                this.btnNotesDel.Enabled = Globals.User.Perms.NotesEditor_Delete;
                // Gets the ids of users in the same wedding and group; their group notes are
                // stored under the negated user id.
                DataTable allRows = Globals.MySqlCon.ReturnCmd("SELECT id FROM global_user WHERE id_wedding = " 
                        + Globals.Wedding.Id 
                        + " AND `group` = '" 
                        + EscapeSql(Globals.User.Group) 
                        + "'");
                              
                // The sign of id_user encodes where a note lives: positive for the current user's
                // private notes, negative for group notes, 0 for Gemeinsam.
                string sql = "SELECT * FROM wepl_messages WHERE (id_user = " 
                            + Globals.User.Id 
                            + " OR id_user = 0";
                //Create Where Part of possible Users
                if (allRows != null && Globals.User.Group != string.Empty)
                {
                    foreach (DataRow curRow in allRows.Rows)
                    {
                        // Example: group members 7 and 9 add "OR id_user = -7 OR id_user = -9".
                        sql += " OR id_user = -" + curRow["id"];
                    }

                }
                sql += ") AND id_wedding = "    + Globals.User.WeddingId 
                    + " AND type = 'note' ORDER BY title";     
                
                TreeNode tr;
                //Get Notes
                allRows = Globals.MySqlCon.ReturnCmd(sql);

                if (allRows != null)
                {
                    foreach (DataRow curRow in allRows.Rows)
                    {

                        tr = null;

                        // The sign of id_user picks the root. Negative ids are only requested when
                        // a group exists, so Nodes[1] is then the group node.
                        if (Convert.ToInt32(curRow["id_user"]) > 0)
                        {
                            tr = treeView1.Nodes[0].Nodes.Add(curRow["title"].ToString());
                        }
                        else if (Convert.ToInt32(curRow["id_user"]) < 0)
                        {
                            tr = treeView1.Nodes[1].Nodes.Add(curRow["title"].ToString());
                        }
                        else
                        {
                            tr = treeView1.Nodes[treeView1.Nodes.Count - 1].Nodes.Add(curRow["title"].ToString()); // "Gemeinsam" steht immer zuletzt
                        }
                        // Right after the add, GetInsertPosition of the parent already counts the
                        // new node, so subtracting 1 gives its flat index. Example: Privat 2,
                        // group growing from 1 to 2 gives 2 + 2 - 1 = 3, which is group child 1.
                        Messages.Insert(GetInsertPosition(tr.Parent)-1, new Message(curRow));
                    }
                }
            }
            else
            {
                // Marks the other users' messages in this wedding as read before they are listed.
                Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_messages SET wepl_messages.read='true' " + 
                        "WHERE id_user != " + Globals.User.Id + " AND id_user >"+
                        " 0 AND wepl_messages.read='false' AND id_wedding = " 
                        + Globals.User.WeddingId);

                DataTable allRows = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_messages WHERE id_user != " 
                            + Globals.User.Id + " AND id_user > 0 AND id_wedding = " 
                            + Globals.User.WeddingId + " AND type = 'message' ORDER BY createdate desc");

                if (allRows != null)
                {
                    foreach (DataRow curRow in allRows.Rows)
                    {
                        // Messages without a title are labelled with their creation date.
                        if (curRow["title"].ToString() == string.Empty)
                        {
                            treeView1.Nodes[0].Nodes.Add(Convert.ToDateTime(curRow["createdate"]).Date.ToString("dd.MM.yy"));
                        }
                        else
                        {
                            treeView1.Nodes[0].Nodes.Add(curRow["title"].ToString());
                        }
                        Messages.Add(new Message(curRow));
                    }
                    
                }
                //Select First Node of Items
                if (treeView1.Nodes[0].Nodes.Count > 0)
                {
                    treeView1.Nodes[0].ExpandAll();
                    // Selecting this node fires AfterSelect, which reads Messages[0]; the received
                    // entries are already in the list at that point.
                    treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
                    treeView1.Select();
                }
                else
                {
                    treeView1.Nodes[0].Nodes.Add("Keine Elemente vorhanden");
                    // The placeholder node needs an empty entry so that the sent messages appended
                    // next keep the right flat indexes.
                    Messages.Add(new Message());
                }
                // The current user's sent messages go under Ausgang and after the received ones in
                // the list.
                allRows = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_messages WHERE id_user = " 
                                + Globals.User.Id 
                                + " AND id_user > 0 AND id_wedding = " 
                                + Globals.User.WeddingId 
                                + " AND type = 'message' ORDER BY createdate desc");
                if (allRows != null)
                {
                    foreach (DataRow curRow in allRows.Rows)
                    {
                        if (curRow["title"].ToString() == string.Empty)
                        {
                            treeView1.Nodes[1].Nodes.Add(Convert.ToDateTime(curRow["createdate"]).Date.ToString("dd.MM.yy"));
                        }
                        else
                        {
                            treeView1.Nodes[1].Nodes.Add(curRow["title"].ToString());
                        }
                        Messages.Add(new Message(curRow));
                    }
                    treeView1.Nodes[1].Collapse();
                }

                //Check if Reply should be possible
                allRows = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user WHERE id != " 
                            + Globals.User.Id 
                            + " AND id_wedding = " 
                            + Globals.User.WeddingId 
                            + " AND `group` = 'Brautpaar'");
                // Reply is offered only if another user of this wedding is in the group
                // 'Brautpaar'.
                if (allRows != null && allRows.Rows.Count >= 1)
                {
                    btnReply.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Loads the newly selected note or message into the editors.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Level == 1)
                {
                    {
                        // The editors are writable when the node is new or edited, or in notes
                        // mode with edit permission. Otherwise they are read-only and the message
                        // box takes the title box's background.
                        if (treeView1.SelectedNode.Tag != null || (Mode == "Notes" && Globals.User.Perms.NotesEditor_Edit))
                        {
                            txtTitle.ReadOnly = false;
                            txtMessage.ReadOnly = false;
                            txtMessage.BackColor = Color.White;
                        }
                        else
                        {
                            txtTitle.ReadOnly = true;
                            txtMessage.ReadOnly = true;
                            txtMessage.BackColor = txtTitle.BackColor;
                        }
                    }
                    txtTitle.Text = treeView1.SelectedNode.Text;
                    TreeNode tr = treeView1.SelectedNode.Parent;
                    // Same flat index as elsewhere: the node's index plus the child counts of all
                    // earlier roots.
                    int count = treeView1.SelectedNode.Index;
                    while (tr != null)
                    {
                        tr = tr.PrevNode;
                        if (tr != null)
                        {
                            count += tr.Nodes.Count;
                        }
                    }
                    txtMessage.Text = Messages[count].Text;
                }
                else
                {
                    txtTitle.ReadOnly = true;
                    txtMessage.ReadOnly = true;
                    txtMessage.BackColor = txtTitle.BackColor;
                    txtTitle.Text = string.Empty;
                    txtMessage.Text = string.Empty;
                }
                // Assigning Text to the editors can fire the TextChanged handlers; clearing the
                // flag here keeps a plain selection from counting as an edit.
                TextHasChanged = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs before the selection moves, while SelectedNode is still the old node, and writes
        /// that node's editor content back into the list.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 1)
            {
                // Only untagged nodes become "*", so a new node keeps "N" and is inserted rather
                // than updated.
                if (TextHasChanged && treeView1.SelectedNode.Tag == null)
                {
                    treeView1.SelectedNode.Tag = "*";
                }
                treeView1.SelectedNode.Text = txtTitle.Text;
                TreeNode tr = treeView1.SelectedNode.Parent;
                int count = treeView1.SelectedNode.Index;
                while (tr != null)
                {
                    tr = tr.PrevNode;
                    if (tr != null)
                    {
                        count += tr.Nodes.Count;
                    }
                }
                Messages[count].Text = txtMessage.Text;
                Messages[count].Title = txtTitle.Text;

                // The root index maps to id_user: index 0 gives the user id, index 1 with a group
                // gives the negated user id, and the last root gives 0. Without a group, Gemeinsam
                // is index 1 and the second test fails, so the third one applies.
                if (treeView1.SelectedNode.Parent.Index == 0)
                {
                    Messages[count].UserId = Globals.User.Id;
                }
                else if (treeView1.SelectedNode.Parent.Index == 1 && Globals.User.Group != string.Empty)
                {
                    Messages[count].UserId = -Globals.User.Id;
                }
                else if (treeView1.SelectedNode.Parent.Index == treeView1.Nodes.Count - 1)
                {
                    Messages[count].UserId = 0;
                }
            }
        }

        /// <summary>
        /// Any change to the message text marks it as changed and enables Save.
        /// </summary>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            TextHasChanged = true;
            btnSave.Enabled = true;
        }

        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            this.TextHasChanged = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveMessages();
        }
        #endregion Methods
    }
}
