/*
 * Holds one guest group (family name, address, head count, state, placement, nights, beds, notes)
 * and the individual guests in it, each filled from a DataRow. The group's DataRow constructor
 * reads the columns by name and shows a conversion failure in a message box instead of throwing.
 * The nested Guest constructor lets exceptions reach the caller. Plain get/set properties wrap
 * private fields, whose initial values stand for anything a row does not set. Members starts empty
 * and is not filled by either constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace ZennoLin
{
    public class GuestGroup
    {

        public GuestGroup(){}    

        /// <summary>
        /// Sets only the key; every other field keeps its default of 0, false or an empty string.
        /// </summary>
        public GuestGroup(int Id)
        {
           this.Id = Id;
        }

        /// <summary>
        /// Maps the row one column at a time in the order written. If a conversion throws, the
        /// fields already read keep their row values and the rest keep their defaults. The object
        /// is still created.
        /// </summary>
        public GuestGroup(DataRow row)
        {

            try
            {
                this.FamName      = row["famname"].ToString();
                this.Category = row["category"].ToString(); 
                this.Number = Convert.ToInt32(row["number"]);
                this.State = Convert.ToInt32(row["state"]);
                this.Placement =  Convert.ToInt32(row["placement"]);
                // Id is read only after famname, category, number, state and placement. A failure
                // in one of those columns therefore reports "ID: 0" in the message box.
                this.Id = Convert.ToInt32(row["id"]);
                this.Notes = row["notes"].ToString();

                // A DBNull column becomes an empty string through ToString, so a null or empty
                // numofnights gives 0 nights. Any other text must convert to an int.
                if (row["numofnights"].ToString() != string.Empty)
                    this.NumOfNights = Convert.ToInt32(row["numofnights"]);
                else
                    this.NumOfNights = 0;

                // Only presence matters here. Any non-empty value, including "0", sets HasBeds to
                // true, and a null or empty value gives false.
                if (row["hasbeds"].ToString() == string.Empty)
                    this.HasBeds = false;
                else
                    this.HasBeds = true;

                this.Street       = row["street"].ToString();
                this.Plz          = row["plz"].ToString();
                // The town is taken from the column named ort.
                this.Town         = row["ort"].ToString();
                this.TelNr        = row["telnr"].ToString();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString() + "ID: "+Id);
            }
        }

        private int m_Id              = 0; 
        private int m_Number          = 0;
        private int m_State           = 0;
        private int m_Placement       = 0;
        private int m_NumOfNights     = 0;

        private bool m_HasBeds        = false;

        private string m_FamName      = string.Empty;
        private string m_Category     = string.Empty;
        private string m_Notes        = string.Empty;

        private string m_Street       = string.Empty;
        private string m_Plz          = string.Empty;
        private string m_Town         = string.Empty;
        private string m_TelNr        = string.Empty;

        public int Id { get { return this.m_Id; } set { m_Id = value; } }
        public int Number { get { return this.m_Number; } set { m_Number = value; } }
        public int State { get { return this.m_State; } set { m_State = value; } }
        public int Placement { get { return this.m_Placement; } set { m_Placement = value; } }
        public int NumOfNights { get { return this.m_NumOfNights; } set { m_NumOfNights = value; } }

        public bool HasBeds { get { return this.m_HasBeds; } set { m_HasBeds = value; } }

        public string FamName { get { return this.m_FamName; } set { this.m_FamName = value; } }
        public string Category { get { return this.m_Category; } set { this.m_Category = value; } }
        public string Notes { get { return this.m_Notes; } set { this.m_Notes = value; } }
        public string Street { get { return this.m_Street; } set { this.m_Street = value; } }
        public string Plz { get { return this.m_Plz; } set { this.m_Plz = value; } }
        public string Town { get { return this.m_Town; } set { this.m_Town = value; } }
        public string TelNr { get { return this.m_TelNr; } set { this.m_TelNr = value; } }

        /// <summary>
        /// Public field, created empty; nothing in this class adds to it.
        /// </summary>
        public List<Guest> Members = new List<Guest>();

        /// <summary>
        /// One person in a group, linked to the group by IdGuestGroup (column id_guests) and to a
        /// wedding by IdWedding.
        /// </summary>
        public class Guest
        {
            /// <summary>
            /// The age itself is stored as a plain int in Age; nothing in this class converts
            /// between it and this enum.
            /// </summary>
            public enum AgeGroup
            {
                BABY, CHILD, TEENIE, ADULT
            }

            /// <summary>
            /// Nothing is caught here, so every column read must hold a convertible value. A DBNull
            /// in id, id_wedding, id_guests, numofnights or age makes Convert.ToInt32 throw to the
            /// caller.
            /// </summary>
            public Guest(DataRow row)
            {
                this.Id        = Convert.ToInt32(row["id"]);
                this.IdWedding = Convert.ToInt32(row["id_wedding"]);
                this.IdGuestGroup    = Convert.ToInt32(row["id_guests"]);

                this.FamName   = row["lastname"].ToString();
                this.Name      = row["firstname"].ToString();
                
                this.Category  = row["category"].ToString();
                this.NumOfNights = Convert.ToInt32(row["numofnights"]);
                this.Age       = Convert.ToInt32(row["age"]);
            }

            private int m_Id           = 0;
            private int m_IdWedding    = 0;
            private int m_IdGuestGroup  = 0;

            private int m_NumOfNights  = 0;
            private int m_Age          = 0;
       
            private string m_FamName   = string.Empty;
            private string m_Name      = string.Empty;
            private string m_Category  = string.Empty;

            public int Id { get { return this.m_Id; } set { m_Id = value; } }
            public int IdWedding { get { return this.m_IdWedding; } set { m_IdWedding = value; } }
            public int IdGuestGroup { get { return this.m_IdGuestGroup; } set { m_IdGuestGroup = value; } }
            public int NumOfNights { get { return this.m_NumOfNights; } set { this.m_NumOfNights = value; } }
            public int Age { get { return this.m_Age; } set { this.m_Age = value; } }
            
            public string FamName { get { return this.m_FamName; } set { this.m_FamName = value; } }
            public string Name { get { return this.m_Name; } set { this.m_Name = value; } }
            public string Category { get { return this.m_Category; } set { this.m_Category = value; } }
        }

    }
}
