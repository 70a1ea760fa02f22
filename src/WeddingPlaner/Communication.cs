using System;

namespace ZennoLin
{
    public class Communication
    {
        #region Variables

        // Instanz field
        private static Communication instance;

        // zum Anzeigen von Form lassen, zwischen threads
        public bool bShowProcessState;

        // fortschrittsbalken anzeigen
        public bool bShowProgressBar;

        // fortschritt des Fortschrittsbalkens
        public int iProgressBarState;

        // maximum des Fotschrittsbalkens
        public int iProgressBarStateMax;

        // zu übermittelndes ergebnieß
        public System.Windows.Forms.DialogResult DlgRes;

        // Anzuzeigende exception falls vorhanden
        public Exception exc;

        public string ExceptionMsg;

        #endregion Variables

        #region initialization

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Communication()
        {
            // Variablen intialisieren
            this.bShowProcessState = false;
            this.bShowProgressBar = false;
            this.iProgressBarState = 0;
            this.iProgressBarStateMax = 0;
            this.DlgRes = System.Windows.Forms.DialogResult.Abort;
            this.exc = null;
        }

        #endregion initialization

        #region Singleton Pattern

        /// <summary>
        /// Kommunikations Instanz zurückgeben
        /// </summary>
        /// <returns>Communication objekt</returns>
        public static Communication getInstance()
        {
            // für einmaline Ausführung
            if (instance == null)
            {
                instance = new Communication();
            }

            // Kommunikationsobjekt zurückgeben
            return instance;
        }

        #endregion Singleton Pattern
    }
}
