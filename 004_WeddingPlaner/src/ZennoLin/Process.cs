using System;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Fortschrittsdialog, den Globals.ProcessDlgShow in einem eigenen Thread anzeigt (unter Mono im aufrufenden)
    /// </summary>
    public partial class Process : Form
    {
        private Communication ComObj = Communication.getInstance();

        public Process()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // schließen, sobald Globals.ProcessDlgClose gerufen wurde
            if (!ComObj.bShowProcessState)
            {
                Close();
                return;
            }

            // fortschrittsbalken nachführen
            progressBar1.Visible = ComObj.bShowProgressBar;
            if (ComObj.bShowProgressBar)
            {
                progressBar1.Maximum = Math.Max(ComObj.iProgressBarStateMax, 1);
                progressBar1.Value = Math.Min(ComObj.iProgressBarState, progressBar1.Maximum);
            }
        }
    }
}
