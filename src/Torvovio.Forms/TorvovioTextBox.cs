using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torvovio.Forms
{
    /// <summary>
    /// Eine Textbox die Farblich hinterlegt wird, je nachdem ob ein Text drinnen steht oder nicht. 
    /// Es wird der Hintergrund einer Textbox geändert wenn es nicht mit einem Wert belegt ist. 
    /// Kann geändert werden zu Pflichtfeld oder ist es ein Option oder ist nicht editierbar.
    /// Setzt keiner Text ein und deaktiviert das Controle ändert sich immer der String
    /// </summary>
    public class TorvovioTextBox : TextBox
    {
        private IContainer components;
        
        private string OptionText = "Optionale Eingabe";
        private string MandatoryText = "Pflichteingabe";
        /// <summary>
        /// This placeholder is used for password fields, so the hint is not the general mandatory
        /// text.
        /// </summary>
        private string MandatoryPass = "Kennwort";
        private string InputDisabledText = "Keine Eingabe möglich";
        private bool UpdateText = true;

        /// <summary>
        /// This keeps the mask character while a placeholder is shown unmasked. It is never reset
        /// to '\0', so the box returns to masking once real text arrives.
        /// </summary>
        private char PasswordCharOld;

        private bool m_bIsMandatoryField = true;
        private bool m_bOnlyNummeric = false;
        private Color m_ColBackGround = Color.White;

        private Color m_ColMandatoryBackGround = Color.FromArgb(255, 192, 192);

        /// <summary>
        /// Standart TorvovioTextBox aufrufen
        /// </summary>
        public TorvovioTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Focus von einem aktiven Control - darf nicht umbenant werden - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SetStandards();
        }

        /// <summary>
        /// Aufgerufen, wenn Focus verloren wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            SetStandards();
        }

        /// <summary>
        /// Aufgerufen wenn der Reihenfolge geändert wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnTabIndexChanged(EventArgs e)
        {
            base.OnTabIndexChanged(e);
            SetStandards();
        }

        /// <summary>
        /// Aufgerufen wenn Text geändert wurde - Standard von Torvovio
        /// </summary>
        /// <param name="e">eventargs</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (UpdateText)
            {
                SetStandards();
            }
        }

        /// <summary>
        /// Aufgerufen wenn das Control Aktiviert oder Deaktiviert wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            SetStandards();
        }

        /// <summary>
        /// Aufgerufen wenn das Control Editierbar gemacht oder nicht Editierbar gemacht wird
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            SetStandards();
        }

        /// <summary>
        /// For nummeric settings
        /// </summary>
        /// <param name="e">KeyPressEventargs damit wirds abgefängt was eingetippt wird</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (OnlyNummeric)
            {
                // Only the digits 0 to 9 and Backspace get through. Minus, separators and every
                // other character are swallowed. Pasted text and Text assignments are not checked.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Keys.Back)
                {
                    base.OnKeyPress(e);
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// Legt die Standartwerte für das Control fest
        /// </summary>
        public void SetStandards()
        {
            SetStandardBackColor();
            SetStandardText();
            // This runs after SetStandardText, so the mask decision sees the final text,
            // placeholder included.
            SetStandardPasswordChar();
        }

        /// <summary>
        /// Setzt die Standard Passwortchar wenn nötig
        /// </summary>
        private void SetStandardPasswordChar()
        {
            if (HasText)
            {
                if (PasswordCharOld != '\0')
                {
                    PasswordChar = PasswordCharOld;
                }
            }
            else
            {
                // With no real text the mask is stashed and cleared, so the placeholder is
                // readable.
                if (PasswordChar != '\0')
                {
                    PasswordCharOld = PasswordChar;
                    PasswordChar = '\0';
                }
            }
        }

        /// <summary>
        /// Setzt die Standartfarben in diesem Control
        /// </summary>
        public void SetStandardBackColor()
        {
            if (Enabled && !ReadOnly)
            {
                if (IsMandatoryField)
                {
                    BackColor = this.BackColorMandatoryField;
                }
                else
                {
                    BackColor = BackColorNotMandatoryField;
                }
            }
            else
            {
                BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Setzt den eigentlichen Text als Standards bei Deaktivierung, Hinflusskontrolle, Enter und Verlassen des Control - damit immer der Richtige hier stehe u Torvovio
        /// </summary>
        private void SetStandardText()
        {
            if (HasText)
            {
                // The mask is put back as soon as real text exists, before the colour changes.
                if (PasswordCharOld!='\0')
                {
                    PasswordChar = PasswordCharOld;
                }
                ForeColor = Color.Black;
            }
            else
            {
                UpdateText = false;
                // The branch order matters. A focused editable field is cleared. Disabled or
                // read-only wins over mandatory. Optional fields get the optional hint even for
                // passwords.
                if (Focused && Enabled && !ReadOnly)
                {
                    Text = string.Empty;
                }
                else if (!Enabled || ReadOnly)
                {
                    Text = this.InputDisabledText;
                }
                else if (Enabled && IsMandatoryField && PasswordChar == '\0' && PasswordCharOld == '\0')
                {
                    Text = MandatoryText;
                }
                else if(Enabled && IsMandatoryField)
                {
                    Text = this.MandatoryPass;
                }
                else
                {
                    Text = OptionText;
                }
                UpdateText = true;
                // Gray marks the text as a placeholder until real input arrives.
                ForeColor = Color.Gray;
            }
        }

        #region Property  

        /// <summary>
        /// Indicates if the Text has to be Inserted
        /// </summary>
        [Bindable(true), Category("Extended Settings"), Description("Indicates if Input has to be Inserted"),
        DefaultValue(true)]
        public bool IsMandatoryField
        {
            get { return m_bIsMandatoryField; }
            set
            {
                m_bIsMandatoryField = value;
                // Changing the flag reapplies colour and placeholder at once.
                this.SetStandardBackColor();
                this.SetStandardText();
            }
        }

        /// <summary>
        /// Indicates if the Text ist Nummeric. Diese Einstellung wird nur beim Tippen beachtet.
        /// </summary>
        [Bindable(true), Category("Extended Settings"),
         Description("Indicates if only Nummeric Input is allowed"), DefaultValue(false)]
        public bool OnlyNummeric
        {
            get { return m_bOnlyNummeric; }
            set { m_bOnlyNummeric = value; }
        }

        /// <summary>
        /// Changes the BackColor NotMandatoryField 
        /// </summary>
        [Bindable(true), Category("Appearance"), Description("BackColor is Field is Mandatory")]
        public Color BackColorMandatoryField
        {
            get { return m_ColMandatoryBackGround; }
            set
            {
                // The colour is always stored but only painted when it is the colour now in use.
                if (IsMandatoryField && Enabled && !ReadOnly)
                {
                    BackColor = value;
                }

                m_ColMandatoryBackGround = value;
            }
        }

        /// <summary>
        /// Changes the BackColor NotMandatoryField 
        /// </summary>
        [Bindable(true), Category("Appearance"),
         Description("BackColor is Field is not Mandatory")]
        public Color BackColorNotMandatoryField
        {
            get { return m_ColBackGround; }
            set
            {
                m_ColBackGround = value;
                if (!IsMandatoryField && Enabled && !ReadOnly)
                {
                    BackColor = value;
                }
            }
        }

        /// <summary>
        /// Gibt an das Text im Control vorhanden ist
        /// </summary>
        [Browsable(false)]
        public bool HasText
        {
            get
            {
                // RealText is used because Text hides placeholders. All four placeholder strings
                // count as empty, even when typed by the user.
                if (RealText == string.Empty || RealText == MandatoryText || RealText == MandatoryPass
                     || RealText == InputDisabledText || RealText == OptionText)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gibt an das Kein Text im Control vorhanden ist
        /// </summary>
        [Browsable(false)]
        public bool HasNoText
        {
            get
            {
                if (HasText)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Nicht die bereinigte Funktion von Text
        /// </summary>
        [Browsable(false)]
        private string RealText
        {
            get { return base.Text; }
        }

        /// <summary>
        /// Text Property für den Designer
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                // While a placeholder is shown, Text reads as empty. With UpdateText false, as
                // inside SetStandardText, the raw value is returned.
                if (UpdateText && HasNoText)
                {
                    return string.Empty;
                }
                return base.Text;
            }
            set { base.Text = value; }
        }

        /// <summary>
        /// Der Eigentliche Hintergrund
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        #endregion



        /// <summary>
        /// Aussäubern recourcen
        /// </summary>
        /// <param name="disposing">true disponieren von Torvovio</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer erstellt

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TorvovioTextBox
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
