namespace ZennoLin
{
    partial class TimeTableEventAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeTableEventAdd));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Dtm_Date = new System.Windows.Forms.DateTimePicker();
            this.Txt_Duration = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Cmb_Visibility = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Cmb_Type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Txt_Description = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_Sign = new Torvovio.Forms.TorvovioTextBox();
            this.Btn_EventSave = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Btn_SaveBreak = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.Dtm_Date);
            this.groupBox1.Controls.Add(this.Txt_Duration);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Cmb_Visibility);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.Cmb_Type);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Txt_Description);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Txt_Sign);
            this.groupBox1.ForeColor = System.Drawing.Color.AliceBlue;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 243);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Neues Event eintragen";
            // 
            // Dtm_Date
            // 
            this.Dtm_Date.CustomFormat = "ddd,   dd.MM.yyyy       HH:mm";
            this.Dtm_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dtm_Date.Location = new System.Drawing.Point(84, 44);
            this.Dtm_Date.Name = "Dtm_Date";
            this.Dtm_Date.ShowUpDown = true;
            this.Dtm_Date.Size = new System.Drawing.Size(178, 20);
            this.Dtm_Date.TabIndex = 3;
            // 
            // Txt_Duration
            // 
            this.Txt_Duration.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Txt_Duration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Duration.Location = new System.Drawing.Point(84, 70);
            this.Txt_Duration.Mask = "00 Std 00 Min";
            this.Txt_Duration.Name = "Txt_Duration";
            this.Txt_Duration.Size = new System.Drawing.Size(178, 20);
            this.Txt_Duration.TabIndex = 5;
            this.Txt_Duration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Dauer:";
            // 
            // Cmb_Visibility
            // 
            this.Cmb_Visibility.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Cmb_Visibility.FormattingEnabled = true;
            this.Cmb_Visibility.Items.AddRange(new object[] {
            "Alle",
            "Eingeschränkt",
            "Keinen (Außer Ersteller + Festleiter)"});
            this.Cmb_Visibility.Location = new System.Drawing.Point(84, 212);
            this.Cmb_Visibility.Name = "Cmb_Visibility";
            this.Cmb_Visibility.Size = new System.Drawing.Size(178, 21);
            this.Cmb_Visibility.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 215);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Sichtbarkeit:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Typ:";
            // 
            // Cmb_Type
            // 
            this.Cmb_Type.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Cmb_Type.FormattingEnabled = true;
            this.Cmb_Type.Items.AddRange(new object[] {
            "Beginn der Planung",
            "Ereignis",
            "Ende der Planung"});
            this.Cmb_Type.Location = new System.Drawing.Point(84, 185);
            this.Cmb_Type.Name = "Cmb_Type";
            this.Cmb_Type.Size = new System.Drawing.Size(178, 21);
            this.Cmb_Type.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Beschreibung:";
            // 
            // Txt_Description
            // 
            this.Txt_Description.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Txt_Description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Description.Location = new System.Drawing.Point(84, 96);
            this.Txt_Description.MaxLength = 500;
            this.Txt_Description.Name = "Txt_Description";
            this.Txt_Description.Size = new System.Drawing.Size(178, 83);
            this.Txt_Description.TabIndex = 7;
            this.Txt_Description.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Zeitpunkt:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung:";
            // 
            // Txt_Sign
            // 
            this.Txt_Sign.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Txt_Sign.BackColorMandatoryField = System.Drawing.Color.FromArgb(255, 192, 192);
            this.Txt_Sign.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.Txt_Sign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt_Sign.ForeColor = System.Drawing.Color.Gray;
            this.Txt_Sign.Location = new System.Drawing.Point(84, 19);
            this.Txt_Sign.MaxLength = 100;
            this.Txt_Sign.Name = "Txt_Sign";
            this.Txt_Sign.Size = new System.Drawing.Size(178, 20);
            this.Txt_Sign.TabIndex = 1;
            this.Txt_Sign.Text = "Pflichteingabe";
            // 
            // Btn_EventSave
            // 
            this.Btn_EventSave.BackColor = System.Drawing.Color.Lavender;
            this.Btn_EventSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_EventSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_EventSave.ImageIndex = 0;
            this.Btn_EventSave.ImageList = this.imageList1;
            this.Btn_EventSave.Location = new System.Drawing.Point(149, 261);
            this.Btn_EventSave.Name = "Btn_EventSave";
            this.Btn_EventSave.Size = new System.Drawing.Size(105, 27);
            this.Btn_EventSave.TabIndex = 8;
            this.Btn_EventSave.Text = "Speichern";
            this.Btn_EventSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_EventSave.UseVisualStyleBackColor = false;
            this.Btn_EventSave.Click += new System.EventHandler(this.Btn_EventSave_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "saveHS.png");
            this.imageList1.Images.SetKeyName(1, "delete.ico");
            // 
            // Btn_SaveBreak
            // 
            this.Btn_SaveBreak.BackColor = System.Drawing.Color.Lavender;
            this.Btn_SaveBreak.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_SaveBreak.ForeColor = System.Drawing.Color.Black;
            this.Btn_SaveBreak.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_SaveBreak.ImageIndex = 1;
            this.Btn_SaveBreak.ImageList = this.imageList1;
            this.Btn_SaveBreak.Location = new System.Drawing.Point(38, 262);
            this.Btn_SaveBreak.Name = "Btn_SaveBreak";
            this.Btn_SaveBreak.Size = new System.Drawing.Size(105, 27);
            this.Btn_SaveBreak.TabIndex = 9;
            this.Btn_SaveBreak.Text = "Abbrechen";
            this.Btn_SaveBreak.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_SaveBreak.UseVisualStyleBackColor = false;
            // 
            // TimeTableEventAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(292, 301);
            this.Controls.Add(this.Btn_SaveBreak);
            this.Controls.Add(this.Btn_EventSave);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeTableEventAdd";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TimeTableEventAdd";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Torvovio.Forms.TorvovioTextBox Txt_Sign;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Btn_EventSave;
        private System.Windows.Forms.Button Btn_SaveBreak;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RichTextBox Txt_Description;
        private System.Windows.Forms.ComboBox Cmb_Type;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox Cmb_Visibility;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox Txt_Duration;
        public System.Windows.Forms.DateTimePicker Dtm_Date;
    }
}
