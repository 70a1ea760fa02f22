using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torvovio.Forms
{
	/// <summary>
	/// Eine Listview mit editierbaren feldern
	/// </summary>
	public class TorvovioListView : System.Windows.Forms.ListView
	{
        /// <summary>
        /// Constant for Permisiion Selectable
        /// </summary>
        public const string sPermAllowed = "erlaubt";

        /// <summary>
        /// Constant for Permisiion Half Selectable
        /// </summary>
        public const string sPermHalf = "eingeschränkt";

        /// <summary>
        /// Constant for Permisiion Disallowed
        /// </summary>
        public const string sPermDisAllow = "verboten";

        /// <summary>
        /// Constant for no Checkbox
        /// </summary>
        public const string sPermNotPossible = "-";

        /// <summary>
		/// Der Subitem was definiert wird als Edit
		/// </summary>
		private ListViewItem.ListViewSubItem SelectedSubitem;

		/// <summary>
		/// Aktuelles Element
		/// </summary>
		private ListViewItem item;

		private bool m_bAutoComplete = true;

		private bool m_bAutoColumWidth;

		private bool m_bTextHasChanged;

		private bool m_bPermissions;

		private bool m_bLabelsEdit = true;

		private bool m_bSearchbar;

		/// <summary>
		/// Standard TorvovioListView aufrufen
		/// </summary>
		public TorvovioListView()
		{
			this.InitializeComponent();
		}

		#region Property 

        /// <summary>
        /// Indicates if the user can edit the text change hierfore if the user should accept
        /// </summary>
        public bool TextHasChanged
        {
            protected set { m_bTextHasChanged = value; }
            get { return m_bTextHasChanged; }
        }

        /// <summary>
        /// Indicates if the user can edit the text
        /// </summary>
        [Bindable(true), Category("Extended Settings"),
        Description("Indicates if the user can edit the text"), DefaultValue(true)]
        public bool LabelsEdit
        {
            get { return m_bLabelsEdit; }
            set { m_bLabelsEdit = value; }
        }

        /// <summary>
        /// Indicates if Autocomplete is activated
        /// </summary>
        [Bindable(true), Category("Extended Settings"), Description("Indicates if Autocomplete is activated"), DefaultValue(true)]
		public bool AutoComplete
		{
			get { return m_bAutoComplete; }
			set { m_bAutoComplete = value; }
		}

		/// <summary>
		/// Indicates if a searchbar for all items sholud be visible and searching should be enabled
		/// </summary>
		[Bindable(true), Category("Extended Settings"),
		Description("Indicates if a searchbar for all items sholud be visible and searching should be enabled"),
		DefaultValue(false)]
		public bool Searchbar
		{
			get { return m_bSearchbar; }
			set { m_bSearchbar = value; }
		}

		/// <summary>
		/// Indicates if Width should be calculated by Control
		/// </summary>
		[Bindable(true), Category("Extended Settings"), Description("Indicates if Width should be calculated by Control"), DefaultValue(false)]
		public bool AutoColumWidth
		{
			get { return m_bAutoColumWidth; }
			set { m_bAutoColumWidth = value; }
		}

		/// <summary>
		/// Indicates if this Control is used for setting Permissinons
		/// </summary>
		[Bindable(true), Category("Extended Settings"), Description("Indicates if this Control is used for setting Permissinons"), DefaultValue(false)]
		public bool Permissions
		{
			get { return m_bPermissions; }
			set
			{
				// Switching on permission mode turns off label editing and autocomplete. Switching
				// it off leaves them as they are.
				if (value)
				{
					LabelEdit = false;
					LabelsEdit = false;
					AutoComplete = false;
				}
				m_bPermissions = value;
			}
		}
		#endregion

		/// <summary>
		/// Aufggerufenes Mouse Down Event
		/// </summary>
		/// <param name="e">MouseEvent</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Clicks >= 2 && e.Button == MouseButtons.Left)
			{
				if (this.LabelsEdit || this.Permissions)
				{
					// In Details view GetItemAt only hits the first column unless FullRowSelect is
					// on. It is turned on just for this hit test and switched off again before
					// returning.
					this.FullRowSelect = true;
					this.item = this.GetItemAt(e.X, e.Y);
					if (this.item != null)
					{
						item.Focused = true;
						this.SelectedSubitem = item.GetSubItemAt(e.X, e.Y);
						// This pads the row with empty subitems until the click lands on one or
						// every column has one. For example, with 4 columns and 1 subitem, up to 3
						// are added.
						while (this.SelectedSubitem == null && item.SubItems.Count < this.Columns.Count)
						{
							item.SubItems.Add("");
							this.SelectedSubitem = item.GetSubItemAt(e.X, e.Y);

						}
						// Still null means the click was right of the last column, so no editor
						// opens.
						if (this.SelectedSubitem == null) // rechts neben der letzten Spalte
						{
							this.FullRowSelect = false;
							return;
						}
						Rectangle rec;
						// The first subitem's Bounds spans the whole row, so its own column width
						// is derived instead. Example: columns of 100, 50 and 50 give a row width
						// of 200. That is 400 - 200 - 50 - 50 = 100.
						if (item.SubItems[0] == this.SelectedSubitem)
						{

							int Breite = item.Bounds.Width * 2;
							foreach (ListViewItem.ListViewSubItem Sub in item.SubItems)
							{
								Breite -= Sub.Bounds.Width;
							}
							rec = new Rectangle(item.Bounds.X, item.Bounds.Y, Breite, item.Bounds.Height);
						}
						else
						{

							rec = this.SelectedSubitem.Bounds;
						}

						// The permission combo only appears in Permissions mode and never for the
						// first column. Every other double-click opens a text editor.
						if (e.Clicks >= 2 && e.Button == MouseButtons.Left && this.Permissions && item.SubItems[0] != this.SelectedSubitem)
						{
							TorvovioDropDown cmbtxt = new TorvovioDropDown();
							cmbtxt.IsMandatoryField = true;
							cmbtxt.Bounds = rec;
							// The subitem's Tag names the allowed states as keywords. They are
							// matched by case-insensitive substring, so one Tag may list several.
							if (this.SelectedSubitem.Tag != null)
							{
								// The second column holds the main state and may offer all three
								// keywords. The later columns only offer allowed or disallowed,
								// and nothing at all once the second column reads "verboten".
								if (item.SubItems[1] == this.SelectedSubitem)
								{
									if (this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermAllowed.ToLower()) > -1)
									{
										cmbtxt.Items.Add(sPermAllowed);
									}
									if (this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermHalf.ToLower()) > -1)
									{
										cmbtxt.Items.Add(sPermHalf);
									}
									if (this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermDisAllow.ToLower()) > -1)
									{
										cmbtxt.Items.Add(sPermDisAllow);
									}
								}
								else
								{
									if (item.SubItems[1].Text != sPermDisAllow && this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermAllowed.ToLower()) > -1)
									{
										cmbtxt.Items.Add(sPermAllowed);
									}

									if (item.SubItems[1].Text != sPermDisAllow && this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermDisAllow.ToLower()) > -1)
									{
										cmbtxt.Items.Add(sPermDisAllow);
									}
								}
							}
							else
							{
								throw new Exception("The Mode ist not set in the Tag. Please enter one or more of the keywords");
							}
							// Any "-" in the Tag suppresses the editor. The combo built above is
							// then never added to the list.
							if (this.SelectedSubitem.Tag.ToString().ToLower().IndexOf(sPermNotPossible.ToLower()) == -1)
							{
								// The current value is only shown as text, so SelectedIndex stays
								// -1. Leaving without picking an entry commits nothing.
								cmbtxt.Text = this.SelectedSubitem.Text;
								this.Controls.Add(cmbtxt);
								cmbtxt.Focus();
								cmbtxt.LostFocus += new EventHandler(this.cmbPerms_LostFocus);
								cmbtxt.KeyDown += new KeyEventHandler(this.cmbPerms_KeyDown);
							}
						}
						else
						{
							TorvovioTextBox txt = new TorvovioTextBox();
							// The third column only accepts digits, and only when it exists.
							if (item.SubItems.Count > 2 && item.SubItems[2] == this.SelectedSubitem)
							{
								txt.OnlyNummeric = true;
							}
							txt.BorderStyle = BorderStyle.None;
							txt.BackColor = Color.WhiteSmoke;
							txt.Bounds = rec;
							txt.Text = this.SelectedSubitem.Text;
							txt.IsMandatoryField = false;
							this.Controls.Add(txt);
							txt.Focus();
							// The caret goes to the end of the existing text without selecting it.
							txt.SelectionStart = txt.Text.Length;
							txt.SelectionLength = 0;
							if (this.AutoComplete)
							{
								txt.AutoCompleteMode = AutoCompleteMode.Append;
								txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
								// Autocomplete offers the first-column texts of all rows, each
								// only once.
								foreach (ListViewItem i in this.Items)
								{
									if (!txt.AutoCompleteCustomSource.Contains(i.SubItems[0].Text))
									{
										txt.AutoCompleteCustomSource.Add(i.SubItems[0].Text);

									}
								}

							}
							txt.TextChanged += new EventHandler(this.txtEdit_TextChanged);
							txt.LostFocus += new EventHandler(this.txtEdit_LostFocus);
							txt.KeyDown += new KeyEventHandler(this.txtEdit_KeyDown);
						}
					}
					this.FullRowSelect = false;
				}
			}
		}

		/// <summary>
		/// Was tun wenn nicht verfügbar
		/// </summary>
		/// <param name="sender">aufrufendes Object</param>
		/// <param name="e">Standards Event Args</param>
		private void cmbPerms_LostFocus(object sender, EventArgs e)
		{
			TorvovioDropDown cmb = sender as TorvovioDropDown;
			if (cmb != null)
			{
				// Only an entry picked from the list is written back. Free text typed into the
				// combo is dropped.
				if (cmb.SelectedIndex > -1)
				{
					this.SelectedSubitem.Text = cmb.Text;
					this.ColorText();
					this.SetSubitems();
				}
				this.Controls.Remove(cmb);
				// The combo raised this event, so it is only disposed after the event has
				// finished.
				this.BeginInvoke(new MethodInvoker(cmb.Dispose)); // erst nach dem Ereignis freigeben
				this.SelectedSubitem = null;
			}
		}

		/// <summary>
		/// Farbt den Text des Items ein
		/// </summary>
		private void ColorText()
		{
			// The row colour follows the second column only. Edits in other columns leave it
			// unchanged.
			if (item.SubItems[1] == this.SelectedSubitem && this.SelectedSubitem.Text == sPermAllowed)
			{
				item.ForeColor = Color.MediumSeaGreen;
			}
			else if (item.SubItems[1] == this.SelectedSubitem && this.SelectedSubitem.Text == sPermHalf)
			{
				item.ForeColor = Color.Blue;
			}
			else if (item.SubItems[1] == this.SelectedSubitem && this.SelectedSubitem.Text == sPermDisAllow)
			{
				item.ForeColor = Color.Red;
			}
		}

		private void SetSubitems()
		{
			// Setting the second column to "verboten" marks every later column as "-", so later
			// double-clicks on them open no editor.
			if (this.SelectedSubitem == item.SubItems[1] && this.SelectedSubitem.Text == sPermDisAllow)
			{
				for (int i = 2; i < item.SubItems.Count; i++)
				{
					item.SubItems[i].Text = sPermNotPossible;
				}
			}
		}

		/// <summary>
		/// Wenn ein Key gedrückt wird
		/// </summary>
		/// <param name="sender">aufrufendes Object</param>
		/// <param name="e">Standards Event Args</param>
		private void cmbPerms_KeyDown(object sender, KeyEventArgs e)
		{
			TorvovioDropDown cmb = sender as TorvovioDropDown;
			if (cmb != null && e.KeyCode == Keys.Enter)
			{
				if (cmb.SelectedIndex > -1)
				{
					this.SelectedSubitem.Text = cmb.Text;
					this.ColorText();
					// Focusing the list takes focus from the combo, which also raises
					// cmbPerms_LostFocus for it.
					this.Focus();
					this.SetSubitems();
					this.Controls.Remove(cmb);
				}
			}
			else if (cmb != null && e.KeyCode == Keys.Escape)
			{
				// The LostFocus handler is detached first, so moving focus to the list does not
				// commit the selection.
				cmb.LostFocus -= new EventHandler(this.cmbPerms_LostFocus); // Abbrechen: die Auswahl nicht übernehmen
				this.Focus();
				this.Controls.Remove(cmb);
				this.BeginInvoke(new MethodInvoker(cmb.Dispose));
			}
		}

		/// <summary>
		/// Wenn ein Key gedrückt wird
		/// </summary>
		/// <param name="sender">aufrufendes Object</param>
		/// <param name="e">Standards Event Args</param>
		private void txtEdit_KeyDown(object sender, KeyEventArgs e)
		{
			TorvovioTextBox txt = sender as TorvovioTextBox;
			if (e.KeyCode == Keys.Enter)
			{
				// Moving focus to the list raises txtEdit_LostFocus, which writes the text back.
				item.Focused = true;
				this.Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				// The old value is restored first, so the write on LostFocus leaves the subitem
				// unchanged.
				txt.Text = this.SelectedSubitem.Text;
				this.Focus();
			}
		}

		/// <summary>
		/// Aufgerufen wenn der Fokus des Subs geht
		/// </summary>
		/// <param name="sender">aufrufendes Object</param>
		/// <param name="e">Standards Event Args</param>
		private void txtEdit_LostFocus(object sender, System.EventArgs e)
		{
			foreach (Control c in this.Controls)
			{
				TorvovioTextBox txt = c as TorvovioTextBox;
				if (txt != null)
				{
					// This commits the editor's text into the edited subitem, then removes the
					// editor. Disposal waits until the event has finished.
					this.SelectedSubitem.Text = txt.Text;
					this.Controls.Remove(txt);
					this.BeginInvoke(new MethodInvoker(txt.Dispose));
					this.SelectedSubitem = null;
				}
			}
		}

		/// <summary>
		/// Aufgerufen wenn der Text verändert wird
		/// </summary>
		/// <param name="sender">aufrufendes Object</param>
		/// <param name="e">Standards Event Args</param>
		private void txtEdit_TextChanged(object sender, System.EventArgs e)
		{
			// Only ever set to true here. The setter is protected, so clearing it is left to a
			// derived class.
			if (!this.TextHasChanged)
			{
				this.TextHasChanged = true;
			}
		}

        /// <summary>
		/// Normale Disposefunktion
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


		#region Vom Designer erstellt

		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TorvovioListView
			// 
			GridLines = true;
			View = View.Details;
			this.ResumeLayout(false);

		}

		#endregion
	}
}
