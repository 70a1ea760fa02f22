using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Gästeliste, Zuteilungen der Betten und Bettenbelegung einer Hochzeit
    /// </summary>
    public partial class GuestList : Form
    {
        public GuestList()
        {
            InitializeComponent();
        }

        private void GuestList_Load(object sender, EventArgs e)
        {
            // rechte setzen
            btnGuestAdd.Enabled = Globals.User.Perms.GuestList_Add;
            btnGuestEdit.Enabled = Globals.User.Perms.GuestList_Edit;
            btnGuestDelete.Enabled = Globals.User.Perms.GuestList_Delete;
            // These permission checks mirror the ones in LoadData, so a tab that is disabled here
            // never gets its lists filled.
            tabGuests.Enabled = Globals.User.Perms.GuestList_View;
            btnLink.Enabled = Globals.User.Perms.TaskManagement_Add;
            btnUnlink.Enabled = btnUnlinkAll.Enabled = Globals.User.Perms.TaskManagement_Delete;
            tabDispatch.Enabled = Globals.User.Perms.TaskManagement_View;
            tabBeds.Enabled = Globals.User.Perms.BedManagement_View;

            LoadData();
        }

        /*
         * 
         * Laden
         * 
         * */

        private void LoadData()
        {
            // All four lists are cleared even when their tab is not loaded, so no rows from the
            // last load stay behind.
            lvGuests.Items.Clear();
            lvPersons.Items.Clear();
            lvFreeBeds.Items.Clear();
            lvBeds.Items.Clear();

            // zuteilungen und bettenbelegung zeigen dieselben betten
            DataTable Beds = null;
            // Both consumers of Beds run only under one of these two permissions, so Beds is never
            // null where it is read.
            if (Globals.User.Perms.TaskManagement_View || Globals.User.Perms.BedManagement_View)
            {
                Beds = LoadAllBeds();
            }

            if (Globals.User.Perms.GuestList_View)
            {
                LoadGuests();
            }
            if (Globals.User.Perms.TaskManagement_View)
            {
                LoadDispatch(Beds);
            }
            if (Globals.User.Perms.BedManagement_View)
            {
                LoadBeds(Beds);
            }
        }

        private void LoadGuests()
        {
            // personen der hochzeit nach gruppen sortieren
            Dictionary<int, List<GuestGroup.Guest>> Persons = new Dictionary<int, List<GuestGroup.Guest>>();
            // Ordering by id keeps each group's members in id order, which is also the order of
            // the names column.
            DataTable Dt = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_beds_need WHERE id_wedding = " + Globals.User.WeddingId + " ORDER BY id");
            foreach (DataRow Dr in Dt.Rows)
            {
                GuestGroup.Guest Person = new GuestGroup.Guest(Dr);
                if (!Persons.ContainsKey(Person.IdGuestGroup))
                {
                    Persons.Add(Person.IdGuestGroup, new List<GuestGroup.Guest>());
                }
                // Persons are keyed by group id; e.g. ids 3,3,7 give two entries, 3 with two
                // members and 7 with one.
                Persons[Person.IdGuestGroup].Add(Person);
            }

            // number, numofnights und hasbeds kommen aus den bettentabellen
            Dt = Globals.MySqlCon.ReturnCmd("SELECT g.id, g.famname, g.category, g.state, g.placement, g.notes, g.street, g.plz, g.ort, g.telnr, "
                + "(SELECT count(*) FROM wepl_beds_need n WHERE n.id_guests = g.id) AS number, "
                + "(SELECT max(n.numofnights) FROM wepl_beds_need n WHERE n.id_guests = g.id) AS numofnights, "
                + "(SELECT max(e.id) FROM wepl_beds_exist e WHERE e.id_guests = g.id) AS hasbeds "
                + "FROM wepl_guests g WHERE g.id_wedding = " + Globals.User.WeddingId + " ORDER BY g.famname");
            foreach (DataRow Dr in Dt.Rows)
            {
                GuestGroup Group = new GuestGroup(Dr);
                string sNames = string.Empty;
                // A group without persons keeps its default Members and shows an empty names
                // column.
                if (Persons.ContainsKey(Group.Id))
                {
                    Group.Members = Persons[Group.Id];
                    foreach (GuestGroup.Guest Person in Group.Members)
                    {
                        // Two members give "Anna Muster, Ben Muster", with no separator before the
                        // first name.
                        sNames += (sNames == string.Empty ? "" : ", ") + Person.Name + " " + Person.FamName;
                    }
                }

                ListViewItem Item = new ListViewItem(Group.FamName);
                Item.SubItems.Add(Group.Number.ToString());
                Item.SubItems.Add(sNames);
                Item.SubItems.Add(Globals.GetInvitationState(Group.State));
                Item.SubItems.Add(Globals.GetPlacement(Group.Placement));
                Item.SubItems.Add(Group.Category);
                Item.SubItems.Add(Group.Notes);
                Item.Tag = Group;
                lvGuests.Items.Add(Item);
            }
        }

        /// <summary>
        /// Only persons whose category id is at least that of PlacementHuge are listed, so this
        /// depends on the order of the placement ids.
        /// </summary>
        private void LoadDispatch(DataTable Beds)
        {
            // personen, die eine unterkunft brauchen (Matratzenlager, Gästebett, Hotel/Pension, Kategorie zu klären)
            DataTable Dt = Globals.MySqlCon.ReturnCmd("SELECT n.id, n.lastname, n.firstname, n.category, n.numofnights, g.famname, e.category AS bedcategory "
                + "FROM wepl_beds_need n LEFT JOIN wepl_beds_exist e ON e.id_link_person = n.id LEFT JOIN wepl_guests g ON g.id = e.id_guests "
                + "WHERE n.id_wedding = " + Globals.User.WeddingId + " AND n.category >= " + Globals.GetPlacementId(Globals.PlacementHuge)
                + " ORDER BY n.lastname, n.firstname");
            foreach (DataRow Dr in Dt.Rows)
            {
                ListViewItem Item = new ListViewItem(Dr["lastname"].ToString());
                Item.SubItems.Add(Dr["firstname"].ToString());
                Item.SubItems.Add(Globals.GetPlacement(Convert.ToInt32(Dr["category"])));
                Item.SubItems.Add(Dr["numofnights"].ToString());
                // With no linked bed the left join yields DBNull, whose string is empty, so the
                // bed column stays blank.
                if (Dr["bedcategory"].ToString() != string.Empty)
                {
                    Item.SubItems.Add(Dr["famname"].ToString() + " (" + Globals.GetPlacement(Convert.ToInt32(Dr["bedcategory"])) + ")");
                }
                else
                {
                    Item.SubItems.Add(string.Empty);
                }
                // The tag holds the person id as an int, which btnLink and btnUnlink cast back.
                Item.Tag = Convert.ToInt32(Dr["id"]);
                lvPersons.Items.Add(Item);
            }

            // freie betten
            foreach (DataRow Dr in Beds.Rows)
            {
                // A bed with no linked person has an empty person column and counts as free.
                if (Dr["person"].ToString() == string.Empty)
                {
                    ListViewItem Item = new ListViewItem(Dr["famname"].ToString());
                    Item.SubItems.Add(Globals.GetPlacement(Convert.ToInt32(Dr["category"])));
                    // The tag holds the bed id that btnLink writes the person into.
                    Item.Tag = Convert.ToInt32(Dr["id"]);
                    lvFreeBeds.Items.Add(Item);
                }
            }
        }

        private void LoadBeds(DataTable Beds)
        {
            foreach (DataRow Dr in Beds.Rows)
            {
                ListViewItem Item = new ListViewItem(Dr["famname"].ToString());
                Item.SubItems.Add(Globals.GetPlacement(Convert.ToInt32(Dr["category"])));
                if (Dr["person"].ToString() == string.Empty)
                {
                    Item.SubItems.Add("frei");
                }
                else
                {
                    Item.SubItems.Add(Dr["firstname"].ToString() + " " + Dr["lastname"].ToString());
                }
                lvBeds.Items.Add(Item);
            }
        }

        /// <summary>
        /// alle angebotenen betten mit gastgeber und der person, die dort schläft
        /// </summary>
        private DataTable LoadAllBeds()
        {
            return Globals.MySqlCon.ReturnCmd("SELECT e.id, e.category, g.famname, n.id AS person, n.firstname, n.lastname "
                + "FROM wepl_beds_exist e LEFT JOIN wepl_guests g ON g.id = e.id_guests LEFT JOIN wepl_beds_need n ON n.id = e.id_link_person "
                + "WHERE e.id_wedding = " + Globals.User.WeddingId + " ORDER BY g.famname, e.id");
        }

        /*
         * 
         * Gästeliste
         * 
         * */

        private void btnGuestAdd_Click(object sender, EventArgs e)
        {
            // Id -1 marks a group that does not exist yet.
            GuestEditor Editor = new GuestEditor(new GuestGroup(-1));
            if (Editor.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnGuestEdit_Click(object sender, EventArgs e)
        {
            if (lvGuests.SelectedItems.Count == 0)
            {
                MessageBox.Show(Globals.Texte.GUESTLIST_ERR_NOROWSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The tag is the GuestGroup built in LoadGuests, members included.
            GuestEditor Editor = new GuestEditor((GuestGroup)lvGuests.SelectedItems[0].Tag);
            if (Editor.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnGuestDelete_Click(object sender, EventArgs e)
        {
            if (lvGuests.SelectedItems.Count == 0)
            {
                MessageBox.Show(Globals.Texte.GUESTLIST_ERR_NOROWSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(Globals.QST_ASKDELETE, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int iId = ((GuestGroup)lvGuests.SelectedItems[0].Tag).Id;
                // zuteilungen der personen, die angebotenen betten, die personen und die gruppe löschen
                Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET id_link_person = NULL WHERE id_link_person IN (SELECT id FROM wepl_beds_need WHERE id_guests = " + iId + ")");
                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_exist WHERE id_guests = " + iId);
                // This must run after the unlink above, whose subquery finds the persons through
                // these rows.
                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_need WHERE id_guests = " + iId);
                Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_guests WHERE id = " + iId);
                LoadData();
            }
        }

        /*
         * 
         * Zuteilungen
         * 
         * */

        private void btnLink_Click(object sender, EventArgs e)
        {
            if (lvPersons.SelectedItems.Count == 0)
            {
                MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lvFreeBeds.SelectedItems.Count == 0)
            {
                MessageBox.Show(Globals.Texte.GUESTLIST_ERR_NOBEDSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int iPerson = (int)lvPersons.SelectedItems[0].Tag;
            // eine person schläft nur in einem bett
            Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET id_link_person = NULL WHERE id_link_person = " + iPerson);
            // Clearing the person's old link first keeps them in at most one bed; the target comes
            // from the free list, so no occupant is overwritten.
            Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET id_link_person = " + iPerson + " WHERE id = " + (int)lvFreeBeds.SelectedItems[0].Tag);
            LoadData();
        }

        private void btnUnlink_Click(object sender, EventArgs e)
        {
            if (lvPersons.SelectedItems.Count == 0)
            {
                MessageBox.Show(Globals.MSG_NOITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // When the update call returns false, the lists are not reloaded.
            if (!Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET id_link_person = NULL WHERE id_link_person = " + (int)lvPersons.SelectedItems[0].Tag))
            {
                MessageBox.Show(Globals.MSG_WRONGITEMSELECTED, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LoadData();
        }

        private void btnUnlinkAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Globals.QST_ASKDELETINGALLLINKS, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only links of the current wedding are cleared.
                Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET id_link_person = NULL WHERE id_wedding = " + Globals.User.WeddingId);
                LoadData();
            }
        }
    }
}
