namespace ZennoLin
{
    partial class UserDelete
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDelete));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Btn_Close = new System.Windows.Forms.Button();
            this.Cmb_UserDel = new Torvovio.Forms.TorvovioDropDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Btn_UserDel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "close.ico");
            this.imageList1.Images.SetKeyName(1, "delete.ico");
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Close.ImageIndex = 0;
            this.Btn_Close.ImageList = this.imageList1;
            this.Btn_Close.Location = new System.Drawing.Point(84, 98);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(95, 25);
            this.Btn_Close.TabIndex = 1;
            this.Btn_Close.Text = "Ende";
            this.Btn_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Close.UseVisualStyleBackColor = false;
            // 
            // Cmb_UserDel
            // 
            this.Cmb_UserDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Cmb_UserDel.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.Cmb_UserDel.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.Cmb_UserDel.ForeColor = System.Drawing.Color.Gray;
            this.Cmb_UserDel.FormattingEnabled = true;
            this.Cmb_UserDel.Location = new System.Drawing.Point(86, 19);
            this.Cmb_UserDel.Name = "Cmb_UserDel";
            this.Cmb_UserDel.Size = new System.Drawing.Size(121, 21);
            this.Cmb_UserDel.TabIndex = 1;
            this.Cmb_UserDel.Text = "Pflichtauswahl";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Benutzer:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.Btn_UserDel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Cmb_UserDel);
            this.groupBox1.ForeColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Allgemeine Informationen";
            // 
            // Btn_UserDel
            // 
            this.Btn_UserDel.BackColor = System.Drawing.Color.Lavender;
            this.Btn_UserDel.ForeColor = System.Drawing.Color.Black;
            this.Btn_UserDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_UserDel.ImageIndex = 1;
            this.Btn_UserDel.ImageList = this.imageList1;
            this.Btn_UserDel.Location = new System.Drawing.Point(69, 46);
            this.Btn_UserDel.Name = "Btn_UserDel";
            this.Btn_UserDel.Size = new System.Drawing.Size(95, 25);
            this.Btn_UserDel.TabIndex = 2;
            this.Btn_UserDel.Text = "Löschen";
            this.Btn_UserDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_UserDel.UseVisualStyleBackColor = false;
            this.Btn_UserDel.Click += new System.EventHandler(this.Btn_UserDel_Click);
            // 
            // UserDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(248, 137);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserDelete";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzer löschen";
            this.Load += new System.EventHandler(this.UserDelete_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button Btn_Close;
        private System.Windows.Forms.Label label1;
        private Torvovio.Forms.TorvovioDropDown Cmb_UserDel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Btn_UserDel;
        private System.Windows.Forms.ImageList imageList1;

    }
}
