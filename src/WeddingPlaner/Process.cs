using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Fortschrittsdialog, den Globals.ProcessDlgShow in einem eigenen Thread anzeigt (unter Mono im aufrufenden)
    /// </summary>
    public partial class Process : Form, IMessageFilter
    {
        private Communication ComObj = Communication.getInstance();
        // die fenster, deren eingaben der dialog unter mono verwirft (vom aufrufenden thread, der noch arbeitet)
        public List<Form> BusyForms = new List<Form>();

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
                // mono übergeht Close, solange ein anderes modales fenster aktiv ist (UserDelete): dann so verwerfen; nur einen, den eine messagebox sperrt, lassen
                if (!IsDisposed && Enabled && !Modal)
                    Dispose();
                // no progress update once the dialog is closing
                return;
            }

            // fortschrittsbalken nachführen
            progressBar1.Visible = ComObj.bShowProgressBar;
            if (ComObj.bShowProgressBar)
            {
                // maximum kept at least 1, so a max of 0 still gives a valid range
                progressBar1.Maximum = Math.Max(ComObj.iProgressBarStateMax, 1);
                // set after Maximum and capped by it, since a value above the maximum throws; e.g.
                // state 150, max 100 gives 100
                progressBar1.Value = Math.Min(ComObj.iProgressBarState, progressBar1.Maximum);
            }
        }

        private void Process_Disposed(object sender, EventArgs e)
        {
            // erst hier (Close verwirft ihn auch): unter mono bleibt er offen, solange eine messagebox ihn sperrt, und wird dann weiter benutzt
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// returning true swallows the message; all others reach their window as usual
        /// </summary>
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // tastatur (WM_KEYFIRST..WM_KEYLAST) und maus (WM_MOUSEFIRST..WM_MOUSELAST) an ein beschäftigtes fenster verwerfen
            Control Target = Control.FromHandle(m.HWnd);
            return ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E)) && Target != null && BusyForms.Contains(Target.TopLevelControl as Form);
        }
    }
}
