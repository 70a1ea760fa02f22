namespace ZennoLin
{
    partial class PermissionsEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "ToDo Liste",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Gästeliste",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Aufgabenverteilung",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Bettenbelegung",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Notizen",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Ablaufplanung",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Hochzeitseinstellungen",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "Kostenrechner",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "Benutzer",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(new string[] {
            "Hochzeiten",
            "",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem(new string[] {
            "Administrierung",
            "",
            "",
            "",
            ""}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionsEditor));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkSuperadmin = new System.Windows.Forms.CheckBox();
            this.chkUserEnabled = new System.Windows.Forms.CheckBox();
            this.lstPermissionsEditor = new Torvovio.Forms.TorvovioListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cmbUser = new Torvovio.Forms.TorvovioDropDown();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.resetbtn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.chkSuperadmin);
            this.groupBox3.Controls.Add(this.chkUserEnabled);
            this.groupBox3.Controls.Add(this.lstPermissionsEditor);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.ForeColor = System.Drawing.Color.AliceBlue;
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(420, 270);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Berechtigungen";
            // 
            // chkSuperadmin
            // 
            this.chkSuperadmin.AutoSize = true;
            this.chkSuperadmin.Location = new System.Drawing.Point(270, 21);
            this.chkSuperadmin.Name = "chkSuperadmin";
            this.chkSuperadmin.Size = new System.Drawing.Size(82, 17);
            this.chkSuperadmin.TabIndex = 3;
            this.chkSuperadmin.Text = "Superadmin";
            this.chkSuperadmin.UseVisualStyleBackColor = true;
            this.chkSuperadmin.CheckedChanged += new System.EventHandler(this.chkSuperadmin_CheckedChanged);
            // 
            // chkUserEnabled
            // 
            this.chkUserEnabled.AutoSize = true;
            this.chkUserEnabled.Location = new System.Drawing.Point(170, 21);
            this.chkUserEnabled.Name = "chkUserEnabled";
            this.chkUserEnabled.Size = new System.Drawing.Size(94, 17);
            this.chkUserEnabled.TabIndex = 2;
            this.chkUserEnabled.Text = "Benutzer aktiv";
            this.chkUserEnabled.UseVisualStyleBackColor = true;
            // 
            // lstPermissionsEditor
            // 
            this.lstPermissionsEditor.AutoComplete = false;
            this.lstPermissionsEditor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lstPermissionsEditor.GridLines = true;
            this.lstPermissionsEditor.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lstPermissionsEditor.LabelsEdit = false;
            this.lstPermissionsEditor.Location = new System.Drawing.Point(7, 46);
            this.lstPermissionsEditor.Name = "lstPermissionsEditor";
            this.lstPermissionsEditor.Permissions = true;
            this.lstPermissionsEditor.Size = new System.Drawing.Size(407, 218);
            this.lstPermissionsEditor.TabIndex = 1;
            this.lstPermissionsEditor.UseCompatibleStateImageBehavior = false;
            this.lstPermissionsEditor.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Fenster";
            this.columnHeader1.Width = 139;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ansicht";
            this.columnHeader2.Width = 66;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Hinzufügen";
            this.columnHeader3.Width = 66;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Bearbeiten";
            this.columnHeader4.Width = 66;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Löschen";
            this.columnHeader5.Width = 66;
            // 
            // cmbUser
            // 
            this.cmbUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.cmbUser.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.cmbUser.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.cmbUser.ForeColor = System.Drawing.Color.Gray;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Location = new System.Drawing.Point(6, 19);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(122, 21);
            this.cmbUser.TabIndex = 0;
            this.cmbUser.Text = "Pflichtauswahl";
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Guests.ico");
            this.imageList2.Images.SetKeyName(1, "Task.ico");
            this.imageList2.Images.SetKeyName(2, "Bed.ico");
            this.imageList2.Images.SetKeyName(3, "WePl.ico");
            this.imageList2.Images.SetKeyName(4, "Calendar.ico");
            this.imageList2.Images.SetKeyName(5, "Add.gif");
            this.imageList2.Images.SetKeyName(6, "Edit.ico");
            this.imageList2.Images.SetKeyName(7, "Delete.ico");
            this.imageList2.Images.SetKeyName(8, "Options.ico");
            this.imageList2.Images.SetKeyName(9, "Stammdaten.ico");
            this.imageList2.Images.SetKeyName(10, "WePl Admin.ico");
            this.imageList2.Images.SetKeyName(11, "User.ico");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "saveHS.png");
            this.imageList1.Images.SetKeyName(1, "Close.ico");
            // 
            // resetbtn
            // 
            this.resetbtn.BackColor = System.Drawing.Color.Lavender;
            this.resetbtn.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.resetbtn.ForeColor = System.Drawing.Color.Black;
            this.resetbtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.resetbtn.ImageIndex = 1;
            this.resetbtn.ImageList = this.imageList1;
            this.resetbtn.Location = new System.Drawing.Point(123, 286);
            this.resetbtn.Name = "resetbtn";
            this.resetbtn.Size = new System.Drawing.Size(95, 25);
            this.resetbtn.TabIndex = 1;
            this.resetbtn.Text = "Schliessen";
            this.resetbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.resetbtn.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Lavender;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = this.imageList1;
            this.btnSave.Location = new System.Drawing.Point(224, 286);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PermissionsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(443, 321);
            this.Controls.Add(this.resetbtn);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PermissionsEditor";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berechtigungen setzen";
            this.Load += new System.EventHandler(this.Permissions_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button resetbtn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ImageList imageList1;
        public Torvovio.Forms.TorvovioDropDown cmbUser;
        private System.Windows.Forms.ImageList imageList2;
        private Torvovio.Forms.TorvovioListView lstPermissionsEditor;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.CheckBox chkUserEnabled;
        private System.Windows.Forms.CheckBox chkSuperadmin;
    }
}
