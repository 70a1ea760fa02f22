/*
 * A Windows Forms dialog that creates or edits one row of the wepl_tasks table. The four-argument
 * constructor fills task, person, due date and notes after the designer layout is built. Saving
 * needs text in both TxtTask and TxtPerson. Then iId picks the path: -1 inserts a row tied to the
 * current user's wedding, and any other value updates the row with that id. Free text goes through
 * EscapeSqlValue before it is placed in the SQL string.
 */
namespace ZennoLin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZennoLin.Properties;
    using Torvovio.Forms;

    public class ToDo : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Finished flag, saved as "ja" or "nein". It is disabled in the designer, so the user
        /// cannot toggle it here.
        /// </summary>
        public CheckBox checkBox1;
        private Button savebtn;
        private Button resetbtn;
        private ImageList imageList1;
        /// <summary>
        /// Read only at save time. -1 chooses INSERT; any other value, including the default 0,
        /// becomes the WHERE id of the UPDATE.
        /// </summary>
        public int iId;
        private Label label4;
        private Label label5;
        private Label label6;
        /// <summary>
        /// When checked, access is stored as Globals.FULLRIGHTS; when unchecked, as
        /// Globals.LIMITEDRIGHTS.
        /// </summary>
        public CheckBox Chk_Visibility;
        private TorvovioTextBox txtNotes;
        private DateTimePicker dateTimePicker1;
        private TorvovioTextBox TxtPerson;
        private TorvovioTextBox TxtTask;

        public ToDo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// These values overwrite the designer placeholder texts. A date outside the picker's
        /// MinDate/MaxDate range makes the Value setter throw.
        /// </summary>
        public ToDo(string Task, string Person, DateTime date, string Notes)
        {
            this.InitializeComponent();
            TxtTask.Text = Task;
            TxtPerson.Text = Person;
            dateTimePicker1.Value = date;
            txtNotes.Text = Notes;
        }

        /// <summary>
        /// components owns imageList1, so disposing it frees the button icons too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TxtTask and TxtPerson start with the mandatory pink background and placeholder text.
        /// txtNotes is optional and holds at most 255 characters. The buttons take icons from
        /// imageList1 by index: 0 for save, 1 for cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToDo));
            this.groupBox1 = new GroupBox();
            this.TxtTask = new TorvovioTextBox();
            this.TxtPerson = new TorvovioTextBox();
            this.label6 = new Label();
            this.Chk_Visibility = new CheckBox();
            this.label5 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.txtNotes = new TorvovioTextBox();
            this.savebtn = new Button();
            this.imageList1 = new ImageList(this.components);
            this.resetbtn = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();

            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.TxtTask);
            this.groupBox1.Controls.Add(this.TxtPerson);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Chk_Visibility);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.Location = new Point(12, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(242, 205);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aufgabe";

            this.TxtTask.BackColor = Color.FromArgb(255, 192, 192);
            this.TxtTask.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            this.TxtTask.BackColorNotMandatoryField = Color.White;
            this.TxtTask.BorderStyle = BorderStyle.FixedSingle;
            this.TxtTask.ForeColor = Color.Gray;
            this.TxtTask.Location = new Point(98, 19);
            this.TxtTask.Name = "TxtTask";
            this.TxtTask.Size = new Size(134, 20);
            this.TxtTask.TabIndex = 1;
            this.TxtTask.Text = "Pflichteingabe";

            this.TxtPerson.BackColor = Color.FromArgb(255, 192, 192);
            this.TxtPerson.BackColorMandatoryField = Color.FromArgb(255, 192, 192);
            this.TxtPerson.BackColorNotMandatoryField = Color.White;
            this.TxtPerson.BorderStyle = BorderStyle.FixedSingle;
            this.TxtPerson.ForeColor = Color.Gray;
            this.TxtPerson.Location = new Point(98, 70);
            this.TxtPerson.Name = "TxtPerson";
            this.TxtPerson.Size = new Size(134, 20);
            this.TxtPerson.TabIndex = 5;
            this.TxtPerson.Text = "Pflichteingabe";

            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 178);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "Status:";

            this.Chk_Visibility.AutoSize = true;
            this.Chk_Visibility.Location = new Point(98, 153);
            this.Chk_Visibility.Name = "Chk_Visibility";
            this.Chk_Visibility.Size = new Size(101, 18);
            this.Chk_Visibility.TabIndex = 9;
            this.Chk_Visibility.Text = "für alle sichtbar";
            this.Chk_Visibility.UseVisualStyleBackColor = true;

            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 154);
            this.label5.Name = "label5";
            this.label5.Size = new Size(66, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "Sichtbarkeit:";

            this.dateTimePicker1.CustomFormat = "ddd dd.MMM.yyyy";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(98, 45);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(134, 20);
            this.dateTimePicker1.TabIndex = 3;

            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(34, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Notiz:";

            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 76);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Verantwortlicher:";

            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Fälligkeit:";

            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new Point(98, 177);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(61, 18);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "erledigt";
            this.checkBox1.UseVisualStyleBackColor = true;

            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Aufgabe:";

            this.txtNotes.BackColor = Color.White;
            this.txtNotes.BackColorMandatoryField = Color.FromArgb(243, 144, 144);
            this.txtNotes.BackColorNotMandatoryField = Color.White;
            this.txtNotes.BorderStyle = BorderStyle.FixedSingle;
            this.txtNotes.ForeColor = Color.Gray;
            this.txtNotes.IsMandatoryField = false;
            this.txtNotes.Location = new Point(98, 96);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new Size(134, 50);
            this.txtNotes.TabIndex = 7;
            this.txtNotes.Text = "Optionale Eingabe";

            this.savebtn.BackColor = Color.Lavender;
            this.savebtn.ImageAlign = ContentAlignment.MiddleRight;
            this.savebtn.ImageIndex = 0;
            this.savebtn.ImageList = this.imageList1;
            this.savebtn.Location = new Point(135, 224);
            this.savebtn.Name = "savebtn";
            this.savebtn.Size = new Size(95, 25);
            this.savebtn.TabIndex = 2;
            this.savebtn.Text = "Speichern";
            this.savebtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.savebtn.UseVisualStyleBackColor = false;
            this.savebtn.Click += new EventHandler(this.savebtn_Click);

            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "saveHS.png");
            this.imageList1.Images.SetKeyName(1, "delete.ico");
            this.imageList1.Images.SetKeyName(2, "close.ico");

            this.resetbtn.BackColor = Color.Lavender;
            this.resetbtn.DialogResult = DialogResult.Cancel;
            this.resetbtn.ImageAlign = ContentAlignment.MiddleRight;
            this.resetbtn.ImageIndex = 1;
            this.resetbtn.ImageList = this.imageList1;
            this.resetbtn.Location = new Point(34, 224);
            this.resetbtn.Name = "resetbtn";
            this.resetbtn.Size = new Size(95, 25);
            this.resetbtn.TabIndex = 1;
            this.resetbtn.Text = "Abbrechen";
            this.resetbtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.resetbtn.UseVisualStyleBackColor = false;
            this.resetbtn.Click += new EventHandler(this.resetbtn_Click);

            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.DlgBack;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(265, 262);
            base.Controls.Add(this.resetbtn);
            base.Controls.Add(this.savebtn);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ToDo";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Aufgaben Editor";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Doubles each backslash and each single quote, so the text fits inside a single-quoted
        /// MySQL literal; O'Brien\x becomes O''Brien\\x. Null comes back unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void savebtn_Click(object sender, EventArgs e)
        {
            try
            {
                // HasText comes from TorvovioTextBox. If either mandatory box lacks text, nothing
                // is written and the else branch marks the fields.
                if (TxtPerson.HasText && TxtTask.HasText)
                {
                    string sFinished;
                    if (this.iId == -1)
                    {
                        sFinished = "";
                        string sAccess = "";

                        if (this.checkBox1.Checked)
                        {
                            sFinished = "ja";
                        }
                        else
                        {
                            sFinished = "nein";
                        }
                        if (this.Chk_Visibility.Checked)
                        {
                            sAccess = Globals.FULLRIGHTS;
                        }
                        else
                        {
                            sAccess = Globals.LIMITEDRIGHTS;
                        }

                        // Formats the due date directly as yyyy-MM-dd and sets id_wedding from
                        // Globals.User.WeddingId.
                        Globals.MySqlCon.DoNoReturnCmd("INSERT INTO wepl_tasks (task,due,responsible,isfinished,notes,access,id_wedding, modifydate) VALUES ('" + EscapeSqlValue(TxtTask.Text) + "','" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "','" + EscapeSqlValue(TxtPerson.Text) + "','" + sFinished + "','" + EscapeSqlValue(txtNotes.Text)+"','"+sAccess+"'," + Globals.User.WeddingId + ", '"+Globals.DateTimeMySql()+"')");
                    }
                    else
                    {
                        sFinished = "";
                        string sAccess = "";

                        if (this.checkBox1.Checked)
                        {
                            sFinished = "ja";
                        }
                        else
                        {
                            sFinished = "nein";
                        }
                        if (this.Chk_Visibility.Checked)
                        {
                            sAccess = Globals.FULLRIGHTS;
                        }
                        else
                        {
                            sAccess = Globals.LIMITEDRIGHTS;
                        }

                        // Leaves id_wedding as it is. The date goes through
                        // ConvertDateTimeToMySqlDate, which produces the same yyyy-MM-dd text as
                        // the INSERT path.
                        Globals.MySqlCon.DoNoReturnCmd("UPDATE wepl_tasks SET task = '" + EscapeSqlValue(TxtTask.Text) + "', due = '" + ConvertDateTimeToMySqlDate(dateTimePicker1.Value) + "', responsible = '" + EscapeSqlValue(TxtPerson.Text) + "', isfinished = '" + sFinished + "', notes = '" + EscapeSqlValue(txtNotes.Text) + "', access ='" + sAccess + "', modifydate = '" + Globals.DateTimeMySql() + "' WHERE id =" + this.iId.ToString());
                    }
                    this.Close();
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Each mandatory box is recoloured: red when empty, otherwise back to its
                    // mandatory or optional colour. A box marked red earlier is therefore cleared
                    // once it is filled.
                    MessageBox.Show(Globals.MSG_NOTALLFIELDSCOMPLETE, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    if (!TxtPerson.HasText)
                    {
                        TxtPerson.BackColor = Color.Red;
                    }
                    else if (TxtPerson.IsMandatoryField)
                    {
                        TxtPerson.BackColor = TxtPerson.BackColorMandatoryField;
                    }
                    else
                    {
                        TxtPerson.BackColor = TxtPerson.BackColorNotMandatoryField;
                    }

                    if (!TxtTask.HasText)
                    {
                        TxtTask.BackColor = Color.Red;
                    }
                    else if (TxtTask.IsMandatoryField)
                    {
                        TxtTask.BackColor = TxtTask.BackColorMandatoryField;
                    }
                    else
                    {
                        TxtTask.BackColor = TxtTask.BackColorNotMandatoryField;
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception, including a database error, is shown as a message and the dialog
                // stays open.
                MessageBox.Show(exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds yyyy-MM-dd by hand and pads month and day below 10 with a leading zero; month 3
        /// and day 7 give "-03-07". The year is not padded.
        /// </summary>
        private string ConvertDateTimeToMySqlDate(DateTime Date)
        {
            string sDate = "";
            sDate = sDate + Date.Year.ToString();
            sDate = sDate + "-";
            if (Date.Month <= 9)
            {
                sDate = sDate + "0";
            }
            sDate = sDate + Date.Month.ToString();
            sDate = sDate + "-";
            if (Date.Day <= 9)
            {
                sDate = sDate + "0";
            }
            return (sDate + Date.Day.ToString());
        }

        /// <summary>
        /// Closes without writing anything to the database.
        /// </summary>
        private void resetbtn_Click(object sender, EventArgs e)
        {
            this.Close();
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
