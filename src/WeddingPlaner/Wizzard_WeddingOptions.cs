/*
 * A wizard page asking whether guest ages are recorded; callers read chkNeedGuestAge.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Wizzard_WeddingOptions : Form
    {
        public Wizzard_WeddingOptions()
        {
            InitializeComponent();
        }
    }
}
