/*
 * Holds one message or note tied to a wedding and a user. It is either created empty for a new
 * entry or filled from a DataRow. The row constructor converts each column and lets conversion
 * errors reach the caller. Changed is a flag for callers: it is cleared after loading, and none of
 * the setters here change it.
 */
using System;
using MySql.Data.MySqlClient;
using Torvovio.MySql;
using System.Data;
using System.Windows.Forms;

namespace ZennoLin
{
    class Message
    {
        private int m_id                 = 0;
        private int m_id_wedding         = 0;
        private int m_id_user            = 0;
        //0 Message 1 Note
        private MessageType m_type       = 0;
        
        private bool m_Read              = false;
        private bool m_Changed           = false;

        //Text for Note or Message
        private string m_Message         = string.Empty;
        private string m_Title           = string.Empty;
        private DateTime m_CreateDate    = new DateTime();

        public enum MessageType
        {
          //0          1
            Message, Note
        }
        /// <summary>
        /// A new entry gets the current local time as its creation date. All other fields keep
        /// their defaults, so Type is Message, Id is 0 and Read is false.
        /// </summary>
        public Message()
        {
            this.CreateDate = DateTime.Now; 
        }

        public Message(DataRow row)
        {
            this.Id = Convert.ToInt32(row["id"]);
            // The type column is read as text and passed with the enum type to
            // Globals.StringToEnum. The cast then requires that the result is a MessageType value.
            this.Type = (Message.MessageType)Globals.StringToEnum(row["type"].ToString(), typeof(Message.MessageType));
            this.Read = Convert.ToBoolean(row["read"]);
            this.Text = row["message"].ToString();
            this.Title = row["title"].ToString();
            this.UserId = Convert.ToInt32(row["id_user"]);
            this.CreateDate = Convert.ToDateTime(row["Createdate"]);
            this.WeddingId = Convert.ToInt32(row["id_wedding"]);
            // Cleared last, so a freshly loaded message counts as unmodified even though every
            // setter above has just run.
            this.Changed = false;
        }
        public int Id
        {
            set { this.m_id  = value; }
            get { return this.m_id; }
        }
        public int WeddingId
        {
            set { this.m_id_wedding  = value; }
            get { return this.m_id_wedding; }
        }
        public int UserId
        {
            set { this.m_id_user  = value; }
            get { return this.m_id_user; }
        }        
        public string Text
        {
            set { this.m_Message  = value; }
            get { return this.m_Message; }
        }        
        public string Title
        {
            set { this.m_Title  = value; }
            get { return this.m_Title; }
        }       
        public MessageType Type
        {
            set { this.m_type = value; }
            get { return this.m_type; }
        }        
        public DateTime CreateDate
        {
            set { this.m_CreateDate = value; }
            get { return this.m_CreateDate; }
        }
        public bool Read
        {
            set { this.m_Read=value ;}
            get { return this.m_Read;}
        }
        /// <summary>
        /// Nothing in this class sets this flag when other values change; callers must set and
        /// clear it themselves.
        /// </summary>
        public bool Changed
        {
            set { this.m_Changed=value ;}
            get { return this.m_Changed;}
        }
    }
}
