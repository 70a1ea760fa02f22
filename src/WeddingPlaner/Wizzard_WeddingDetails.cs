/*
 * A borderless wizard page where the user enters a wedding's title, description, three venues with
 * dates and times, and an optional homepage; GetWedding turns the current control values into a
 * new Wedding. The constructor builds the controls and runs the load handler at once, and the Load
 * event runs it again when the form is shown. The "offen" buttons mark a venue as unknown or reset
 * a date to 1 January 2000. The test button completes the homepage address and opens it in a
 * browser dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ZennoLin
{
	/// <summary>
	/// Zusammenfassung für WeddingDetails.
	/// </summary>
	public class Wizzard_WeddingDetails : Form
	{
		private System.ComponentModel.IContainer components;
		private ImageList imageList1;
        private GroupBox groupBox1;
        private Label label1;
        public Torvovio.Forms.TorvovioTextBox Txt_Name;
        private Label label2;
        public Torvovio.Forms.TorvovioTextBox Txt_Sign;
        private Label label5;
        private Label label4;
        private Label label3;
        public Torvovio.Forms.TorvovioTextBox Txt_Party;
        public Torvovio.Forms.TorvovioTextBox Txt_Church;
        public Torvovio.Forms.TorvovioTextBox Txt_Standesamt;
        private Label label8;
        private Label label7;
        private Label label6;
        private Button Btn_StandesamtEmpty;
        private Button Btn_PartyDateEmpty;
        private Button Btn_ChurchDateEmpty;
        private Button Btn_StandesamtDateEmpty;
        private Button Btn_PartyEmpty;
        private Button Btn_ChurchEmpty;
        public DateTimePicker Dtm_StandesamtDate;
        public DateTimePicker Dtm_StandesamtTime;
        public DateTimePicker Dtm_PartyTime;
        public DateTimePicker Dtm_ChurchTime;
        public DateTimePicker Dtm_PartyDate;
        public DateTimePicker Dtm_ChurchDate;
        private Label label9;
        public Torvovio.Forms.TorvovioTextBox txtHomepage;
        private Button btnTest;
        public ArrayList Wedding_ID = new ArrayList();
        /// <summary>
        /// Filled in WeddingDetails_Load from the church date picker, read before the minimum dates
        /// are applied.
        /// </summary>
        public DateTime StartTime = new DateTime();
		
		
        public Wizzard_WeddingDetails(Globals.Mode Mode)
		{
            InitializeComponent();
            
            // Running the handler here sets the date minimums before any caller reads the public
            // pickers. The subscribed Load event repeats it on showing, which reads StartTime
            // again.
            WeddingDetails_Load(this, null);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizzard_WeddingDetails));
            imageList1 = new ImageList(components);
            groupBox1 = new GroupBox();
            btnTest = new Button();
            label9 = new Label();
            txtHomepage = new Torvovio.Forms.TorvovioTextBox();
            Btn_PartyDateEmpty = new Button();
            Btn_ChurchDateEmpty = new Button();
            Btn_StandesamtDateEmpty = new Button();
            Btn_PartyEmpty = new Button();
            Btn_ChurchEmpty = new Button();
            Btn_StandesamtEmpty = new Button();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            Txt_Party = new Torvovio.Forms.TorvovioTextBox();
            Txt_Church = new Torvovio.Forms.TorvovioTextBox();
            Txt_Standesamt = new Torvovio.Forms.TorvovioTextBox();
            Dtm_PartyTime = new DateTimePicker();
            Dtm_ChurchTime = new DateTimePicker();
            Dtm_PartyDate = new DateTimePicker();
            Dtm_ChurchDate = new DateTimePicker();
            Dtm_StandesamtTime = new DateTimePicker();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            Dtm_StandesamtDate = new DateTimePicker();
            label2 = new Label();
            Txt_Sign = new Torvovio.Forms.TorvovioTextBox();
            label1 = new Label();
            Txt_Name = new Torvovio.Forms.TorvovioTextBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.Transparent;
            groupBox1.Controls.Add(btnTest);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(txtHomepage);
            groupBox1.Controls.Add(Btn_PartyDateEmpty);
            groupBox1.Controls.Add(Btn_ChurchDateEmpty);
            groupBox1.Controls.Add(Btn_StandesamtDateEmpty);
            groupBox1.Controls.Add(Btn_PartyEmpty);
            groupBox1.Controls.Add(Btn_ChurchEmpty);
            groupBox1.Controls.Add(Btn_StandesamtEmpty);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(Txt_Party);
            groupBox1.Controls.Add(Txt_Church);
            groupBox1.Controls.Add(Txt_Standesamt);
            groupBox1.Controls.Add(Dtm_PartyTime);
            groupBox1.Controls.Add(Dtm_ChurchTime);
            groupBox1.Controls.Add(Dtm_PartyDate);
            groupBox1.Controls.Add(Dtm_ChurchDate);
            groupBox1.Controls.Add(Dtm_StandesamtTime);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(Dtm_StandesamtDate);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(Txt_Sign);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(Txt_Name);
            groupBox1.ForeColor = Color.AliceBlue;
            groupBox1.Location = new Point(56, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(331, 259);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Allgemeine Informationen";
            // 
            // btnTest
            // 
            btnTest.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnTest.ForeColor = Color.Black;
            btnTest.Location = new Point(291, 227);
            btnTest.Name = "btnTest";
            btnTest.Size = new Size(34, 20);
            btnTest.TabIndex = 27;
            btnTest.Text = "Test";
            btnTest.UseVisualStyleBackColor = true;
            btnTest.Click += new EventHandler(btnTest_Click);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(6, 229);
            label9.Name = "label9";
            label9.Size = new Size(59, 13);
            label9.TabIndex = 26;
            label9.Text = "Homepage";
            // 
            // txtHomepage
            // 
            txtHomepage.BackColor = Color.White;
            txtHomepage.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            txtHomepage.BackColorNotMandatoryField = Color.White;
            txtHomepage.BorderStyle = BorderStyle.FixedSingle;
            txtHomepage.ForeColor = Color.Gray;
            txtHomepage.IsMandatoryField = false;
            txtHomepage.Location = new Point(111, 227);
            txtHomepage.MaxLength = 250;
            txtHomepage.Name = "txtHomepage";
            txtHomepage.Size = new Size(174, 20);
            txtHomepage.TabIndex = 25;
            txtHomepage.Text = "Optionale Eingabe";
            // 
            // Btn_PartyDateEmpty
            // 
            Btn_PartyDateEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_PartyDateEmpty.ForeColor = Color.Black;
            Btn_PartyDateEmpty.Location = new Point(291, 175);
            Btn_PartyDateEmpty.Name = "Btn_PartyDateEmpty";
            Btn_PartyDateEmpty.Size = new Size(34, 20);
            Btn_PartyDateEmpty.TabIndex = 21;
            Btn_PartyDateEmpty.Text = "offen";
            Btn_PartyDateEmpty.UseVisualStyleBackColor = true;
            Btn_PartyDateEmpty.Click += new EventHandler(Btn_PartyDateEmpty_Click);
            // 
            // Btn_ChurchDateEmpty
            // 
            Btn_ChurchDateEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_ChurchDateEmpty.ForeColor = Color.Black;
            Btn_ChurchDateEmpty.Location = new Point(291, 123);
            Btn_ChurchDateEmpty.Name = "Btn_ChurchDateEmpty";
            Btn_ChurchDateEmpty.Size = new Size(34, 20);
            Btn_ChurchDateEmpty.TabIndex = 14;
            Btn_ChurchDateEmpty.Text = "offen";
            Btn_ChurchDateEmpty.UseVisualStyleBackColor = true;
            Btn_ChurchDateEmpty.Click += new EventHandler(Btn_ChurchDateEmpty_Click);
            // 
            // Btn_StandesamtDateEmpty
            // 
            Btn_StandesamtDateEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_StandesamtDateEmpty.ForeColor = Color.Black;
            Btn_StandesamtDateEmpty.Location = new Point(291, 71);
            Btn_StandesamtDateEmpty.Name = "Btn_StandesamtDateEmpty";
            Btn_StandesamtDateEmpty.Size = new Size(34, 20);
            Btn_StandesamtDateEmpty.TabIndex = 7;
            Btn_StandesamtDateEmpty.Text = "offen";
            Btn_StandesamtDateEmpty.UseVisualStyleBackColor = true;
            Btn_StandesamtDateEmpty.Click += new EventHandler(Btn_StandesamtDateEmpty_Click);
            // 
            // Btn_PartyEmpty
            // 
            Btn_PartyEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_PartyEmpty.ForeColor = Color.Black;
            Btn_PartyEmpty.Location = new Point(291, 201);
            Btn_PartyEmpty.Name = "Btn_PartyEmpty";
            Btn_PartyEmpty.Size = new Size(34, 20);
            Btn_PartyEmpty.TabIndex = 24;
            Btn_PartyEmpty.Text = "offen";
            Btn_PartyEmpty.UseVisualStyleBackColor = true;
            Btn_PartyEmpty.Click += new EventHandler(Btn_PartyEmpty_Click);
            // 
            // Btn_ChurchEmpty
            // 
            Btn_ChurchEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_ChurchEmpty.ForeColor = Color.Black;
            Btn_ChurchEmpty.Location = new Point(291, 149);
            Btn_ChurchEmpty.Name = "Btn_ChurchEmpty";
            Btn_ChurchEmpty.Size = new Size(34, 20);
            Btn_ChurchEmpty.TabIndex = 17;
            Btn_ChurchEmpty.Text = "offen";
            Btn_ChurchEmpty.UseVisualStyleBackColor = true;
            Btn_ChurchEmpty.Click += new EventHandler(Btn_ChurchEmpty_Click);
            // 
            // Btn_StandesamtEmpty
            // 
            Btn_StandesamtEmpty.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 0);
            Btn_StandesamtEmpty.ForeColor = Color.Black;
            Btn_StandesamtEmpty.Location = new Point(291, 97);
            Btn_StandesamtEmpty.Name = "Btn_StandesamtEmpty";
            Btn_StandesamtEmpty.Size = new Size(34, 20);
            Btn_StandesamtEmpty.TabIndex = 10;
            Btn_StandesamtEmpty.Text = "offen";
            Btn_StandesamtEmpty.UseVisualStyleBackColor = true;
            Btn_StandesamtEmpty.Click += new EventHandler(Btn_StandesamtEmpty_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(6, 203);
            label8.Name = "label8";
            label8.Size = new Size(68, 13);
            label8.TabIndex = 22;
            label8.Text = "Ort der Feier:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(6, 151);
            label7.Name = "label7";
            label7.Size = new Size(85, 13);
            label7.TabIndex = 15;
            label7.Text = "Ort der Trauung:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 99);
            label6.Name = "label6";
            label6.Size = new Size(103, 13);
            label6.TabIndex = 8;
            label6.Text = "Ort des Standesamt:";
            // 
            // Txt_Party
            // 
            Txt_Party.BackColor = Color.FromArgb(255, 192, 192);
            Txt_Party.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            Txt_Party.BackColorNotMandatoryField = Color.White;
            Txt_Party.BorderStyle = BorderStyle.FixedSingle;
            Txt_Party.ForeColor = Color.Gray;
            Txt_Party.Location = new Point(111, 201);
            Txt_Party.MaxLength = 250;
            Txt_Party.Name = "Txt_Party";
            Txt_Party.Size = new Size(174, 20);
            Txt_Party.TabIndex = 23;
            Txt_Party.Text = "Pflichteingabe";
            // 
            // Txt_Church
            // 
            Txt_Church.BackColor = Color.FromArgb(255, 192, 192);
            Txt_Church.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            Txt_Church.BackColorNotMandatoryField = Color.White;
            Txt_Church.BorderStyle = BorderStyle.FixedSingle;
            Txt_Church.ForeColor = Color.Gray;
            Txt_Church.Location = new Point(111, 149);
            Txt_Church.MaxLength = 250;
            Txt_Church.Name = "Txt_Church";
            Txt_Church.Size = new Size(174, 20);
            Txt_Church.TabIndex = 16;
            Txt_Church.Text = "Pflichteingabe";
            // 
            // Txt_Standesamt
            // 
            Txt_Standesamt.BackColor = Color.FromArgb(255, 192, 192);
            Txt_Standesamt.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            Txt_Standesamt.BackColorNotMandatoryField = Color.White;
            Txt_Standesamt.BorderStyle = BorderStyle.FixedSingle;
            Txt_Standesamt.ForeColor = Color.Gray;
            Txt_Standesamt.Location = new Point(111, 97);
            Txt_Standesamt.MaxLength = 250;
            Txt_Standesamt.Name = "Txt_Standesamt";
            Txt_Standesamt.Size = new Size(174, 20);
            Txt_Standesamt.TabIndex = 9;
            Txt_Standesamt.Text = "Pflichteingabe";
            // 
            // Dtm_PartyTime
            // 
            Dtm_PartyTime.CustomFormat = "HH:mm";
            Dtm_PartyTime.Format = DateTimePickerFormat.Custom;
            Dtm_PartyTime.Location = new Point(231, 175);
            Dtm_PartyTime.Name = "Dtm_PartyTime";
            Dtm_PartyTime.ShowUpDown = true;
            Dtm_PartyTime.Size = new Size(54, 20);
            Dtm_PartyTime.TabIndex = 20;
            Dtm_PartyTime.Value = new DateTime(2007, 4, 18, 18, 0, 0, 0);
            // 
            // Dtm_ChurchTime
            // 
            Dtm_ChurchTime.CustomFormat = "HH:mm";
            Dtm_ChurchTime.Format = DateTimePickerFormat.Custom;
            Dtm_ChurchTime.Location = new Point(231, 123);
            Dtm_ChurchTime.Name = "Dtm_ChurchTime";
            Dtm_ChurchTime.ShowUpDown = true;
            Dtm_ChurchTime.Size = new Size(54, 20);
            Dtm_ChurchTime.TabIndex = 13;
            Dtm_ChurchTime.Value = new DateTime(2007, 4, 18, 15, 0, 0, 0);
            // 
            // Dtm_PartyDate
            // 
            Dtm_PartyDate.CustomFormat = "ddd, dd.MMM.yyyy";
            Dtm_PartyDate.Format = DateTimePickerFormat.Custom;
            Dtm_PartyDate.Location = new Point(111, 175);
            Dtm_PartyDate.Name = "Dtm_PartyDate";
            Dtm_PartyDate.Size = new Size(114, 20);
            Dtm_PartyDate.TabIndex = 19;
            // 
            // Dtm_ChurchDate
            // 
            Dtm_ChurchDate.CustomFormat = "ddd, dd.MMM.yyyy";
            Dtm_ChurchDate.Format = DateTimePickerFormat.Custom;
            Dtm_ChurchDate.Location = new Point(111, 123);
            Dtm_ChurchDate.Name = "Dtm_ChurchDate";
            Dtm_ChurchDate.Size = new Size(114, 20);
            Dtm_ChurchDate.TabIndex = 12;
            // 
            // Dtm_StandesamtTime
            // 
            Dtm_StandesamtTime.CustomFormat = "HH:mm";
            Dtm_StandesamtTime.Format = DateTimePickerFormat.Custom;
            Dtm_StandesamtTime.Location = new Point(231, 71);
            Dtm_StandesamtTime.Name = "Dtm_StandesamtTime";
            Dtm_StandesamtTime.ShowUpDown = true;
            Dtm_StandesamtTime.Size = new Size(54, 20);
            Dtm_StandesamtTime.TabIndex = 6;
            Dtm_StandesamtTime.Value = new DateTime(2007, 4, 18, 10, 0, 0, 0);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 179);
            label5.Name = "label5";
            label5.Size = new Size(33, 13);
            label5.TabIndex = 18;
            label5.Text = "Feier:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 127);
            label4.Name = "label4";
            label4.Size = new Size(99, 13);
            label4.TabIndex = 11;
            label4.Text = "Kirchliche Trauung:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(6, 75);
            label3.Name = "label3";
            label3.Size = new Size(66, 13);
            label3.TabIndex = 4;
            label3.Text = "Standesamt:";
            // 
            // Dtm_StandesamtDate
            // 
            Dtm_StandesamtDate.CustomFormat = "ddd, dd.MMM.yyyy";
            Dtm_StandesamtDate.Format = DateTimePickerFormat.Custom;
            Dtm_StandesamtDate.Location = new Point(111, 71);
            Dtm_StandesamtDate.Name = "Dtm_StandesamtDate";
            Dtm_StandesamtDate.Size = new Size(114, 20);
            Dtm_StandesamtDate.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 48);
            label2.Name = "label2";
            label2.Size = new Size(75, 13);
            label2.TabIndex = 2;
            label2.Text = "Beschreibung:";
            // 
            // Txt_Sign
            // 
            Txt_Sign.BackColor = Color.FromArgb(255, 192, 192);
            Txt_Sign.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            Txt_Sign.BackColorNotMandatoryField = Color.White;
            Txt_Sign.BorderStyle = BorderStyle.FixedSingle;
            Txt_Sign.ForeColor = Color.Gray;
            Txt_Sign.Location = new Point(111, 45);
            Txt_Sign.MaxLength = 250;
            Txt_Sign.Name = "Txt_Sign";
            Txt_Sign.Size = new Size(174, 20);
            Txt_Sign.TabIndex = 3;
            Txt_Sign.Text = "Pflichteingabe";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 22);
            label1.Name = "label1";
            label1.Size = new Size(73, 13);
            label1.TabIndex = 0;
            label1.Text = "Hochzeitstitel:";
            // 
            // Txt_Name
            // 
            Txt_Name.BackColor = Color.FromArgb(255, 192, 192);
            Txt_Name.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            Txt_Name.BackColorNotMandatoryField = Color.White;
            Txt_Name.BorderStyle = BorderStyle.FixedSingle;
            Txt_Name.ForeColor = Color.Gray;
            Txt_Name.Location = new Point(111, 19);
            Txt_Name.MaxLength = 15;
            Txt_Name.Name = "Txt_Name";
            Txt_Name.Size = new Size(174, 20);
            Txt_Name.TabIndex = 1;
            Txt_Name.Text = "Pflichteingabe";
            // 
            // Wizzard_WeddingDetails
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Properties.Resources.DlgBack;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(442, 285);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Wizzard_WeddingDetails";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hochzeitsdaten bearbeiten";
            Load += new EventHandler(WeddingDetails_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Text boxes are copied unchanged, so whatever text they hold at the time ends up in the
        /// Wedding. Url is only set when the homepage box reports HasText.
        /// </summary>
        public Wedding GetWedding()
        {
            Wedding wedding = new Wedding();
            wedding.LongName = Txt_Sign.Text;
            wedding.ShortName = Txt_Name.Text;
            wedding.PartyLocation = Txt_Party.Text;
            wedding.ChurchLocation = Txt_Church.Text;
            wedding.StandesAmtLocation = Txt_Standesamt.Text;
            if (txtHomepage.HasText)
            {
                wedding.Url = txtHomepage.Text;
            }

            // Each timestamp takes the day from the date picker and the hour and minute from the
            // time picker, with seconds set to zero. For example, 12 June with 18:00 gives 12 June
            // 18:00:00. After an "offen" reset it gives 2000-01-01 00:00.
            wedding.DtmParty = new DateTime(Dtm_PartyDate.Value.Year, Dtm_PartyDate.Value.Month, Dtm_PartyDate.Value.Day, Dtm_PartyTime.Value.Hour, Dtm_PartyTime.Value.Minute, 0);
            wedding.DtmChurch = new DateTime(Dtm_ChurchDate.Value.Year, Dtm_ChurchDate.Value.Month, Dtm_ChurchDate.Value.Day, Dtm_ChurchTime.Value.Hour, Dtm_ChurchTime.Value.Minute, 0);
            wedding.DtmStandesamt = new DateTime(Dtm_StandesamtDate.Value.Year, Dtm_StandesamtDate.Value.Month, Dtm_StandesamtDate.Value.Day, Dtm_StandesamtTime.Value.Hour, Dtm_StandesamtTime.Value.Minute, 0);

            return wedding;
        }

        public void SetWedding(Wedding Wedding)
        {
        }
        
		private void WeddingDetails_Load(object sender, EventArgs e)
		{
            //  Wed_StartTime ermitteln
            StartTime = Dtm_ChurchDate.Value;

            // A DateTimePicker moves any value earlier than its new MinDate up to that minimum, so
            // past dates become today.
            Dtm_ChurchDate.MinDate = DateTime.Now.Date;
            Dtm_PartyDate.MinDate = DateTime.Now.Date;
            Dtm_StandesamtDate.MinDate = DateTime.Now.Date;

            Txt_Name.Focus();
        }

        /// <summary>
        /// An empty box gets the unknown-place text at once. Text already entered is only replaced
        /// after a Yes in the confirmation box. The church and party handlers below follow the same
        /// pattern.
        /// </summary>
        private void Btn_StandesamtEmpty_Click(object sender, EventArgs e)
        {
            if (Txt_Standesamt.HasNoText)
            {
                Txt_Standesamt.Text = Globals.MSG_PLACENOTKNOWN;
            }
            else
            {
                if (MessageBox.Show(Globals.QST_DELETETEXT, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Txt_Standesamt.Text = Globals.MSG_PLACENOTKNOWN;
                }
            }
        }

        private void Btn_ChurchEmpty_Click(object sender, EventArgs e)
        {
            if (Txt_Church.HasNoText)
            {
                Txt_Church.Text = Globals.MSG_PLACENOTKNOWN;
            }
            else
            {
                if (MessageBox.Show(Globals.QST_DELETETEXT, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Txt_Church.Text = Globals.MSG_PLACENOTKNOWN;
                }
            }
        }

        private void Btn_PartyEmpty_Click(object sender, EventArgs e)
        {
            if (Txt_Party.HasNoText)
            {
                Txt_Party.Text = Globals.MSG_PLACENOTKNOWN;
            }
            else
            {
                if (MessageBox.Show(Globals.QST_DELETETEXT, "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Txt_Party.Text = Globals.MSG_PLACENOTKNOWN;
                }
            }
        }

        private void Btn_StandesamtDateEmpty_Click(object sender, EventArgs e)
        {
            // The minimum must be lowered first, because assigning a Value below MinDate throws
            // ArgumentOutOfRangeException. The lower minimum stays until the load handler runs
            // again. The church and party handlers below do the same.
            Dtm_StandesamtDate.MinDate = new DateTime(2000, 1, 1, 0, 0, 0);
            Dtm_StandesamtDate.Value = new DateTime(2000, 1, 1);
            Dtm_StandesamtTime.Value = new DateTime(2000, 1, 1, 0, 0, 0);
        }

        private void Btn_ChurchDateEmpty_Click(object sender, EventArgs e)
        {
            Dtm_ChurchDate.MinDate = new DateTime(2000, 1, 1, 0, 0, 0);
            Dtm_ChurchDate.Value = new DateTime(2000, 1, 1);
            Dtm_ChurchTime.Value = new DateTime(2000, 1, 1, 0, 0, 0);
        }

        private void Btn_PartyDateEmpty_Click(object sender, EventArgs e)
        {
            Dtm_PartyDate.MinDate = new DateTime(2000, 1, 1, 0, 0, 0);
            Dtm_PartyDate.Value = new DateTime(2000, 1, 1);
            Dtm_PartyTime.Value = new DateTime(2000, 1, 1, 0, 0, 0);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (txtHomepage.HasText)
            {
                if (txtHomepage.Text.IndexOf("www.")==-1 && txtHomepage.Text.IndexOf("://")==-1)
                {
                    txtHomepage.Text = txtHomepage.Text.Insert(0, "www.");
                }
                
                if (txtHomepage.Text.IndexOf("://")==-1 )
                {
                    // The box is overwritten, so GetWedding later returns the completed address.
                    txtHomepage.Text = txtHomepage.Text.Insert(0, "http://");
                }

                Homepagebrowser homepageNavigation= new Homepagebrowser(txtHomepage.Text);
                homepageNavigation.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                homepageNavigation.Dispose();
            }
        }
    }
}
