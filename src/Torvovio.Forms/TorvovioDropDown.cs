using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torvovio.Forms
{
    /// <summary>
    /// Eine ComboBox Textbox die Farblich hinterlegt wird, je nachdem ob ein Text drinnen steht oder nicht. 
    /// Es wird der Hintergrund eines Komboboxfeldes geändert wenn es nicht mit einem Wert belegt ist. 
    /// Kann geändert werden zu Pflichtfeld para und ist es ein Option oder ist nicht editierbar. Setzt keiner Text ein und deaktiviert das Controll ändert sich immer der String
    /// </summary>
    public class TorvovioDropDown : ComboBox
    {
        /// <summary>
        /// The fixed strings below are shown as placeholders. HasText treats each of them as no
        /// input, so a user who picks or types one of these exact texts counts as empty.
        /// </summary>
        private IContainer components;
        private string OptionText = "Optionale Auswahl";
        private string MandatoryText = "Pflichtauswahl";
        private string InputDisabledText = "Keine Eingabe möglich";
        /// <summary>
        /// This is false only while the control writes a placeholder itself, so OnTextChanged does
        /// not react to its own write.
        /// </summary>
        private bool UpdateText = true;

        private bool m_bIsMandatoryField = true;

        private Color m_ColBackGround = Color.White;

        private Color m_ColMandatoryBackGround = Color.FromArgb(255, 192, 192);

        /// <summary>
        /// Aufrufen für Entwickler
        /// </summary>
        public TorvovioDropDown()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Focus von einem aktiven Control - darf nicht umbenant werden - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // A gray ForeColor marks the shown text as a placeholder. On focus it is cleared and
            // the colour returns to black before the user types.
            if (ForeColor == Color.Gray)
            {
                // Suppressing OnTextChanged stops the empty text from putting the placeholder
                // straight back.
                this.UpdateText = false;
                Text = "";
                ForeColor = Color.Black;
                this.UpdateText = true;
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Aufgerufen, wenn Focus verloren wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLostFocus(EventArgs e)
        {
            SetStandardText();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Aufgerufen wenn der Reihenfolge geändert wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnTabIndexChanged(EventArgs e)
        {
            SetStandardText();
            base.OnTabIndexChanged(e);
        }

        /// <summary>
        /// Aufgerufen wenn Text geändert wurde - Standard von Torvovio
        /// </summary>
        /// <param name="e">eventargs</param>
        protected override void OnTextChanged(EventArgs e)
        {
            if (UpdateText)
            {
                // With a gray placeholder, an empty or placeholder text puts the placeholder back.
                // Any other text means real input, so only the colour turns black.
                if (ForeColor == Color.Gray && HasNoText)
                {
                    SetStandardText();
                }
                else if (ForeColor == Color.Gray)
                {
                    ForeColor = Color.Black;
                }
            }
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Aufgerufen wenn das Control Aktiviert oder Deaktiviert wird - Standard von Torvovio
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            SetStandardText();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Setzt den eigentlichen Text als Standards bei Deaktivierung, Hinflusskontrolle, Enter und Verlassen des Control - damit immer der Richtige hier stehe u Torvovio
        /// </summary>
        private void SetStandardText()
        {
            // This only acts when no item is selected. Enabled shows the mandatory or optional
            // hint in gray. Disabled shows the disabled text and leaves ForeColor unchanged.
            if (SelectedIndex == -1 && Enabled)
            {
                this.UpdateText = false;
                if (IsMandatoryField)
                {
                    Text = MandatoryText;
                }
                else
                {
                    Text = OptionText;
                }

                this.UpdateText = true;
                this.ForeColor = Color.Gray;
            }
            else if (SelectedIndex == -1)
            {
                this.UpdateText = false;
                Text = InputDisabledText;
                this.UpdateText = true;
            }
        }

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
                // Setting this property always replaces Text with the matching placeholder and
                // switches the back colour. It does this even when a value is already shown.
                if (value)
                {
                    BackColor = this.BackColorMandatoryField;
                    this.Text = this.MandatoryText;
                }
                else
                {
                    BackColor = this.BackColorNotMandatoryField;
                    this.Text = this.OptionText;
                }
            }
        }

        /// <summary>
        /// Changes the BackColor NotMandatoryField 
        /// </summary>
        [Bindable(true),Category("Appearance"), Description("BackColor is Field is Mandatory")]
        public Color BackColorMandatoryField
        {
            get { return m_ColMandatoryBackGround; }
            set
            {
                // The colour is stored in every case but only painted when it is the colour now in
                // use.
                if (IsMandatoryField)
                {
                    this.BackColor = value;
                }

                m_ColMandatoryBackGround = value;
            }
        }

        /// <summary>
        /// Changes the BackColor NotMandatoryField 
        /// </summary>
        [Bindable(true),Category("Appearance"), Description("BackColor is Field is not Mandatory")]
        public Color BackColorNotMandatoryField
        {
            get { return m_ColBackGround; }
            set
            {
                m_ColBackGround = value;
                if (!IsMandatoryField)
                {
                    this.BackColor = value;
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
                // This compares against all placeholder strings, so a placeholder never counts as
                // input.
                if (Text == string.Empty || Text == MandatoryText || Text == InputDisabledText || Text == OptionText)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
