/*
 * Shows a web page in a browser filling the window, with the URL in the title.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Homepagebrowser : Form
    {
        public Homepagebrowser (string Url)
        {
            InitializeComponent();
            this.Text = "Homepage - " + Url;
            this.webBrowser1.Navigate(Url);
        }
    }
}
