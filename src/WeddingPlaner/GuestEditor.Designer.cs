using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvovio;
using Torvovio.Forms;
using Torvovio.MySql;
namespace ZennoLin
{
	public partial class GuestEditor : Form
	{
	
	private IContainer components;
	
	private Button resetbtn;
	
	private Button savebtn;
	
	private GroupBox groupBox1;
	
	private Label label4;
	
	private Label label2;
	
	private Label label3;
	
	private Label label1;
	
	private ImageList imageList1;
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuestEditor));
		this.resetbtn = new Button();
		this.imageList1 = new ImageList(this.components);
		this.savebtn = new Button();
		this.groupBox1 = new GroupBox();
		this.label10 = new Label();
		this.txtTelefon = new TorvovioTextBox();
		this.label9 = new Label();
		this.txtTown = new TorvovioTextBox();
		this.txtPlz = new TorvovioTextBox();
		this.txtStreet = new TorvovioTextBox();
		this.label7 = new Label();
		this.txtNotes = new TorvovioRichTextBox();
		this.groupBox3 = new GroupBox();
		this.cmbBedExistCategory = new ComboBox();
		this.label17 = new Label();
		this.label18 = new Label();
		this.chkHasBeds = new CheckBox();
		this.NumOfBedsExist = new NumericUpDown();
		this.groupBox2 = new GroupBox();
		this.GuestNames = new TorvovioListView();
		this.Nachname = new ColumnHeader();
		this.Vorname = new ColumnHeader();
		this.Alter = new ColumnHeader();
		this.label6 = new Label();
		this.NumOfNights = new NumericUpDown();
		this.label8 = new Label();
		this.label5 = new Label();
		this.txtGroup = new TorvovioTextBox();
		this.cmbBed = new ComboBox();
		this.NumOfPersons = new NumericUpDown();
		this.label4 = new Label();
		this.label2 = new Label();
		this.cmbState = new ComboBox();
		this.label3 = new Label();
		this.label1 = new Label();
		this.txtFamName = new TorvovioTextBox();
		this.label11 = new Label();
		this.groupBox1.SuspendLayout();
		this.groupBox3.SuspendLayout();
		((ISupportInitialize)(this.NumOfBedsExist)).BeginInit();
		this.groupBox2.SuspendLayout();
		((ISupportInitialize)(this.NumOfNights)).BeginInit();
		((ISupportInitialize)(this.NumOfPersons)).BeginInit();
		base.SuspendLayout();
		this.resetbtn.BackColor = System.Drawing.Color.Lavender;
		this.resetbtn.DialogResult = DialogResult.Cancel;
		this.resetbtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.resetbtn.ImageIndex = 1;
		this.resetbtn.ImageList = this.imageList1;
		this.resetbtn.Location = new System.Drawing.Point(148, 331);
		this.resetbtn.Name = "resetbtn";
		this.resetbtn.Size = new System.Drawing.Size(100, 25);
		this.resetbtn.TabIndex = 1;
		this.resetbtn.Text = "Abbrechen";
		this.resetbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.resetbtn.UseVisualStyleBackColor = false;
		this.resetbtn.Click += new System.EventHandler(this.resetbtn_Click);
		this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream"));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "Save.ico");
		this.imageList1.Images.SetKeyName(1, "delete.ico");
		this.savebtn.BackColor = System.Drawing.Color.Lavender;
		this.savebtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.savebtn.ImageIndex = 0;
		this.savebtn.ImageList = this.imageList1;
		this.savebtn.Location = new System.Drawing.Point(254, 331);
		this.savebtn.Name = "savebtn";
		this.savebtn.Size = new System.Drawing.Size(100, 25);
		this.savebtn.TabIndex = 2;
		this.savebtn.Text = "Speichern";
		this.savebtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.savebtn.UseVisualStyleBackColor = false;
		this.savebtn.Click += new System.EventHandler(this.savebtn_Click);
		this.groupBox1.BackColor = System.Drawing.Color.Transparent;
		this.groupBox1.Controls.Add(this.label11);
		this.groupBox1.Controls.Add(this.label10);
		this.groupBox1.Controls.Add(this.txtTelefon);
		this.groupBox1.Controls.Add(this.label9);
		this.groupBox1.Controls.Add(this.txtTown);
		this.groupBox1.Controls.Add(this.txtPlz);
		this.groupBox1.Controls.Add(this.txtStreet);
		this.groupBox1.Controls.Add(this.label7);
		this.groupBox1.Controls.Add(this.txtNotes);
		this.groupBox1.Controls.Add(this.groupBox3);
		this.groupBox1.Controls.Add(this.groupBox2);
		this.groupBox1.Controls.Add(this.label8);
		this.groupBox1.Controls.Add(this.label5);
		this.groupBox1.Controls.Add(this.txtGroup);
		this.groupBox1.Controls.Add(this.NumOfPersons);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.cmbState);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.txtFamName);
		this.groupBox1.ForeColor = System.Drawing.Color.AliceBlue;
		this.groupBox1.Location = new System.Drawing.Point(11, 12);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(485, 313);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Zuteilung";
		this.label10.AutoSize = true;
		this.label10.BackColor = System.Drawing.Color.Transparent;
		this.label10.ForeColor = System.Drawing.Color.AliceBlue;
		this.label10.Location = new System.Drawing.Point(6, 134);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(46, 13);
		this.label10.TabIndex = 22;
		this.label10.Text = "Telefon:";
		this.txtTelefon.BackColor = System.Drawing.Color.White;
		this.txtTelefon.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtTelefon.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtTelefon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtTelefon.ForeColor = System.Drawing.Color.Gray;
		this.txtTelefon.IsMandatoryField = false;
		this.txtTelefon.Location = new System.Drawing.Point(89, 132);
		this.txtTelefon.MaxLength = 100;
		this.txtTelefon.Name = "txtTelefon";
		this.txtTelefon.Size = new System.Drawing.Size(143, 20);
		this.txtTelefon.TabIndex = 21;
		this.label9.AutoSize = true;
		this.label9.BackColor = System.Drawing.Color.Transparent;
		this.label9.ForeColor = System.Drawing.Color.AliceBlue;
		this.label9.Location = new System.Drawing.Point(6, 186);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(53, 13);
		this.label9.TabIndex = 16;
		this.label9.Text = "PLZ - Ort:";
		this.txtTown.BackColor = System.Drawing.Color.White;
		this.txtTown.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtTown.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtTown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtTown.ForeColor = System.Drawing.Color.Gray;
		this.txtTown.IsMandatoryField = false;
		this.txtTown.Location = new System.Drawing.Point(133, 184);
		this.txtTown.MaxLength = 50;
		this.txtTown.Name = "txtTown";
		this.txtTown.Size = new System.Drawing.Size(99, 20);
		this.txtTown.TabIndex = 18;
		this.txtPlz.BackColor = System.Drawing.Color.White;
		this.txtPlz.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtPlz.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtPlz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtPlz.ForeColor = System.Drawing.Color.Gray;
		this.txtPlz.IsMandatoryField = false;
		this.txtPlz.Location = new System.Drawing.Point(89, 184);
		this.txtPlz.MaxLength = 5;
		this.txtPlz.Name = "txtPlz";
		this.txtPlz.OnlyNummeric = true;
		this.txtPlz.Size = new System.Drawing.Size(38, 20);
		this.txtPlz.TabIndex = 17;
		this.txtStreet.BackColor = System.Drawing.Color.White;
		this.txtStreet.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtStreet.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtStreet.ForeColor = System.Drawing.Color.Gray;
		this.txtStreet.IsMandatoryField = false;
		this.txtStreet.Location = new System.Drawing.Point(89, 158);
		this.txtStreet.MaxLength = 100;
		this.txtStreet.Name = "txtStreet";
		this.txtStreet.Size = new System.Drawing.Size(143, 20);
		this.txtStreet.TabIndex = 15;
		this.label7.AutoSize = true;
		this.label7.BackColor = System.Drawing.Color.Transparent;
		this.label7.ForeColor = System.Drawing.Color.AliceBlue;
		this.label7.Location = new System.Drawing.Point(6, 158);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(45, 13);
		this.label7.TabIndex = 14;
		this.label7.Text = "Strasse:";
		this.txtNotes.BackColor = System.Drawing.Color.White;
		this.txtNotes.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtNotes.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtNotes.ForeColor = System.Drawing.Color.Gray;
		this.txtNotes.IsMandatoryField = false;
		this.txtNotes.Location = new System.Drawing.Point(89, 210);
		this.txtNotes.MaxLength = 1000;
		this.txtNotes.Name = "txtNotes";
		this.txtNotes.Size = new System.Drawing.Size(143, 93);
		this.txtNotes.TabIndex = 13;
		this.txtNotes.Text = "";
		this.groupBox3.BackColor = System.Drawing.Color.Transparent;
		this.groupBox3.Controls.Add(this.cmbBedExistCategory);
		this.groupBox3.Controls.Add(this.label17);
		this.groupBox3.Controls.Add(this.label18);
		this.groupBox3.Controls.Add(this.chkHasBeds);
		this.groupBox3.Controls.Add(this.NumOfBedsExist);
		this.groupBox3.Controls.Add(this.label6);
		this.groupBox3.Controls.Add(this.label4);
		this.groupBox3.Controls.Add(this.cmbBed);
		this.groupBox3.Controls.Add(this.NumOfNights);
		this.groupBox3.ForeColor = System.Drawing.Color.AliceBlue;
		this.groupBox3.Location = new System.Drawing.Point(238, 8);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(238, 139);
		this.groupBox3.TabIndex = 19;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Unterkunft";
		this.cmbBedExistCategory.Enabled = false;
		this.cmbBedExistCategory.FormattingEnabled = true;
		this.cmbBedExistCategory.Items.AddRange(new object[] {
            "Matratzenlager",
            "Gästebett",
            "Hotel/Pension",
            "Kategorie zu klären"});
		this.cmbBedExistCategory.Location = new System.Drawing.Point(89, 109);
		this.cmbBedExistCategory.Name = "cmbBedExistCategory";
		this.cmbBedExistCategory.Size = new System.Drawing.Size(143, 21);
		this.cmbBedExistCategory.TabIndex = 4;
		this.cmbBedExistCategory.Text = "bitte wählen";
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(8, 112);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(77, 13);
		this.label17.TabIndex = 3;
		this.label17.Text = "Unterbringung:";
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(7, 85);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(76, 13);
		this.label18.TabIndex = 1;
		this.label18.Text = "Anzahl Betten:";
		this.chkHasBeds.AutoSize = true;
		this.chkHasBeds.Location = new System.Drawing.Point(7, 63);
		this.chkHasBeds.Name = "chkHasBeds";
		this.chkHasBeds.Size = new System.Drawing.Size(106, 17);
		this.chkHasBeds.TabIndex = 0;
		this.chkHasBeds.Text = "Bietet Unterkunft";
		this.chkHasBeds.UseVisualStyleBackColor = true;
		this.chkHasBeds.CheckedChanged += new System.EventHandler(this.chkHasBeds_CheckedChanged);
		this.NumOfBedsExist.Enabled = false;
		this.NumOfBedsExist.Location = new System.Drawing.Point(89, 83);
		this.NumOfBedsExist.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.NumOfBedsExist.Name = "NumOfBedsExist";
		this.NumOfBedsExist.Size = new System.Drawing.Size(143, 20);
		this.NumOfBedsExist.TabIndex = 2;
		this.NumOfBedsExist.Leave += new System.EventHandler(Globals.NumericUpDown_Leave);
		this.NumOfBedsExist.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.groupBox2.Controls.Add(this.GuestNames);
		this.groupBox2.ForeColor = System.Drawing.Color.AliceBlue;
		this.groupBox2.Location = new System.Drawing.Point(238, 153);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(238, 154);
		this.groupBox2.TabIndex = 20;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Namen der Personen";
		this.GuestNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Nachname,
            this.Vorname,
            this.Alter});
		this.GuestNames.GridLines = true;
		this.GuestNames.Location = new System.Drawing.Point(6, 19);
		this.GuestNames.MultiSelect = false;
		this.GuestNames.Name = "GuestNames";
		this.GuestNames.ShowGroups = false;
		this.GuestNames.Size = new System.Drawing.Size(226, 131);
		this.GuestNames.TabIndex = 0;
		this.GuestNames.UseCompatibleStateImageBehavior = false;
		this.GuestNames.View = System.Windows.Forms.View.Details;
		this.Nachname.Text = "Nachname";
		this.Nachname.Width = 94;
		this.Vorname.Text = "Vorname";
		this.Vorname.Width = 94;
		this.Alter.Tag = "Age";
		this.Alter.Text = "Alter";
		this.Alter.TextAlign = HorizontalAlignment.Center;
		this.Alter.Width = 34;
		this.label6.AutoSize = true;
		this.label6.ForeColor = System.Drawing.Color.AliceBlue;
		this.label6.Location = new System.Drawing.Point(6, 41);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(45, 13);
		this.label6.TabIndex = 8;
		this.label6.Text = "Nächte:";
		this.NumOfNights.Enabled = false;
		this.NumOfNights.Location = new System.Drawing.Point(89, 39);
		this.NumOfNights.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
		this.NumOfNights.Name = "NumOfNights";
		this.NumOfNights.Size = new System.Drawing.Size(143, 20);
		this.NumOfNights.TabIndex = 9;
		this.NumOfNights.Leave += new System.EventHandler(Globals.NumericUpDown_Leave);
		this.label8.AutoSize = true;
		this.label8.ForeColor = System.Drawing.Color.AliceBlue;
		this.label8.Location = new System.Drawing.Point(5, 210);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(46, 13);
		this.label8.TabIndex = 12;
		this.label8.Text = "Notizen:";
		this.label5.AutoSize = true;
		this.label5.ForeColor = System.Drawing.Color.AliceBlue;
		this.label5.Location = new System.Drawing.Point(6, 110);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(45, 13);
		this.label5.TabIndex = 10;
		this.label5.Text = "Gruppe:";
		this.txtGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtGroup.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtGroup.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtGroup.ForeColor = System.Drawing.Color.Gray;
		this.txtGroup.Location = new System.Drawing.Point(89, 107);
		this.txtGroup.MaxLength = 20;
		this.txtGroup.Name = "txtGroup";
		this.txtGroup.Size = new System.Drawing.Size(143, 20);
		this.txtGroup.TabIndex = 11;
		this.cmbBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.cmbBed.FormattingEnabled = true;
		this.cmbBed.Items.AddRange(new object[] {
            "offen",
            "nicht erforderlich",
            "Matratzenlager",
            "Gästebett",
            "Hotel/Pension",
            "Kategorie zu klären"});
		this.cmbBed.Location = new System.Drawing.Point(89, 12);
		this.cmbBed.Name = "cmbBed";
		this.cmbBed.Size = new System.Drawing.Size(143, 21);
		this.cmbBed.TabIndex = 7;
		this.cmbBed.Text = "bitte wählen";
		this.cmbBed.SelectedIndexChanged += new System.EventHandler(this.cmbBed_SelectedIndexChanged);
		this.NumOfPersons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.NumOfPersons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.NumOfPersons.Location = new System.Drawing.Point(89, 54);
		this.NumOfPersons.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
		this.NumOfPersons.Name = "NumOfPersons";
		this.NumOfPersons.Size = new System.Drawing.Size(143, 20);
		this.NumOfPersons.TabIndex = 3;
		this.NumOfPersons.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.NumOfPersons.ValueChanged += new System.EventHandler(this.NumOfPersons_ValueChanged);
		this.NumOfPersons.Leave += new System.EventHandler(Globals.NumericUpDown_Leave);
		this.label4.AutoSize = true;
		this.label4.ForeColor = System.Drawing.Color.AliceBlue;
		this.label4.Location = new System.Drawing.Point(6, 18);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(77, 13);
		this.label4.TabIndex = 6;
		this.label4.Text = "Unterbringung:";
		this.label2.AutoSize = true;
		this.label2.ForeColor = System.Drawing.Color.AliceBlue;
		this.label2.Location = new System.Drawing.Point(6, 83);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(40, 13);
		this.label2.TabIndex = 4;
		this.label2.Text = "Status:";
		this.cmbState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.cmbState.FormattingEnabled = true;
		this.cmbState.Items.AddRange(new object[] {
            "offen",
            "eingeladen",
            "abgesagt",
            "zugesagt"});
		this.cmbState.Location = new System.Drawing.Point(89, 80);
		this.cmbState.Name = "cmbState";
		this.cmbState.Size = new System.Drawing.Size(143, 21);
		this.cmbState.TabIndex = 5;
		this.cmbState.Text = "bitte wählen";
		this.label3.AutoSize = true;
		this.label3.ForeColor = System.Drawing.Color.AliceBlue;
		this.label3.Location = new System.Drawing.Point(6, 56);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(55, 13);
		this.label3.TabIndex = 2;
		this.label3.Text = "Personen:";
		this.label1.AutoSize = true;
		this.label1.ForeColor = System.Drawing.Color.AliceBlue;
		this.label1.Location = new System.Drawing.Point(6, 22);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(74, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = "Familienname:";
		this.txtFamName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtFamName.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
		this.txtFamName.BackColorNotMandatoryField = System.Drawing.Color.White;
		this.txtFamName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.txtFamName.ForeColor = System.Drawing.Color.Gray;
		this.txtFamName.Location = new System.Drawing.Point(89, 19);
		this.txtFamName.MaxLength = 150;
		this.txtFamName.Name = "txtFamName";
		this.txtFamName.Size = new System.Drawing.Size(143, 20);
		this.txtFamName.TabIndex = 1;
		this.label11.AutoSize = true;
		this.label11.BackColor = System.Drawing.Color.Transparent;
		this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label11.ForeColor = System.Drawing.Color.AliceBlue;
		this.label11.Location = new System.Drawing.Point(90, 39);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(101, 12);
		this.label11.TabIndex = 3;
		this.label11.Text = "z.B. Mustermann, Max";
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(503, 368);
		this.Controls.Add(this.resetbtn);
		this.Controls.Add(this.savebtn);
		this.Controls.Add(this.groupBox1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "GuestEditor";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Gäste Editor";
		this.Load += new System.EventHandler(this.GuestEditor_Load);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		((ISupportInitialize)(this.NumOfBedsExist)).EndInit();
		this.groupBox2.ResumeLayout(false);
		((ISupportInitialize)(this.NumOfNights)).EndInit();
		((ISupportInitialize)(this.NumOfPersons)).EndInit();
		base.ResumeLayout(false);
	}
	
	private Label label5;
	
	private Label label8;
	
	private Label label6;
	
	private GroupBox groupBox3;
	
	private ComboBox cmbBedExistCategory;
	
	private Label label17;
	
	private Label label18;
	
	private NumericUpDown NumOfBedsExist;
	
	private GroupBox groupBox2;
	
	private TorvovioListView GuestNames;
	
	private ColumnHeader Nachname;
	
	private ColumnHeader Vorname;
	
	private Label label7;
	
	private Label label9;
	
	private TorvovioTextBox txtTown;
	
	private TorvovioTextBox txtPlz;
	
	private TorvovioTextBox txtStreet;
	
	private ComboBox cmbState;
	
	private TorvovioTextBox txtFamName;
	
	private NumericUpDown NumOfPersons;
	
	private ComboBox cmbBed;
	
	private TorvovioTextBox txtGroup;
	
	private NumericUpDown NumOfNights;
	
	private CheckBox chkHasBeds;
	
	private TorvovioRichTextBox txtNotes;
	
	private Label label10;
	
	private TorvovioTextBox txtTelefon;
	
	private ColumnHeader Alter;
	
	private Label label11;
	}
}
