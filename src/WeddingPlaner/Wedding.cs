/*
 * Holds one wedding record with names, three venues and three dates, mapped from a data row by the
 * second constructor. The settings column is a flag string: the row constructor reads its first
 * character as NeedsGuestAge, and GetPermissions writes the same one-character form back, so the
 * two must change together.
 */
using System;
using System.Data;

namespace ZennoLin
{
    /// <summary>
    /// Hochzeit (Zeile aus global_weddings)
    /// </summary>
    public class Wedding
    {
        /// <summary>
        /// An object made with the parameterless constructor keeps Id -1, empty strings and these
        /// initial DateTime values until the properties are set.
        /// </summary>
        private int m_Id = -1;
        private string m_ShortName = string.Empty;
        private string m_LongName = string.Empty;
        private string m_StandesAmtLocation = string.Empty;
        private string m_PartyLocation = string.Empty;
        private string m_ChurchLocation = string.Empty;
        private DateTime m_DtmStandesamt = new DateTime(2000, 1, 1, 0, 0, 0);
        private DateTime m_DtmParty = new DateTime(2000, 1, 1, 0, 0, 0);
        private DateTime m_DtmChurch = new DateTime(2000, 1, 1, 0, 0, 0);
        private string m_Url = string.Empty;
        private bool m_Demo = false;
        private bool m_NeedsGuestAge = false;

        public int Id { get { return m_Id; } set { m_Id = value; } }

        public string ShortName { get { return m_ShortName; } set { m_ShortName = value; } }

        public string LongName { get { return m_LongName; } set { m_LongName = value; } }

        public string StandesAmtLocation { get { return m_StandesAmtLocation; } set { m_StandesAmtLocation = value; } }

        public string PartyLocation { get { return m_PartyLocation; } set { m_PartyLocation = value; } }

        public string ChurchLocation { get { return m_ChurchLocation; } set { m_ChurchLocation = value; } }

        public DateTime DtmStandesamt { get { return m_DtmStandesamt; } set { m_DtmStandesamt = value; } }

        public DateTime DtmParty { get { return m_DtmParty; } set { m_DtmParty = value; } }

        public DateTime DtmChurch { get { return m_DtmChurch; } set { m_DtmChurch = value; } }

        public string Url { get { return m_Url; } set { m_Url = value; } }

        public bool Demo { get { return m_Demo; } set { m_Demo = value; } }

        public bool NeedsGuestAge { get { return m_NeedsGuestAge; } set { m_NeedsGuestAge = value; } }

        public Wedding()
        {
        }

        public Wedding(DataRow row)
        {
            // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so the id column and all
            // three date columns must hold values.
            this.Id = Convert.ToInt32(row["id"]);
            this.ShortName = row["name"].ToString();
            this.LongName = row["sign"].ToString();
            this.StandesAmtLocation = row["location_standesamt"].ToString();
            this.PartyLocation = row["location_party"].ToString();
            this.ChurchLocation = row["location_church"].ToString();
            this.DtmStandesamt = Convert.ToDateTime(row["date_standesamt"]);
            this.DtmParty = Convert.ToDateTime(row["date_party"]);
            this.DtmChurch = Convert.ToDateTime(row["date_churchwedding"]);
            this.Url = row["url"].ToString();
            // Only the exact lowercase string "true" sets Demo; "True" or "1" give false. For
            // settings, an empty value reads as NeedsGuestAge false.
            this.Demo = row["demo"].ToString() == "true";
            // Einstellungen der Hochzeit, wie GetPermissions() sie schreibt
            this.NeedsGuestAge = row["settings"].ToString().StartsWith("1");
        }

        /// <summary>
        /// Einstellungen der Hochzeit als String für global_weddings.settings
        /// </summary>
        public string GetPermissions()
        {
            string sText = string.Empty;
            // Appending the int 1 or 0 to a string yields "1" or "0"; for example NeedsGuestAge
            // true gives "1", which the row constructor reads back as true.
            if (NeedsGuestAge) sText += 1; else sText += 0;
            return sText;
        }
    }
}
