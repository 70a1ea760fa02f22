/*
 * Edits one guest group and its members, then writes them to the wepl_guests, wepl_beds_need and
 * wepl_beds_exist tables through Globals.MySqlCon. The constructor copies the GuestGroup into the
 * controls; Load builds one list row per person, and for a stored guest (Id not -1) fills those
 * rows from Members and reads the bed counts. Saving validates the form, creates the guest row if
 * needed, then calls SavePersons and either SaveAvailableBeds or DeleteBed. The counters
 * iNumOfLoadPersons and iNumOfLoadBeds and the IdsToDelete list remember what was loaded, so
 * saving can choose between INSERT, UPDATE and DELETE.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvovio.MySql;
namespace ZennoLin
{
	public partial class GuestEditor : Form
	{
		/// <summary>
		/// Holds the Tag ids of stored person rows removed from the list. GenerateInputFields
		/// reuses the last entry when a row is added back, and SavePersons deletes from the front.
		/// </summary>
		private ArrayList IdsToDelete = new ArrayList();
		Communication ComObj = Communication.getInstance();
		
		/// <summary>
		/// Replaced by the constructor argument. An Id of -1 means the group has no database row
		/// yet.
		/// </summary>
		public GuestGroup Guest = new GuestGroup();
		private int iNumOfLoadBeds;
		private int iNumOfLoadPersons;
		private int iNumOfLoadNeededBeds;
		
		/// <summary>
		/// InitializeComponent has already wired the handlers, so these assignments fire them.
		/// cmbBed is set before NumOfNights and chkHasBeds because cmbBed_SelectedIndexChanged
		/// resets the night count and clears the checkbox. State and Placement must be valid
		/// indexes for their combo boxes, or -1.
		/// </summary>
		public GuestEditor(GuestGroup Guest)
		{
			this.Guest = Guest;
			InitializeComponent();
			txtFamName.Text = Guest.FamName;
			NumOfPersons.Value = Guest.Number;
			cmbState.SelectedIndex = Guest.State;
			cmbBed.SelectedIndex = Guest.Placement;
			NumOfNights.Value = Guest.NumOfNights;
			txtGroup.Text = Guest.Category;
			txtNotes.Text = Guest.Notes;
			
			txtPlz.Text = Guest.Plz;
			txtStreet.Text = Guest.Street;
			txtTown.Text = Guest.Town;
			txtTelefon.Text = Guest.TelNr;
			
			chkHasBeds.Checked = Guest.HasBeds;
			
			// Hides the age column by giving its width to the name columns. With the designer
			// width of 34, each name column gains 17.
			if(!Globals.Wedding.NeedsGuestAge) {
				int PlaceAmount = GuestNames.Columns[2].Width;
				GuestNames.Columns[2].Width = 0;
				GuestNames.Columns[0].Width += PlaceAmount/2;
				GuestNames.Columns[1].Width += PlaceAmount/2;
			}
		}
		
		/// <summary>
		/// Null becomes an empty string, so the SQL gets ''. Backslashes and quotes are doubled, so
		/// O'Brien becomes O''Brien.
		/// </summary>
		private static string EscapeSql(string Value) {
			if(Value == null) {
				return string.Empty;
			}
			return Value.Replace("\\", "\\\\").Replace("'", "''");
		}
		
		/*
		 * 
		 * Save
		 * 
		 * */
		
		private void SavePersons() {
			// Without ages, every row stores "0" as its age.
			if(!Globals.Wedding.NeedsGuestAge) {
				foreach(ListViewItem Item in GuestNames.Items) {
					Item.SubItems[2].Text = "0";
				}
			}
			
			// Nothing was loaded, so every row is a new record.
			if(iNumOfLoadPersons == 0) {  //es sind gar keine Gäste vorhanden also neue hinzufügen
				foreach(ListViewItem Item in GuestNames.Items) {
					Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_beds_need (id_wedding,id_guests,firstname,lastname,category,numofnights,age) VALUES (" 
					                               +Globals.User.WeddingId +", " + Guest.Id +",'" + EscapeSql(Item.SubItems[1].Text) + "', '" + EscapeSql(Item.Text) + "', " 
					                               +Globals.GetPlacementId(cmbBed.Text) + ", " + NumOfNights.Value +",'" + EscapeSql(Item.SubItems[2].Text) +"')");
				}
			}
			else if(iNumOfLoadPersons == NumOfPersons.Value) {  //die akuelle sind schon vorhanden also nur speichern
				foreach(ListViewItem Item in GuestNames.Items) {
					Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_need SET firstname = '" + EscapeSql(Item.SubItems[1].Text) + "', lastname = '" + EscapeSql(Item.Text) 
					                               + "', category = " + Globals.GetPlacementId(cmbBed.Text) + ", numofnights = " + NumOfNights.Value 
					                               +", age = '" + EscapeSql(Item.SubItems[2].Text) + "' WHERE id = " + Convert.ToInt32(Item.Tag));
				}
			}
			else if(iNumOfLoadPersons < NumOfPersons.Value) {   //es sind in der editlist mehr einträge als geladen beide speichern und rest hinzufügen
				// Example: 2 loaded and 4 wanted. Rows 0 and 1 carry stored ids in Tag and are
				// updated; rows 2 and 3 are inserted.
				foreach(ListViewItem Item in GuestNames.Items) {
					if(Item.Index < iNumOfLoadPersons) { //speichern
						Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_need SET firstname = '" + EscapeSql(Item.SubItems[1].Text) + "', lastname = '" + EscapeSql(Item.Text) + "', category = " 
						                               + Globals.GetPlacementId(cmbBed.Text) + ", numofnights = " + NumOfNights.Value +", age = '" 
						                               + EscapeSql(Item.SubItems[2].Text) + "' WHERE id = " + Convert.ToInt32(Item.Tag));
					} else {  //hinzufügen
						Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_beds_need (id_wedding,id_guests,firstname,lastname,category,numofnights,age) VALUES (" 
					                               +Globals.User.WeddingId +", " + Guest.Id +",'" + EscapeSql(Item.SubItems[1].Text) + "', '" + EscapeSql(Item.Text) + "', " 
					                               +Globals.GetPlacementId(cmbBed.Text) + ", " + NumOfNights.Value +",'" + EscapeSql(Item.SubItems[2].Text) +"')");
					}
				}
			}
			else if(iNumOfLoadPersons > NumOfPersons.Value) { //geladen sind > als in eingabemaske
				// Example: 4 loaded and 2 wanted. Indexes 0 and 1 are updated, and indexes 2 and 3
				// each delete the oldest id in IdsToDelete. This expects one entry there for each
				// stored row that was removed.
				for(int i = 0; i < iNumOfLoadPersons; i++) {
					if(i < NumOfPersons.Value) {  //speichern
						ListViewItem Item = GuestNames.Items[i];
						Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_need SET firstname = '" + EscapeSql(Item.SubItems[1].Text) + "', lastname = '" + EscapeSql(Item.Text) + "', category = " 
						                               + Globals.GetPlacementId(cmbBed.Text) + ", numofnights = " + NumOfNights.Value +", age = '" 
						                               + EscapeSql(Item.SubItems[2].Text) + "' WHERE id = " + Convert.ToInt32(Item.Tag));
					} else {  //löschen
						Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_need WHERE id = " + IdsToDelete[0]);
						IdsToDelete.RemoveAt(0);
					}
				}
			}
		}
		/// <summary>
		/// Compares the requested bed count with the count read in LoadBedInformation.
		/// </summary>
		private void SaveAvailableBeds() {
			if(cmbBedExistCategory.SelectedIndex >= 0) {
				if(NumOfBedsExist.Value >= iNumOfLoadBeds) {
					// Example: 2 loaded and 5 requested gives 3 inserts.
					for(int i = 0; i < NumOfBedsExist.Value - iNumOfLoadBeds; i++) { //hinzuzufügende Betten
						Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_beds_exist (category,id_guests,id_wedding) VALUES (" 
						                               + Globals.GetPlacementId(cmbBedExistCategory.SelectedItem.ToString())+ "," 
						                               + Guest.Id + "," + Globals.User.WeddingId +")");
					}
					// The bound works out to iNumOfLoadBeds. Each UPDATE sets the category on all
					// of this guest's rows.
					for(int i = 0; i < NumOfBedsExist.Value -(NumOfBedsExist.Value - iNumOfLoadBeds); i++) { //betten updaten
						Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_beds_exist SET category =" + Globals.GetPlacementId(cmbBedExistCategory.SelectedItem.ToString())
						                               + " WHERE id_guests =" + Guest.Id + " AND id_wedding =" + Globals.User.WeddingId);
					}
				} else if(NumOfBedsExist.Value < iNumOfLoadBeds) {
					// Deletes the surplus one row at a time, taking unlinked beds first. A linked
					// bed is deleted only when the first DELETE returns false.
					for(int i =0; i < iNumOfLoadBeds - NumOfBedsExist.Value; i++) {
						if(!Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_exist WHERE id_guests = " + Guest.Id + " AND id_link_person IS NULL LIMIT 1")) {
							Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_exist WHERE id_guests = " + Guest.Id + " AND id_link_person IS NOT NULL LIMIT 1");
						}
					}
				}
			} else {
				// No category is chosen, so no bed rows are written.
				MessageBox.Show("Bitte wähle einen Bettentyp.","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/*
		 * 
		 * Form Functions
		 * 
		 * */
		
		void resetbtn_Click(object sender, EventArgs e)
		{
			this.Close();
			this.DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// GenerateInputFields must run first because LoadFamilyInfos writes into rows by index.
		/// The Minimum of 1 is set only after loading.
		/// </summary>
		void GuestEditor_Load(object sender, EventArgs e)
		{
			GenerateInputFields();
			if(Guest.Id != -1) {
				LoadFamilyInfos();
				LoadBedInformation();
			}
			NumOfPersons.Minimum = 1;
		}
		/// <summary>
		/// Brings the row count in line with NumOfPersons. Example: 3 rows and a value of 1. While
		/// i is 1, two rows are removed, each time undoing the increment with i--. The remaining
		/// row is then recoloured and the loop ends.
		/// </summary>
		void GenerateInputFields() {
			for(int i = 1; i <= NumOfPersons.Value; i++) {
				if(GuestNames.Items.Count > NumOfPersons.Value) {
					if(GuestNames.Items[(GuestNames.Items.Count) -1].Text != string.Empty) {
						// If the user answers No, the count is raised again. That fires
						// NumOfPersons_ValueChanged, which calls this method again.
						if(MessageBox.Show("Bist du dir sicher dass du die letzte Person in der Liste löschen willst?","Frage",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) {
							NumOfPersons.Value++;
							break;
						}
					}
					// Only rows that have a stored id need a DELETE later.
					if(GuestNames.Items[(GuestNames.Items.Count) -1].Tag != null) {  //nur gespeicherte Personen löschen
						IdsToDelete.Add(GuestNames.Items[(GuestNames.Items.Count) -1].Tag);
					}
					GuestNames.Items[(GuestNames.Items.Count) -1].Remove();
					i--;  //so lange entfernen, bis die Liste zur Anzahl passt
					
				} else if(GuestNames.Items.Count < i) {
					GuestNames.Items.Add("");
					// A new row gets two subitems, one for the first name and one for the age,
					// matching the three columns.
					GuestNames.Items[(GuestNames.Items.Count) -1].BackColor = Color.FromArgb(255,192,192);
					GuestNames.Items[(GuestNames.Items.Count) -1].SubItems.Add("");
					GuestNames.Items[(GuestNames.Items.Count) -1].SubItems.Add("");
					// Reuses the most recently removed stored id, so re-adding a person updates
					// their old record.
					if(IdsToDelete.Count > 0) {  //die zuletzt entfernte gespeicherte Person wieder verwenden
						GuestNames.Items[(GuestNames.Items.Count) -1].Tag = IdsToDelete[IdsToDelete.Count -1];
						IdsToDelete.RemoveAt(IdsToDelete.Count -1);
					}
				} else {
					GuestNames.Items[i-1].BackColor = Color.FromArgb(255,192,192);
				}
			}
		}
		/// <summary>
		/// Rows must already exist for every member: their number comes from NumOfPersons, which
		/// the constructor sets to Guest.Number. When done, iNumOfLoadPersons equals the member
		/// count.
		/// </summary>
		void LoadFamilyInfos() {
			foreach(GuestGroup.Guest Person in Guest.Members) {
				GuestNames.Items[iNumOfLoadPersons].Tag = Person.Id;
				GuestNames.Items[iNumOfLoadPersons].Text = Person.FamName;
				GuestNames.Items[iNumOfLoadPersons].SubItems[1].Text = Person.Name;
				if(Globals.Wedding.NeedsGuestAge) {
					GuestNames.Items[iNumOfLoadPersons].SubItems[2].Text = Person.Age.ToString();
				}
				iNumOfLoadPersons++;
			}
		}
		void LoadBedInformation() {
			cmbBedExistCategory.Items.Add(Globals.PlacementHuge);
			cmbBedExistCategory.Items.Add(Globals.PlacementGuestBed);
			cmbBedExistCategory.Items.Add(Globals.PlacementHotel);
			cmbBedExistCategory.Items.Add(Globals.PlacementUnknown);
			
			// Returns one row: the number of beds this guest offers and the category of one of
			// them.
			DataTable Dt = Globals.MySqlCon.ReturnCmd("SELECT count(*) as numofbeds,(SELECT category FROM wepl_beds_exist where id_guests = " +
			                                          Guest.Id + " LIMIT 1) as category FROM wepl_beds_exist where id_guests = " + Guest.Id);
			if(Dt != null) {
				foreach(DataRow Dr in Dt.Rows) {
					// With a count of 0 the controls keep their defaults and iNumOfLoadBeds stays
					// 0.
					if(Convert.ToInt32(Dr["numofbeds"].ToString()) > 0) {
						NumOfBedsExist.Value = Convert.ToInt32(Dr["numofbeds"].ToString());
						iNumOfLoadBeds = Convert.ToInt32(Dr["numofbeds"].ToString());
						cmbBedExistCategory.SelectedItem = Globals.GetPlacement(Convert.ToInt32(Dr["category"].ToString()));
					}
				}
			}
			
			Dt = Globals.MySqlCon.ReturnCmd("SELECT count(*) as numofbeds FROM wepl_beds_need where id_guests = " + Guest.Id);
			if(Dt != null) {
				foreach(DataRow Dr in Dt.Rows) {
					iNumOfLoadNeededBeds = Convert.ToInt32(Dr["numofbeds"].ToString());
				}
			}
		}
		/// <summary>
		/// Removes every offered bed of the guest. Exceptions are ignored.
		/// </summary>
		void DeleteBed() {
			try {
				Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_exist WHERE id_guests = " + Guest.Id);
			} catch {
				
			}
		}
		
		void savebtn_Click(object sender, EventArgs e)
		{
			// Recorded before the Id may be assigned below, so the catch knows whether this save
			// created the row.
			bool bNewGuest = Guest.Id == -1;
			try {
				// Index 2 of cmbState is a declined guest, and bed index 2 or higher asks for a
				// placement. No switches the placement to index 1, and Cancel stops the save.
				if(cmbState.SelectedIndex == 2 && cmbBed.SelectedIndex >= 2) {
					DialogResult Result = MessageBox.Show("Wird eine Unterbringung wirklich benötigt, wenn die Person(en) nicht zur Feier kommen?","Warnung",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
					if(Result == DialogResult.Yes) {
						//weitermachen
					}else if(Result == DialogResult.No) {
						cmbBed.SelectedIndex = 1;
					} else {
						return;
					}
				}
				
				// Both combo boxes and both mandatory text fields must be filled in.
				if(cmbState.SelectedIndex >= 0 && cmbBed.SelectedIndex >= 0 && txtFamName.HasText && txtGroup.HasText) {
					// Five progress steps follow, one for each iProgressBarState increment.
					Globals.ProcessDlgShow(5);
					bool Found = false;
					// Rebuilds the rows and resets their colour, so only the fields still missing
					// are marked red.
					GenerateInputFields();
					foreach(ListViewItem Item in GuestNames.Items) {
						if(Item.Text == string.Empty || Item.SubItems[1].Text == string.Empty || (Globals.Wedding.NeedsGuestAge && Item.SubItems[2].Text == string.Empty)) {
							Item.SubItems[0].BackColor = Color.Red;
							Found = true;
						}
					}
					Globals.ComObj.iProgressBarState++;
					
					if(Found) {
						Globals.ProcessDlgClose();
						MessageBox.Show("Du hast nicht alle erforderlichen Felder ausgefüllt","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
					} else {
						if(Guest.Id == -1) {
							// Inserts a row with only the wedding id, so the database assigns the
							// id. LAST_INSERT_ID then reads it back on the same connection.
							Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_guests (id_wedding) VALUES (" + Globals.User.WeddingId + ")");  //die id beim Anlegen vergeben lassen
							DataTable Dt = Globals.MySqlCon.ReturnCmd("SELECT LAST_INSERT_ID()");
							if(Dt != null) {
								foreach(DataRow Dr in Dt.Rows) {
									Guest.Id = Convert.ToInt32(Dr[0].ToString());
								}
							}							
						}
						Globals.ComObj.iProgressBarState ++;
						// If the UPDATE returns false, the row is inserted with the known id.
						if(!Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_guests SET famname = '" +  EscapeSql(txtFamName.Text) + "', state = " + Globals.GetInvitationStateId(cmbState.Text)
						                                   + ",placement = " + Globals.GetPlacementId(cmbBed.Text) + ", category = '" + EscapeSql(txtGroup.Text) + "',notes = '" 
						                                   + EscapeSql(txtNotes.Text) + "', street = '" + EscapeSql(txtStreet.Text) + "', plz = '" + EscapeSql(txtPlz.Text) + "', ort = '" + EscapeSql(txtTown.Text)
						                                   + "', telnr = '" + EscapeSql(txtTelefon.Text) + "' WHERE id =" + Guest.Id)) {
							Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_guests (id,famname,state,placement,category,notes,id_wedding,street,plz,ort,telnr) VALUES (" + Guest.Id + ",'" 
							                               + EscapeSql(txtFamName.Text) + "'," + Globals.GetInvitationStateId(cmbState.Text) + "," + Globals.GetPlacementId(cmbBed.Text)
							                               + ",'" + EscapeSql(txtGroup.Text) + "','" + EscapeSql(txtNotes.Text) + "'," + Globals.User.WeddingId + ", '" + EscapeSql(txtStreet.Text) 
							                               + "', '" + EscapeSql(txtPlz.Text) + "', '" + EscapeSql(txtTown.Text) + "', '" + EscapeSql(txtTelefon.Text) + "')");
						}
						Globals.ComObj.iProgressBarState ++;
						SavePersons();
						Globals.ComObj.iProgressBarState ++;
						if(chkHasBeds.Checked) {
							SaveAvailableBeds();
						} else {
							DeleteBed();
						}
						Globals.ComObj.iProgressBarState ++;
						Globals.ProcessDlgClose();
						this.DialogResult = DialogResult.OK;
					}
				} else {
					Globals.ProcessDlgClose();
					MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
			} catch (Exception exc) {
				// Rolls back only a guest created by this save. Id goes back to -1 so a retry
				// inserts again.
				if(bNewGuest) {  //nur einen eben angelegten Gast wieder entfernen
					Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_guests WHERE id = " + Guest.Id);
					Globals.MySqlCon.DoNoReturnCmd("DELETE FROM wepl_beds_need WHERE id_guests = " + Guest.Id);
					Guest.Id = -1;
				}
				Globals.ProcessDlgClose();
				MessageBox.Show(exc.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		void cmbBed_SelectedIndexChanged(object sender, EventArgs e)
		{
			GenerateInputFields();
			// Indexes 2 and up are real placements, so 1 to 7 nights are allowed. For those
			// guests, offering beds is disabled.
			if(cmbBed.SelectedIndex >= 2) {
				chkHasBeds.Enabled = false;
				chkHasBeds.Checked = false;
				NumOfNights.Enabled = true;
				if(NumOfNights.Value == 0) {
					NumOfNights.Value = 1;
				}
				NumOfNights.Minimum = 1;
			} else {
				// Only index 1 may offer beds. For indexes 0 and -1 and for index 1, the night
				// count is forced to 0.
				if(cmbBed.SelectedIndex == 1) {
					chkHasBeds.Enabled = true;
				} else {
					chkHasBeds.Enabled = false;
				}
				chkHasBeds.Checked = false;
				NumOfNights.Enabled = false;
				NumOfNights.Minimum = 0;
				NumOfNights.Value = 0;
			}
		}
		
		void NumOfPersons_ValueChanged(object sender, EventArgs e)
		{
			// Adds or removes person rows to match the new count.
			GenerateInputFields();
		}
		void chkHasBeds_CheckedChanged(object sender, EventArgs e)
		{
			// The bed count and category can be edited only while the guest offers beds.
			NumOfBedsExist.Enabled = chkHasBeds.Checked;
			cmbBedExistCategory.Enabled = chkHasBeds.Checked;
		}
	}
}
