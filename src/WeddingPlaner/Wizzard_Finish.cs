/*
 * Wizard end page whose bold label reports the finished action, chosen once in the constructor
 * from the mode passed in.
 */
using System;
using System.Windows.Forms;

namespace ZennoLin
{
    public partial class Wizzard_Finish : Form
    {
        public string ResetedPWFinish = string.Empty;

        public Wizzard_Finish(Globals.Mode Mode)
        {
            InitializeComponent();

            // Each of the five listed modes sets its own message; any other mode value leaves the
            // label empty instead of keeping the designer text.
            switch (Mode)
            {
                case Globals.Mode.WeddingAdd:
                    lbl_Action.Text = "Die Hochzeit wurde angelegt. Die Zugangsdaten wurden dir per Email zugesandt.";
                    break;
                case Globals.Mode.UserRegister:
                    lbl_Action.Text = "Deine Registrierung ist abgeschlossen. Die Zugangsdaten wurden dir per Email zugesandt.";
                    break;
                case Globals.Mode.UserAdd:
                    lbl_Action.Text = "Der Benutzer wurde angelegt.";
                    break;
                case Globals.Mode.UserEdit:
                    lbl_Action.Text = "Die Änderungen wurden gespeichert.";
                    break;
                case Globals.Mode.ResetPw:
                    lbl_Action.Text = "Das neue Passwort wurde dir per Email zugesandt.";
                    break;
                default:
                    lbl_Action.Text = string.Empty;
                    break;
            }
        }
    }
}
