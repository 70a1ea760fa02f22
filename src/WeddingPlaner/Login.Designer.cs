namespace ZennoLin
{
    partial class Login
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
            this.txtUserName = new Torvovio.Forms.TorvovioTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new Torvovio.Forms.TorvovioTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbWedding = new Torvovio.Forms.TorvovioDropDown();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.lnkResetPw = new System.Windows.Forms.LinkLabel();
            this.lnkWeddingAdd = new System.Windows.Forms.LinkLabel();
            this.lnkUserRegister = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbWedding);
            this.groupBox1.ForeColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Anmeldung";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Benutzername:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(100, 19);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Passwort:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 45);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Hochzeit:";
            // 
            // cmbWedding
            // 
            this.cmbWedding.ForeColor = System.Drawing.Color.Gray;
            this.cmbWedding.FormattingEnabled = true;
            this.cmbWedding.Location = new System.Drawing.Point(100, 71);
            this.cmbWedding.Name = "cmbWedding";
            this.cmbWedding.Size = new System.Drawing.Size(160, 21);
            this.cmbWedding.TabIndex = 5;
            this.cmbWedding.Text = "Pflichtauswahl";
            // 
            // Btn_Login
            // 
            this.Btn_Login.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Login.Location = new System.Drawing.Point(54, 122);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(90, 25);
            this.Btn_Login.TabIndex = 1;
            this.Btn_Login.Text = "Anmelden";
            this.Btn_Login.UseVisualStyleBackColor = false;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(150, 122);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(90, 25);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Text = "Abbrechen";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            // 
            // lnkResetPw
            // 
            this.lnkResetPw.AutoSize = true;
            this.lnkResetPw.BackColor = System.Drawing.Color.Transparent;
            this.lnkResetPw.Location = new System.Drawing.Point(12, 158);
            this.lnkResetPw.Name = "lnkResetPw";
            this.lnkResetPw.Size = new System.Drawing.Size(105, 13);
            this.lnkResetPw.TabIndex = 3;
            this.lnkResetPw.TabStop = true;
            this.lnkResetPw.Text = "Passwort vergessen?";
            this.lnkResetPw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkResetPw_LinkClicked);
            // 
            // lnkWeddingAdd
            // 
            this.lnkWeddingAdd.AutoSize = true;
            this.lnkWeddingAdd.BackColor = System.Drawing.Color.Transparent;
            this.lnkWeddingAdd.Location = new System.Drawing.Point(12, 176);
            this.lnkWeddingAdd.Name = "lnkWeddingAdd";
            this.lnkWeddingAdd.Size = new System.Drawing.Size(121, 13);
            this.lnkWeddingAdd.TabIndex = 4;
            this.lnkWeddingAdd.TabStop = true;
            this.lnkWeddingAdd.Text = "Neue Hochzeit anlegen";
            this.lnkWeddingAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWeddingAdd_LinkClicked);
            // 
            // lnkUserRegister
            // 
            this.lnkUserRegister.AutoSize = true;
            this.lnkUserRegister.BackColor = System.Drawing.Color.Transparent;
            this.lnkUserRegister.Location = new System.Drawing.Point(12, 194);
            this.lnkUserRegister.Name = "lnkUserRegister";
            this.lnkUserRegister.Size = new System.Drawing.Size(177, 13);
            this.lnkUserRegister.TabIndex = 5;
            this.lnkUserRegister.TabStop = true;
            this.lnkUserRegister.Text = "Als Benutzer einer Hochzeit registrieren";
            this.lnkUserRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUserRegister_LinkClicked);
            // 
            // Login
            // 
            this.AcceptButton = this.Btn_Login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(294, 218);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Btn_Login);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.lnkResetPw);
            this.Controls.Add(this.lnkWeddingAdd);
            this.Controls.Add(this.lnkUserRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wedding Planer - Anmeldung";
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Torvovio.Forms.TorvovioTextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private Torvovio.Forms.TorvovioTextBox txtPassword;
        private System.Windows.Forms.Label label3;
        private Torvovio.Forms.TorvovioDropDown cmbWedding;
        private System.Windows.Forms.Button Btn_Login;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.LinkLabel lnkResetPw;
        private System.Windows.Forms.LinkLabel lnkWeddingAdd;
        private System.Windows.Forms.LinkLabel lnkUserRegister;
    }
}
