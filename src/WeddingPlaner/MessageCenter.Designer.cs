namespace ZennoLin
{
    partial class MessageCenter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageCenter));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Eingang");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Ausgang");
            this.resetbtn = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnReply = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.txtTitle = new Torvovio.Forms.TorvovioTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNotesDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // resetbtn
            // 
            this.resetbtn.BackColor = System.Drawing.Color.Lavender;
            this.resetbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.resetbtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.resetbtn.ImageIndex = 0;
            this.resetbtn.ImageList = this.imageList1;
            this.resetbtn.Location = new System.Drawing.Point(169, 305);
            this.resetbtn.Name = "resetbtn";
            this.resetbtn.Size = new System.Drawing.Size(95, 25);
            this.resetbtn.TabIndex = 2;
            this.resetbtn.Text = "Schliessen";
            this.resetbtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.resetbtn.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "Save.ico");
            this.imageList1.Images.SetKeyName(3, "Add.gif");
            this.imageList1.Images.SetKeyName(4, "Delete.ico");
            // 
            // btnReply
            // 
            this.btnReply.BackColor = System.Drawing.Color.Lavender;
            this.btnReply.Enabled = false;
            this.btnReply.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReply.ImageIndex = 1;
            this.btnReply.ImageList = this.imageList1;
            this.btnReply.Location = new System.Drawing.Point(12, 274);
            this.btnReply.Name = "btnReply";
            this.btnReply.Size = new System.Drawing.Size(79, 25);
            this.btnReply.TabIndex = 3;
            this.btnReply.Text = "Antworten";
            this.btnReply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReply.UseVisualStyleBackColor = false;
            this.btnReply.Click += new System.EventHandler(this.ReplyBtn_Click);
            // 
            // treeView1
            // 
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(12, 14);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Eingang";
            treeNode2.Name = "Node1";
            treeNode2.Text = "Ausgang";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.treeView1.Size = new System.Drawing.Size(164, 254);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsTab = true;
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.Location = new System.Drawing.Point(182, 37);
            this.txtMessage.MaxLength = 5000;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtMessage.Size = new System.Drawing.Size(340, 262);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Text = "";
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.BackColorMandatoryField = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.txtTitle.BackColorNotMandatoryField = System.Drawing.Color.White;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTitle.ForeColor = System.Drawing.Color.Gray;
            this.txtTitle.IsMandatoryField = false;
            this.txtTitle.Location = new System.Drawing.Point(218, 14);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.Size = new System.Drawing.Size(304, 20);
            this.txtTitle.TabIndex = 4;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.AliceBlue;
            this.label1.Location = new System.Drawing.Point(182, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Titel:";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Lavender;
            this.btnSave.Enabled = false;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageIndex = 2;
            this.btnSave.ImageList = this.imageList1;
            this.btnSave.Location = new System.Drawing.Point(270, 305);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNotesDel
            // 
            this.btnNotesDel.BackColor = System.Drawing.Color.Lavender;
            this.btnNotesDel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNotesDel.ImageIndex = 4;
            this.btnNotesDel.ImageList = this.imageList1;
            this.btnNotesDel.Location = new System.Drawing.Point(97, 274);
            this.btnNotesDel.Name = "btnNotesDel";
            this.btnNotesDel.Size = new System.Drawing.Size(79, 25);
            this.btnNotesDel.TabIndex = 8;
            this.btnNotesDel.Text = "Löschen";
            this.btnNotesDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNotesDel.UseVisualStyleBackColor = false;
            this.btnNotesDel.Click += new System.EventHandler(this.btnNotesDel_Click);
            // 
            // MessageCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ZennoLin.Properties.Resources.DlgBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(534, 341);
            this.Controls.Add(this.btnNotesDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnReply);
            this.Controls.Add(this.resetbtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageCenter";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messagecenter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageCenter_FormClosing);
            this.Load += new System.EventHandler(this.MessageCenter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button resetbtn;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnReply;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.RichTextBox txtMessage;
        private Torvovio.Forms.TorvovioTextBox txtTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNotesDel;
    }
}
