using System;
using System.Windows.Forms;

namespace ZennoLin
{
    /// <summary>
    /// Informationen über den WePl (Name, Version, Stand)
    /// </summary>
    public partial class AboutWePl : Form
    {
        public AboutWePl()
        {
            InitializeComponent();

            lblVersion.Text = "Version: " + Globals.sVersion;
            lblVersionDate.Text = "Stand: " + Globals.sVersionDate;
        }
    }
}
