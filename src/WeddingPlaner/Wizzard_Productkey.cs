/*
 * Product key step of the setup wizard. Btn_Next_Click either accepts the demo key shown in label2
 * or looks the typed key up in wepl_productkeys through Globals.MySqlCon. On success it re-enables
 * the owning Wizzard's Next button and sets NewWedding.Demo accordingly.
 * Txt_ProductKey_TextChanged undoes that unlock on every edit, so the wizard can only move on
 * after the current key text has been checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Torvovio.Forms;
using Torvovio.MySql;

namespace ZennoLin
{
	public class Wizzard_Productkey : System.Windows.Forms.Form
	{
        private Globals.Mode Mode;

        /// <summary>
        /// Owning wizard, which may be null; in that case a check only shows messages and toggles
        /// this form's own button.
        /// </summary>
        private Wizzard WzrdFrm = null;

		private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MaskedTextBox Txt_ProductKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Btn_Next;

		public Wizzard_Productkey(Globals.Mode Mode,Wizzard WzrdFrm)
		{
            this.Mode = Mode;
            this.WzrdFrm = WzrdFrm;

			InitializeComponent();
		}

        private void Btn_Next_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only an entirely blank mask, with all five groups spaces, counts as missing
                // input; a partly filled key goes on to the demo comparison and the table lookup.
                if (Txt_ProductKey.Text != "     -     -     -     -")
                {
                    // Typing exactly the demo key from label2 skips the database and registers a
                    // demo instead.
                    if (Txt_ProductKey.Text != label2.Text)
                    {
                        DataTable dtb = Globals.MySqlCon.ReturnCmd("SELECT * FROM wepl_productkeys WHERE productkey = '" + Txt_ProductKey.Text + "'");

                        // A null result leaves everything unchanged and shows no message.
                        if (dtb != null)
                        {
                            if (dtb.Rows.Count > 0)
                            {
                                // The body runs once per matching row, and any match marks the
                                // wedding as a full version and unlocks the wizard.
                                foreach (DataRow row in dtb.Rows)
                                {
                                    MessageBox.Show("Der angegebene Schlüssel ist gültig. Deine Version ist voll funktionsfähig.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    if (WzrdFrm != null)
                                    {
                                        WzrdFrm.Btn_Next.Enabled = true;
                                        WzrdFrm.NewWedding.Demo = false;
                                    }

                                    // The check button stays disabled until the text changes
                                    // again, so an accepted key is not checked a second time.
                                    Btn_Next.Enabled = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Der angegebene Schlüssel ist nicht gültig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Deine Version wird als Demo-Version registriert. Wenn du einen Schlüssel erhalten hast trage diesen bitte ein oder registriere deine Version später.\n\nHinweis: Wenn du deine Version nicht registriert werden deine Daten in 7 Tagen gelöscht.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (WzrdFrm != null)
                        {
                            WzrdFrm.Btn_Next.Enabled = true;
                            WzrdFrm.NewWedding.Demo = true;
                        }
                        Btn_Next.Enabled = false;
                    }
                }
                else
                {
                    MessageBox.Show("Es wurden nicht alle erforderlichen Daten eingetragen. Bitte vervollständigen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {
                // Any exception from the query or the UI updates is shown in a box instead of
                // propagating.
                MessageBox.Show(err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every edit revokes a previous acceptance: the wizard's Next is disabled and checking is
        /// offered again.
        /// </summary>
        private void Txt_ProductKey_TextChanged(object sender, System.EventArgs e)
        {
            if (WzrdFrm != null)
                WzrdFrm.Btn_Next.Enabled = false;

            Btn_Next.Enabled = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizzard_Productkey));
            Txt_ProductKey = new System.Windows.Forms.MaskedTextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            Btn_Next = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // Txt_ProductKey
            // 
            Txt_ProductKey.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            Txt_ProductKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Txt_ProductKey.Location = new System.Drawing.Point(27, 142);
            Txt_ProductKey.Mask = "aaaaa-aaaaa-aaaaa-aaaaa-aaaaa";
            Txt_ProductKey.Name = "Txt_ProductKey";
            Txt_ProductKey.Size = new System.Drawing.Size(271, 20);
            Txt_ProductKey.TabIndex = 3;
            Txt_ProductKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            Txt_ProductKey.TextChanged += new System.EventHandler(Txt_ProductKey_TextChanged);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.AliceBlue;
            label1.Location = new System.Drawing.Point(24, 77);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(274, 30);
            label1.TabIndex = 1;
            label1.Text = "Für eine Demo-Version des Wedding Planer trage bitte folgenden Produktschlüssel ein:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.AliceBlue;
            label2.Location = new System.Drawing.Point(24, 112);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(274, 16);
            label2.TabIndex = 2;
            label2.Text = "00000-00000-00000-00000-00000";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.AliceBlue;
            label3.Location = new System.Drawing.Point(24, 13);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(274, 64);
            label3.TabIndex = 0;
            label3.Text = "Bitte trage den Produkt-Schlüssel, den du per Email erhalten hast, ein. Falls du noch keinen erhalten hast, oder keinen angefordert hast, trage den weiter unten befindlichen Demo-Schlüssel ein.";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.AliceBlue;
            label4.Location = new System.Drawing.Point(24, 165);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(274, 58);
            label4.TabIndex = 4;
            label4.Text = "Hinweis: Die Demo-Version ist nur für 7 Tage lauffähig. Danach werden alle Daten gelöscht. Eine Registrierung innerhalb dieser Frist ist weiterhin möglich.";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(Btn_Next);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(Txt_ProductKey);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new System.Drawing.Point(60, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(322, 259);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // Btn_Next
            // 
            Btn_Next.BackColor = System.Drawing.Color.Lavender;
            Btn_Next.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Next.Image")));
            Btn_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            Btn_Next.Location = new System.Drawing.Point(149, 228);
            Btn_Next.Name = "Btn_Next";
            Btn_Next.Size = new System.Drawing.Size(167, 25);
            Btn_Next.TabIndex = 5;
            Btn_Next.Text = "Prokukt-Schlüssel prüfen";
            Btn_Next.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Btn_Next.UseVisualStyleBackColor = false;
            Btn_Next.Click += new System.EventHandler(Btn_Next_Click);
            // 
            // Wizzard_Productkey
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            ClientSize = new System.Drawing.Size(442, 285);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Wizzard_Productkey";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "Produktschlüssel eingeben";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

        }
		#endregion
	}
}
