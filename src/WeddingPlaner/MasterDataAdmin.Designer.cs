namespace ZennoLin
{
    partial class MasterDataAdmin
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpUser = new System.Windows.Forms.GroupBox();
            this.btnPermissions = new System.Windows.Forms.Button();
            this.btnUserDel = new System.Windows.Forms.Button();
            this.btnUserEdit = new System.Windows.Forms.Button();
            this.btnUserAdd = new System.Windows.Forms.Button();
            this.grpWedding = new System.Windows.Forms.GroupBox();
            this.btnWeddingDel = new System.Windows.Forms.Button();
            this.btnWeddingAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpUser.SuspendLayout();
            this.grpWedding.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUser
            // 
            this.grpUser.BackColor = System.Drawing.Color.Transparent;
            this.grpUser.Controls.Add(this.btnPermissions);
            this.grpUser.Controls.Add(this.btnUserDel);
            this.grpUser.Controls.Add(this.btnUserEdit);
            this.grpUser.Controls.Add(this.btnUserAdd);
            this.grpUser.ForeColor = System.Drawing.Color.AliceBlue;
            this.grpUser.Location = new System.Drawing.Point(12, 12);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new System.Drawing.Size(268, 84);
            this.grpUser.TabIndex = 0;
            this.grpUser.TabStop = false;
            this.grpUser.Text = "Benutzer";
            // 
            // btnUserAdd
            // 
            this.btnUserAdd.BackColor = System.Drawing.Color.Lavender;
            this.btnUserAdd.ForeColor = System.Drawing.Color.Black;
            this.btnUserAdd.Image = global::ZennoLin.Properties.Resources.Add;
            this.btnUserAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUserAdd.Location = new System.Drawing.Point(9, 19);
            this.btnUserAdd.Name = "btnUserAdd";
            this.btnUserAdd.Size = new System.Drawing.Size(120, 25);
            this.btnUserAdd.TabIndex = 0;
            this.btnUserAdd.Text = "Hinzufügen";
            this.btnUserAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserAdd.UseVisualStyleBackColor = false;
            this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
            // 
            // btnUserEdit
            // 
            this.btnUserEdit.BackColor = System.Drawing.Color.Lavender;
            this.btnUserEdit.ForeColor = System.Drawing.Color.Black;
            this.btnUserEdit.Image = global::ZennoLin.Properties.Resources.Edit;
            this.btnUserEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUserEdit.Location = new System.Drawing.Point(138, 19);
            this.btnUserEdit.Name = "btnUserEdit";
            this.btnUserEdit.Size = new System.Drawing.Size(120, 25);
            this.btnUserEdit.TabIndex = 1;
            this.btnUserEdit.Text = "Bearbeiten";
            this.btnUserEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserEdit.UseVisualStyleBackColor = false;
            this.btnUserEdit.Click += new System.EventHandler(this.btnUserEdit_Click);
            // 
            // btnUserDel
            // 
            this.btnUserDel.BackColor = System.Drawing.Color.Lavender;
            this.btnUserDel.ForeColor = System.Drawing.Color.Black;
            this.btnUserDel.Image = global::ZennoLin.Properties.Resources.Delete;
            this.btnUserDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUserDel.Location = new System.Drawing.Point(9, 50);
            this.btnUserDel.Name = "btnUserDel";
            this.btnUserDel.Size = new System.Drawing.Size(120, 25);
            this.btnUserDel.TabIndex = 2;
            this.btnUserDel.Text = "Löschen";
            this.btnUserDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUserDel.UseVisualStyleBackColor = false;
            this.btnUserDel.Click += new System.EventHandler(this.btnUserDel_Click);
            // 
            // btnPermissions
            // 
            this.btnPermissions.BackColor = System.Drawing.Color.Lavender;
            this.btnPermissions.ForeColor = System.Drawing.Color.Black;
            this.btnPermissions.Image = global::ZennoLin.Properties.Resources.Edit;
            this.btnPermissions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPermissions.Location = new System.Drawing.Point(138, 50);
            this.btnPermissions.Name = "btnPermissions";
            this.btnPermissions.Size = new System.Drawing.Size(120, 25);
            this.btnPermissions.TabIndex = 3;
            this.btnPermissions.Text = "Berechtigungen";
            this.btnPermissions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPermissions.UseVisualStyleBackColor = false;
            this.btnPermissions.Click += new System.EventHandler(this.btnPermissions_Click);
            // 
            // grpWedding
            // 
            this.grpWedding.BackColor = System.Drawing.Color.Transparent;
            this.grpWedding.Controls.Add(this.btnWeddingDel);
            this.grpWedding.Controls.Add(this.btnWeddingAdd);
            this.grpWedding.ForeColor = System.Drawing.Color.AliceBlue;
            this.grpWedding.Location = new System.Drawing.Point(12, 102);
            this.grpWedding.Name = "grpWedding";
            this.grpWedding.Size = new System.Drawing.Size(268, 53);
            this.grpWedding.TabIndex = 1;
            this.grpWedding.TabStop = false;
            this.grpWedding.Text = "Hochzeiten";
            // 
            // btnWeddingAdd
            // 
            this.btnWeddingAdd.BackColor = System.Drawing.Color.Lavender;
            this.btnWeddingAdd.ForeColor = System.Drawing.Color.Black;
            this.btnWeddingAdd.Image = global::ZennoLin.Properties.Resources.Add;
            this.btnWeddingAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWeddingAdd.Location = new System.Drawing.Point(9, 19);
            this.btnWeddingAdd.Name = "btnWeddingAdd";
            this.btnWeddingAdd.Size = new System.Drawing.Size(120, 25);
            this.btnWeddingAdd.TabIndex = 0;
            this.btnWeddingAdd.Text = "Hinzufügen";
            this.btnWeddingAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWeddingAdd.UseVisualStyleBackColor = false;
            this.btnWeddingAdd.Click += new System.EventHandler(this.btnWeddingAdd_Click);
            // 
            // btnWeddingDel
            // 
            this.btnWeddingDel.BackColor = System.Drawing.Color.Lavender;
            this.btnWeddingDel.ForeColor = System.Drawing.Color.Black;
            this.btnWeddingDel.Image = global::ZennoLin.Properties.Resources.Delete;
            this.btnWeddingDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWeddingDel.Location = new System.Drawing.Point(138, 19);
            this.btnWeddingDel.Name = "btnWeddingDel";
            this.btnWeddingDel.Size = new System.Drawing.Size(120, 25);
            this.btnWeddingDel.TabIndex = 1;
            this.btnWeddingDel.Text = "Löschen";
            this.btnWeddingDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWeddingDel.UseVisualStyleBackColor = false;
            this.btnWeddingDel.Click += new System.EventHandler(this.btnWeddingDel_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Lavender;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(98, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Schliessen";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // MasterDataAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(292, 201);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpWedding);
            this.Controls.Add(this.grpUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterDataAdmin";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stammdatenverwaltung";
            this.grpUser.ResumeLayout(false);
            this.grpWedding.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpUser;
        private System.Windows.Forms.Button btnUserAdd;
        private System.Windows.Forms.Button btnUserEdit;
        private System.Windows.Forms.Button btnUserDel;
        private System.Windows.Forms.Button btnPermissions;
        private System.Windows.Forms.GroupBox grpWedding;
        private System.Windows.Forms.Button btnWeddingAdd;
        private System.Windows.Forms.Button btnWeddingDel;
        private System.Windows.Forms.Button btnClose;
    }
}
