namespace ZennoLin
{
    partial class GuestList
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGuests = new System.Windows.Forms.TabPage();
            this.tabDispatch = new System.Windows.Forms.TabPage();
            this.tabBeds = new System.Windows.Forms.TabPage();
            this.lvGuests = new System.Windows.Forms.ListView();
            this.colFamName = new System.Windows.Forms.ColumnHeader();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.colNames = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colPlacement = new System.Windows.Forms.ColumnHeader();
            this.colGroup = new System.Windows.Forms.ColumnHeader();
            this.colNotes = new System.Windows.Forms.ColumnHeader();
            this.lvPersons = new System.Windows.Forms.ListView();
            this.colLastName = new System.Windows.Forms.ColumnHeader();
            this.colFirstName = new System.Windows.Forms.ColumnHeader();
            this.colNeed = new System.Windows.Forms.ColumnHeader();
            this.colNights = new System.Windows.Forms.ColumnHeader();
            this.colSleepsAt = new System.Windows.Forms.ColumnHeader();
            this.lvFreeBeds = new System.Windows.Forms.ListView();
            this.colFreeHost = new System.Windows.Forms.ColumnHeader();
            this.colFreeCategory = new System.Windows.Forms.ColumnHeader();
            this.lvBeds = new System.Windows.Forms.ListView();
            this.colHost = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colSleeper = new System.Windows.Forms.ColumnHeader();
            this.btnGuestAdd = new System.Windows.Forms.Button();
            this.btnGuestEdit = new System.Windows.Forms.Button();
            this.btnGuestDelete = new System.Windows.Forms.Button();
            this.btnLink = new System.Windows.Forms.Button();
            this.btnUnlink = new System.Windows.Forms.Button();
            this.btnUnlinkAll = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabGuests.SuspendLayout();
            this.tabDispatch.SuspendLayout();
            this.tabBeds.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGuests);
            this.tabControl1.Controls.Add(this.tabDispatch);
            this.tabControl1.Controls.Add(this.tabBeds);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(736, 410);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGuests
            // 
            this.tabGuests.Controls.Add(this.btnGuestDelete);
            this.tabGuests.Controls.Add(this.btnGuestEdit);
            this.tabGuests.Controls.Add(this.btnGuestAdd);
            this.tabGuests.Controls.Add(this.lvGuests);
            this.tabGuests.Location = new System.Drawing.Point(4, 22);
            this.tabGuests.Name = "tabGuests";
            this.tabGuests.Padding = new System.Windows.Forms.Padding(3);
            this.tabGuests.Size = new System.Drawing.Size(728, 384);
            this.tabGuests.TabIndex = 0;
            this.tabGuests.Text = "Gästeliste";
            this.tabGuests.UseVisualStyleBackColor = true;
            // 
            // lvGuests
            // 
            this.lvGuests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFamName,
            this.colNumber,
            this.colNames,
            this.colState,
            this.colPlacement,
            this.colGroup,
            this.colNotes});
            this.lvGuests.FullRowSelect = true;
            this.lvGuests.GridLines = true;
            this.lvGuests.HideSelection = false;
            this.lvGuests.Location = new System.Drawing.Point(6, 6);
            this.lvGuests.MultiSelect = false;
            this.lvGuests.Name = "lvGuests";
            this.lvGuests.Size = new System.Drawing.Size(716, 340);
            this.lvGuests.TabIndex = 1;
            this.lvGuests.UseCompatibleStateImageBehavior = false;
            this.lvGuests.View = System.Windows.Forms.View.Details;
            // 
            // colFamName
            // 
            this.colFamName.Text = "Familienname";
            this.colFamName.Width = 120;
            // 
            // colNumber
            // 
            this.colNumber.Text = "Personen";
            this.colNumber.Width = 65;
            // 
            // colNames
            // 
            this.colNames.Text = "Namen";
            this.colNames.Width = 175;
            // 
            // colState
            // 
            this.colState.Text = "Status";
            this.colState.Width = 75;
            // 
            // colPlacement
            // 
            this.colPlacement.Text = "Unterbringung";
            this.colPlacement.Width = 100;
            // 
            // colGroup
            // 
            this.colGroup.Text = "Gruppe";
            this.colGroup.Width = 80;
            // 
            // colNotes
            // 
            this.colNotes.Text = "Notizen";
            this.colNotes.Width = 95;
            // 
            // btnGuestAdd
            // 
            this.btnGuestAdd.BackColor = System.Drawing.Color.Lavender;
            this.btnGuestAdd.Image = global::ZennoLin.Properties.Resources.Add;
            this.btnGuestAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuestAdd.Location = new System.Drawing.Point(6, 352);
            this.btnGuestAdd.Name = "btnGuestAdd";
            this.btnGuestAdd.Size = new System.Drawing.Size(100, 25);
            this.btnGuestAdd.TabIndex = 2;
            this.btnGuestAdd.Text = "Neu";
            this.btnGuestAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuestAdd.UseVisualStyleBackColor = false;
            this.btnGuestAdd.Click += new System.EventHandler(this.btnGuestAdd_Click);
            // 
            // btnGuestEdit
            // 
            this.btnGuestEdit.BackColor = System.Drawing.Color.Lavender;
            this.btnGuestEdit.Image = global::ZennoLin.Properties.Resources.Edit;
            this.btnGuestEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuestEdit.Location = new System.Drawing.Point(112, 352);
            this.btnGuestEdit.Name = "btnGuestEdit";
            this.btnGuestEdit.Size = new System.Drawing.Size(100, 25);
            this.btnGuestEdit.TabIndex = 3;
            this.btnGuestEdit.Text = "Bearbeiten";
            this.btnGuestEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuestEdit.UseVisualStyleBackColor = false;
            this.btnGuestEdit.Click += new System.EventHandler(this.btnGuestEdit_Click);
            // 
            // btnGuestDelete
            // 
            this.btnGuestDelete.BackColor = System.Drawing.Color.Lavender;
            this.btnGuestDelete.Image = global::ZennoLin.Properties.Resources.Delete;
            this.btnGuestDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuestDelete.Location = new System.Drawing.Point(218, 352);
            this.btnGuestDelete.Name = "btnGuestDelete";
            this.btnGuestDelete.Size = new System.Drawing.Size(100, 25);
            this.btnGuestDelete.TabIndex = 4;
            this.btnGuestDelete.Text = "Löschen";
            this.btnGuestDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuestDelete.UseVisualStyleBackColor = false;
            this.btnGuestDelete.Click += new System.EventHandler(this.btnGuestDelete_Click);
            // 
            // tabDispatch
            // 
            this.tabDispatch.Controls.Add(this.btnUnlinkAll);
            this.tabDispatch.Controls.Add(this.btnUnlink);
            this.tabDispatch.Controls.Add(this.btnLink);
            this.tabDispatch.Controls.Add(this.lvFreeBeds);
            this.tabDispatch.Controls.Add(this.lvPersons);
            this.tabDispatch.Controls.Add(this.label2);
            this.tabDispatch.Controls.Add(this.label1);
            this.tabDispatch.Location = new System.Drawing.Point(4, 22);
            this.tabDispatch.Name = "tabDispatch";
            this.tabDispatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabDispatch.Size = new System.Drawing.Size(728, 384);
            this.tabDispatch.TabIndex = 1;
            this.tabDispatch.Text = "Zuteilungen";
            this.tabDispatch.UseVisualStyleBackColor = true;
            // 
            // lvPersons
            // 
            this.lvPersons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLastName,
            this.colFirstName,
            this.colNeed,
            this.colNights,
            this.colSleepsAt});
            this.lvPersons.FullRowSelect = true;
            this.lvPersons.GridLines = true;
            this.lvPersons.HideSelection = false;
            this.lvPersons.Location = new System.Drawing.Point(6, 22);
            this.lvPersons.MultiSelect = false;
            this.lvPersons.Name = "lvPersons";
            this.lvPersons.Size = new System.Drawing.Size(440, 324);
            this.lvPersons.TabIndex = 3;
            this.lvPersons.UseCompatibleStateImageBehavior = false;
            this.lvPersons.View = System.Windows.Forms.View.Details;
            // 
            // colLastName
            // 
            this.colLastName.Text = "Nachname";
            this.colLastName.Width = 85;
            // 
            // colFirstName
            // 
            this.colFirstName.Text = "Vorname";
            this.colFirstName.Width = 75;
            // 
            // colNeed
            // 
            this.colNeed.Text = "Unterbringung";
            this.colNeed.Width = 90;
            // 
            // colNights
            // 
            this.colNights.Text = "Nächte";
            this.colNights.Width = 45;
            // 
            // colSleepsAt
            // 
            this.colSleepsAt.Text = "Schläft bei";
            this.colSleepsAt.Width = 140;
            // 
            // lvFreeBeds
            // 
            this.lvFreeBeds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFreeHost,
            this.colFreeCategory});
            this.lvFreeBeds.FullRowSelect = true;
            this.lvFreeBeds.GridLines = true;
            this.lvFreeBeds.HideSelection = false;
            this.lvFreeBeds.Location = new System.Drawing.Point(452, 22);
            this.lvFreeBeds.MultiSelect = false;
            this.lvFreeBeds.Name = "lvFreeBeds";
            this.lvFreeBeds.Size = new System.Drawing.Size(270, 324);
            this.lvFreeBeds.TabIndex = 4;
            this.lvFreeBeds.UseCompatibleStateImageBehavior = false;
            this.lvFreeBeds.View = System.Windows.Forms.View.Details;
            // 
            // colFreeHost
            // 
            this.colFreeHost.Text = "Gastgeber";
            this.colFreeHost.Width = 130;
            // 
            // colFreeCategory
            // 
            this.colFreeCategory.Text = "Unterbringung";
            this.colFreeCategory.Width = 135;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Personen, die eine Unterkunft benötigen:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(452, 6);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Freie Betten:";
            // 
            // btnLink
            // 
            this.btnLink.BackColor = System.Drawing.Color.Lavender;
            this.btnLink.Image = global::ZennoLin.Properties.Resources.Add;
            this.btnLink.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLink.Location = new System.Drawing.Point(6, 352);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(100, 25);
            this.btnLink.TabIndex = 5;
            this.btnLink.Text = "Zuteilen";
            this.btnLink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLink.UseVisualStyleBackColor = false;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // btnUnlink
            // 
            this.btnUnlink.BackColor = System.Drawing.Color.Lavender;
            this.btnUnlink.Image = global::ZennoLin.Properties.Resources.Delete;
            this.btnUnlink.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnlink.Location = new System.Drawing.Point(112, 352);
            this.btnUnlink.Name = "btnUnlink";
            this.btnUnlink.Size = new System.Drawing.Size(130, 25);
            this.btnUnlink.TabIndex = 6;
            this.btnUnlink.Text = "Zuteilung aufheben";
            this.btnUnlink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnlink.UseVisualStyleBackColor = false;
            this.btnUnlink.Click += new System.EventHandler(this.btnUnlink_Click);
            // 
            // btnUnlinkAll
            // 
            this.btnUnlinkAll.BackColor = System.Drawing.Color.Lavender;
            this.btnUnlinkAll.Image = global::ZennoLin.Properties.Resources.Delete;
            this.btnUnlinkAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnlinkAll.Location = new System.Drawing.Point(248, 352);
            this.btnUnlinkAll.Name = "btnUnlinkAll";
            this.btnUnlinkAll.Size = new System.Drawing.Size(120, 25);
            this.btnUnlinkAll.TabIndex = 7;
            this.btnUnlinkAll.Text = "Alle aufheben";
            this.btnUnlinkAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnlinkAll.UseVisualStyleBackColor = false;
            this.btnUnlinkAll.Click += new System.EventHandler(this.btnUnlinkAll_Click);
            // 
            // tabBeds
            // 
            this.tabBeds.Controls.Add(this.lvBeds);
            this.tabBeds.Location = new System.Drawing.Point(4, 22);
            this.tabBeds.Name = "tabBeds";
            this.tabBeds.Padding = new System.Windows.Forms.Padding(3);
            this.tabBeds.Size = new System.Drawing.Size(728, 384);
            this.tabBeds.TabIndex = 2;
            this.tabBeds.Text = "Bettenbelegung";
            this.tabBeds.UseVisualStyleBackColor = true;
            // 
            // lvBeds
            // 
            this.lvBeds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHost,
            this.colCategory,
            this.colSleeper});
            this.lvBeds.FullRowSelect = true;
            this.lvBeds.GridLines = true;
            this.lvBeds.HideSelection = false;
            this.lvBeds.Location = new System.Drawing.Point(6, 6);
            this.lvBeds.MultiSelect = false;
            this.lvBeds.Name = "lvBeds";
            this.lvBeds.Size = new System.Drawing.Size(716, 372);
            this.lvBeds.TabIndex = 0;
            this.lvBeds.UseCompatibleStateImageBehavior = false;
            this.lvBeds.View = System.Windows.Forms.View.Details;
            // 
            // colHost
            // 
            this.colHost.Text = "Gastgeber";
            this.colHost.Width = 240;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Unterbringung";
            this.colCategory.Width = 200;
            // 
            // colSleeper
            // 
            this.colSleeper.Text = "Belegt von";
            this.colSleeper.Width = 270;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Lavender;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(648, 432);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Ende";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // GuestList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 469);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GuestList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gäste und Unterkünfte";
            this.Load += new System.EventHandler(this.GuestList_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabGuests.ResumeLayout(false);
            this.tabDispatch.ResumeLayout(false);
            this.tabDispatch.PerformLayout();
            this.tabBeds.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGuests;
        private System.Windows.Forms.TabPage tabDispatch;
        private System.Windows.Forms.TabPage tabBeds;
        private System.Windows.Forms.ListView lvGuests;
        private System.Windows.Forms.ColumnHeader colFamName;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.ColumnHeader colNames;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ColumnHeader colPlacement;
        private System.Windows.Forms.ColumnHeader colGroup;
        private System.Windows.Forms.ColumnHeader colNotes;
        private System.Windows.Forms.ListView lvPersons;
        private System.Windows.Forms.ColumnHeader colLastName;
        private System.Windows.Forms.ColumnHeader colFirstName;
        private System.Windows.Forms.ColumnHeader colNeed;
        private System.Windows.Forms.ColumnHeader colNights;
        private System.Windows.Forms.ColumnHeader colSleepsAt;
        private System.Windows.Forms.ListView lvFreeBeds;
        private System.Windows.Forms.ColumnHeader colFreeHost;
        private System.Windows.Forms.ColumnHeader colFreeCategory;
        private System.Windows.Forms.ListView lvBeds;
        private System.Windows.Forms.ColumnHeader colHost;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colSleeper;
        private System.Windows.Forms.Button btnGuestAdd;
        private System.Windows.Forms.Button btnGuestEdit;
        private System.Windows.Forms.Button btnGuestDelete;
        private System.Windows.Forms.Button btnLink;
        private System.Windows.Forms.Button btnUnlink;
        private System.Windows.Forms.Button btnUnlinkAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnClose;
    }
}
