/*
 * Static wizard page telling the user that Weiter runs the action.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Wizzard_Overview : Form
    {
        public Wizzard_Overview()
        {
            InitializeComponent();
        }
    }
}
