/*
 * A wizard page for picking a wedding and, outside ResetPw mode, an existing user. The constructor
 * fills cmbWedding together with Wedding_ID, then loads users into cmbUserName and AllUser in the
 * same order. CheckInput uses the two selected indexes to reject a user who belongs to a different
 * wedding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Wizzard_SelectUser : Form
    {
        private Globals.Mode Mode;
        /// <summary>
        /// CheckInput reads this list by cmbWedding's selected index, so its order must match the
        /// combo's items.
        /// </summary>
        public ArrayList Wedding_ID = new ArrayList();
        /// <summary>
        /// This list is filled in the same loop as cmbUserName, so index i of each refers to the
        /// same row.
        /// </summary>
        public List<User> AllUser = new List<User>();

        public Wizzard_SelectUser(Globals.Mode Mode)
        {
            this.Mode = Mode;
            InitializeComponent();

            Globals.GetAllWeddings(ref cmbWedding, ref Wedding_ID);

            if (Mode == Globals.Mode.ResetPw)
            {
                // Name, Email und Hochzeit werden eingegeben
                cmbUserName.Visible = false;
            }
            else
            {
                // Ein Benutzer wird aus der Liste gewählt
                txtUserName.Visible = false;
                label3.Visible = false;
                txtEmail.Visible = false;

                DataTable dt = null;
                // SuperAdmin sees every user. Everyone else sees only the users of their own
                // wedding.
                if (Globals.User.Perms.SuperAdmin)
                    dt = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user ORDER BY name");
                else
                    dt = Globals.MySqlCon.ReturnCmd("SELECT * FROM global_user WHERE id_wedding = " + Globals.User.WeddingId + " ORDER BY name");

                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        cmbUserName.Items.Add(dr["name"].ToString());
                        AllUser.Add(new User(dr));
                    }
                }
                // Preselects the current user's wedding. IndexOf gives -1 if that id is not in the
                // list.
                cmbWedding.SelectedIndex = Wedding_ID.IndexOf(Globals.User.WeddingId);
            }
        }

        /// <summary>
        /// Compares by index. For example, a user with WeddingId 3 and Wedding_ID[1] = 5 with index
        /// 1 selected returns false.
        /// </summary>
        public bool CheckInput()
        {
            // Der Benutzer muss zur ausgewählten Hochzeit gehören
            if (AllUser[cmbUserName.SelectedIndex].WeddingId != (int)Wedding_ID[cmbWedding.SelectedIndex])
            {
                MessageBox.Show(Globals.Texte.SELECTUSER_ERR_USER_WEDDING_DIFFERENT, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The red background is not reset anywhere in this form.
                cmbUserName.BackColor = Color.Red;
                return false;
            }
            return true;
        }
    }
}
