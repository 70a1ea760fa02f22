using System;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Fortschrittsdialog, den Globals.ProcessDlgShow in einem eigenen Thread anzeigt
    /// </summary>
    public partial class Process : Form
    {
        private Communication ComObj = Communication.getInstance();

        public Process()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Globals.ProcessDlg zeigt den Dialog in einem eigenen Thread. Unter Mono nutzen zwei Threads mit Fenstern
        /// dieselben nicht threadsicheren Bibliotheken (X-Eingabemethode, libgdiplus) und das Programm stürzt ab oder
        /// hängt: dort zeigt ihn der Thread des ersten Fensters, sobald er frei ist, und der Aufrufer wartet nicht.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Form Main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (Type.GetType("Mono.Runtime") == null || Main == null)
                return base.ShowDialog();

            Main.BeginInvoke(new MethodInvoker(delegate
            {
                // nur, wenn der Dialog nicht schon wieder geschlossen wurde
                if (ComObj.bShowProcessState)
                    Show();
            }));
            return DialogResult.None;
        }

        private void Process_Load(object sender, EventArgs e)
        {
            // der Timer läuft auf dem Thread, der den Dialog zeigt
            timer1.Start();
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
