/*
 * Holds one user's data, filled either through the properties or from a database row by the second
 * constructor. That constructor also parses the permissions string into the Perms object.
 */
using System;
using System.Data;

namespace ZennoLin
{
    /// <summary>
    /// Benutzer des WePl (Zeile aus global_user)
    /// </summary>
    public class User
    {
        /// <summary>
        /// Id and WeddingId start at -1, and the strings start empty, until they are set or read
        /// from a row.
        /// </summary>
        private int m_Id = -1;
        private string m_Name = string.Empty;
        private string m_Password = string.Empty;
        private string m_Email = string.Empty;
        private string m_Group = string.Empty;
        private int m_WeddingId = -1;
        /// <summary>
        /// Created by the initializer before any constructor body runs, so the row constructor can
        /// call SetPermissions on it directly.
        /// </summary>
        private Permissions m_Perms = new Permissions();
        /// <summary>
        /// Nothing in this class sets the two change flags except their own setters.
        /// </summary>
        private bool m_SomethingChanged = false;
        private bool m_PasswordHasChanged = false;

        public int Id { get { return m_Id; } set { m_Id = value; } }

        public string Name { get { return m_Name; } set { m_Name = value; } }

        // wie in der Datenbank gespeichert (MD5), bei neuen Benutzern die Eingabe
        public string Password { get { return m_Password; } set { m_Password = value; } }

        public string Email { get { return m_Email; } set { m_Email = value; } }

        public string Group { get { return m_Group; } set { m_Group = value; } }

        public int WeddingId { get { return m_WeddingId; } set { m_WeddingId = value; } }

        public Permissions Perms { get { return m_Perms; } set { m_Perms = value; } }

        public bool SomethingChanged { get { return m_SomethingChanged; } set { m_SomethingChanged = value; } }

        public bool PasswordHasChanged { get { return m_PasswordHasChanged; } set { m_PasswordHasChanged = value; } }

        public User()
        {
        }

        public User(DataRow row)
        {
            // Convert.ToInt32 throws on a database null in id or id_wedding, while the string
            // columns pass through ToString.
            this.Id = Convert.ToInt32(row["id"]);
            this.Name = row["name"].ToString();
            this.Password = row["password"].ToString();
            this.Email = row["email"].ToString();
            this.Group = row["group"].ToString();
            this.WeddingId = Convert.ToInt32(row["id_wedding"]);
            this.Perms.SetPermissions(row["permissions"].ToString());
        }
    }
}
