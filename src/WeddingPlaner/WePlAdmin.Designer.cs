namespace ZennoLin
{
    partial class WePlAdmin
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUser = new Torvovio.Forms.TorvovioDropDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmail = new Torvovio.Forms.TorvovioTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHead = new Torvovio.Forms.TorvovioTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtText = new Torvovio.Forms.TorvovioRichTextBox();
            this.btnProductKey = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbUser);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtHead);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtText);
            this.groupBox1.ForeColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 268);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Email versenden";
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
            // cmbUser
            // 
            this.cmbUser.BackColor = System.Drawing.Color.White;
            this.cmbUser.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.cmbUser.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.cmbUser.ForeColor = System.Drawing.Color.Gray;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.IsMandatoryField = false;
            this.cmbUser.Location = new System.Drawing.Point(84, 19);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(300, 21);
            this.cmbUser.TabIndex = 1;
            this.cmbUser.Text = "Optionale Auswahl";
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtEmail.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtEmail.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.ForeColor = System.Drawing.Color.Gray;
            this.txtEmail.Location = new System.Drawing.Point(84, 46);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Text = "Pflichteingabe";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Betreff:";
            // 
            // txtHead
            // 
            this.txtHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtHead.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtHead.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.txtHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHead.ForeColor = System.Drawing.Color.Gray;
            this.txtHead.Location = new System.Drawing.Point(84, 72);
            this.txtHead.MaxLength = 255;
            this.txtHead.Name = "txtHead";
            this.txtHead.Size = new System.Drawing.Size(300, 20);
            this.txtHead.TabIndex = 5;
            this.txtHead.Text = "Pflichteingabe";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Text:";
            // 
            // txtText
            // 
            this.txtText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtText.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtText.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtText.ForeColor = System.Drawing.Color.Gray;
            this.txtText.Location = new System.Drawing.Point(84, 98);
            this.txtText.MaxLength = 5000;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(300, 160);
            this.txtText.TabIndex = 7;
            this.txtText.Text = "";
            // 
            // btnProductKey
            // 
            this.btnProductKey.BackColor = System.Drawing.Color.Lavender;
            this.btnProductKey.ForeColor = System.Drawing.Color.Black;
            this.btnProductKey.Image = global::ZennoLin.Properties.Resources.WePl;
            this.btnProductKey.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProductKey.Location = new System.Drawing.Point(12, 290);
            this.btnProductKey.Name = "btnProductKey";
            this.btnProductKey.Size = new System.Drawing.Size(130, 25);
            this.btnProductKey.TabIndex = 1;
            this.btnProductKey.Text = "Schlüssel senden";
            this.btnProductKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProductKey.UseVisualStyleBackColor = false;
            this.btnProductKey.Click += new System.EventHandler(this.btnProductKey_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Lavender;
            this.btnSend.ForeColor = System.Drawing.Color.Black;
            this.btnSend.Image = global::ZennoLin.Properties.Resources.email;
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSend.Location = new System.Drawing.Point(212, 290);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(95, 25);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Senden";
            this.btnSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Lavender;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(313, 290);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Schliessen";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // WePlAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(420, 327);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnProductKey);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WePlAdmin";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WePl Administration";
            this.Load += new System.EventHandler(this.WePlAdmin_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Torvovio.Forms.TorvovioDropDown cmbUser;
        private System.Windows.Forms.Label label2;
        private Torvovio.Forms.TorvovioTextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private Torvovio.Forms.TorvovioTextBox txtHead;
        private System.Windows.Forms.Label label4;
        private Torvovio.Forms.TorvovioRichTextBox txtText;
        private System.Windows.Forms.Button btnProductKey;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
    }
}
