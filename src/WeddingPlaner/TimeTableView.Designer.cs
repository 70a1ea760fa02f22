namespace ZennoLin
{
    partial class TimeTableView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose (bool disposing)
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
        private void InitializeComponent ()
        {
            this.LstTimeTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.Btn_EventAdd = new System.Windows.Forms.Button();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LstTimeTable
            // 
            this.LstTimeTable.BackColor = System.Drawing.Color.LightYellow;
            this.LstTimeTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.LstTimeTable.FullRowSelect = true;
            this.LstTimeTable.GridLines = true;
            this.LstTimeTable.Location = new System.Drawing.Point(12, 12);
            this.LstTimeTable.MultiSelect = false;
            this.LstTimeTable.Name = "LstTimeTable";
            this.LstTimeTable.Size = new System.Drawing.Size(660, 300);
            this.LstTimeTable.TabIndex = 0;
            this.LstTimeTable.UseCompatibleStateImageBehavior = false;
            this.LstTimeTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Zeitpunkt";
            this.columnHeader1.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Dauer";
            this.columnHeader2.Width = 85;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Bezeichnung";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Typ";
            this.columnHeader4.Width = 115;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Beschreibung";
            this.columnHeader5.Width = 135;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Ersteller";
            this.columnHeader6.Width = 75;
            // 
            // Btn_EventAdd
            // 
            this.Btn_EventAdd.BackColor = System.Drawing.Color.Lavender;
            this.Btn_EventAdd.Image = global::ZennoLin.Properties.Resources.Add;
            this.Btn_EventAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_EventAdd.Location = new System.Drawing.Point(12, 318);
            this.Btn_EventAdd.Name = "Btn_EventAdd";
            this.Btn_EventAdd.Size = new System.Drawing.Size(95, 25);
            this.Btn_EventAdd.TabIndex = 1;
            this.Btn_EventAdd.Text = "Neu";
            this.Btn_EventAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_EventAdd.UseVisualStyleBackColor = false;
            this.Btn_EventAdd.Click += new System.EventHandler(this.Btn_EventAdd_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.BackColor = System.Drawing.Color.Lavender;
            this.Btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_Close.Image = global::ZennoLin.Properties.Resources.Finish;
            this.Btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Btn_Close.Location = new System.Drawing.Point(577, 318);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(95, 25);
            this.Btn_Close.TabIndex = 2;
            this.Btn_Close.Text = "Ende";
            this.Btn_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Btn_Close.UseVisualStyleBackColor = false;
            // 
            // TimeTableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(684, 355);
            this.Controls.Add(this.Btn_Close);
            this.Controls.Add(this.Btn_EventAdd);
            this.Controls.Add(this.LstTimeTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeTableView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ablaufplanung";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView LstTimeTable;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button Btn_EventAdd;
        private System.Windows.Forms.Button Btn_Close;
    }
}
