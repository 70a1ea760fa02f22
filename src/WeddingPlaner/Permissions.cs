/*
 * Converts one user's access rights between typed properties and a compact digit string with one
 * character per flag. SetPermissions walks the string left to right with a single index and
 * assigns each property in a fixed order. GetPermissions writes the same properties back in that
 * same order and pads the result with '0' up to Globals.iPERMSTRINGLENGTH, so a string produced by
 * one can be read by the other. Most flags are booleans stored as '1' or '0', while the two
 * Globals.Rights values are stored as '2' for full, '1' for limited and '0' otherwise. The two
 * static methods build a fresh instance, switch on a preset group of flags and return its encoded
 * string. Both directions share the same positions, so inserting, removing or reordering a flag
 * has to be done in both methods together.
 */
using System;
using System.Windows.Forms;
using Torvovio;
using Torvovio.Forms;
namespace ZennoLin
{
    /// <summary>
    /// A new instance starts with Enabled true, every other bool false and both Globals.Rights
    /// properties at that enum's default value. No member ties one flag to another except the super
    /// admin branch of SetPermissions.
    /// </summary>
    public class Permissions
    {
        /// <summary>
        /// Defaults to true, so the static presets, which never set it, encode a leading '1'.
        /// SetPermissions overwrites it from position 0.
        /// </summary>
        private bool m_UserEnabled = true;
        public bool Enabled
        {
            get { return m_UserEnabled; }
            set { m_UserEnabled = value; }
        }

        /// <summary>
        /// One of only two entries kept as a Globals.Rights level rather than a bool, which is why
        /// its string position may hold '2'.
        /// </summary>
        private Globals.Rights m_TimeTableEditor_View;
        private bool m_TimeTableEditor_Add;
        private bool m_TimeTableEditor_Edit;
        private bool m_TimeTableEditor_Delete;
        private bool m_AdminArea_View;
        private bool m_AdminArea_Add;
        private bool m_AdminArea_Edit;
        private bool m_AdminArea_Delete;
        private bool m_SuperAdmin;
        private bool m_TaskManagement_View;
        private bool m_TaskManagement_Add;
        private bool m_TaskManagement_Edit;
        private bool m_TaskManagement_Delete;
        private bool m_UserEditor_View;
        private bool m_UserEditor_Add;
        private bool m_UserEditor_Edit;
        private bool m_UserEditor_Delete;
        private bool m_BedManagement_View;
        private bool m_BedManagement_Add;
        private bool m_BedManagement_Edit;
        private bool m_BedManagement_Delete;
        private bool m_OwnWeddingEditor_View;
        private bool m_OwnWeddingEditor_Add;
        private bool m_OwnWeddingEditor_Edit;
        private bool m_OwnWeddingEditor_Delete;
        private bool m_GuestList_View;
        private bool m_GuestList_Add;
        private bool m_GuestList_Edit;
        private bool m_GuestList_Delete;
        private bool m_WeddingEditor_View;
        private bool m_WeddingEditor_Add;
        private bool m_WeddingEditor_Edit;
        private bool m_WeddingEditor_Delete;
        private bool m_CostsCalculator_View;
        private bool m_CostsCalculator_Add;
        private bool m_CostsCalculator_Edit;
        private bool m_CostsCalculator_Delete;
        private bool m_NotesEditor_View;
        private bool m_NotesEditor_Add;
        private bool m_NotesEditor_Edit;
        private bool m_NotesEditor_Delete;
        /// <summary>
        /// Second three-level entry, encoded at position 42 by the same 2/1/0 rule as the time
        /// table view.
        /// </summary>
        private Globals.Rights m_ToDoList_View;
        private bool m_ToDoList_Add;
        private bool m_ToDoList_Edit;
        private bool m_ToDoList_Delete;

        /// <summary>
        /// Each property passes straight through to its field with no validation. Any combination,
        /// such as Add without View, can be set and is written back unchanged by GetPermissions.
        /// </summary>
        public Globals.Rights TimeTableEditor_View { get { return m_TimeTableEditor_View; } set { m_TimeTableEditor_View = value; } }
        
        public bool TimeTableEditor_Add { get { return m_TimeTableEditor_Add; } set { m_TimeTableEditor_Add = value; } }
        
        public bool TimeTableEditor_Edit { get { return m_TimeTableEditor_Edit; } set { m_TimeTableEditor_Edit = value; } }
        
        public bool TimeTableEditor_Delete { get { return m_TimeTableEditor_Delete; } set { m_TimeTableEditor_Delete = value; } }
        
        public bool AdminArea_View { get { return m_AdminArea_View; } set { m_AdminArea_View = value; } }
        
        public bool AdminArea_Add { get { return m_AdminArea_Add; } set { m_AdminArea_Add = value; } }
        
        public bool AdminArea_Edit { get { return m_AdminArea_Edit; } set { m_AdminArea_Edit = value; } }
        
        public bool AdminArea_Delete { get { return m_AdminArea_Delete; } set { m_AdminArea_Delete = value; } }
        
        /// <summary>
        /// The setter stores only this flag and grants nothing else. The all-access effect exists
        /// only inside SetPermissions, where a '1' at position 1 sets every flag to full and stops
        /// reading. An object with SuperAdmin true but other flags false therefore encodes those
        /// falses, yet after a round trip through SetPermissions it comes back with everything on.
        /// </summary>
        public bool SuperAdmin { get { return m_SuperAdmin; } set { m_SuperAdmin = value; } }
        
        public bool TaskManagement_View { get { return m_TaskManagement_View; } set { m_TaskManagement_View = value; } }
       
        public bool TaskManagement_Add { get { return m_TaskManagement_Add; } set { m_TaskManagement_Add = value; } }
        
        public bool TaskManagement_Edit { get { return m_TaskManagement_Edit; } set { m_TaskManagement_Edit = value; } }
        
        public bool TaskManagement_Delete { get { return m_TaskManagement_Delete; } set { m_TaskManagement_Delete = value; } }
        
        public bool UserEditor_View { get { return m_UserEditor_View; } set { m_UserEditor_View = value; } }
        
        public bool UserEditor_Add { get { return m_UserEditor_Add; } set { m_UserEditor_Add = value; } }
        
        public bool UserEditor_Edit { get { return m_UserEditor_Edit; } set { m_UserEditor_Edit = value; } }
        
        public bool UserEditor_Delete { get { return m_UserEditor_Delete; } set { m_UserEditor_Delete = value; } }
       
        public bool BedManagement_View { get { return m_BedManagement_View; } set { m_BedManagement_View = value; } }
        
        public bool BedManagement_Add { get { return m_BedManagement_Add; } set { m_BedManagement_Add = value; } }
       
        public bool BedManagement_Edit { get { return m_BedManagement_Edit; } set { m_BedManagement_Edit = value; } }
       
        public bool BedManagement_Delete { get { return m_BedManagement_Delete; } set { m_BedManagement_Delete = value; } }
        
        public bool OwnWeddingEditor_View { get { return m_OwnWeddingEditor_View; } set { m_OwnWeddingEditor_View = value; } }
       
        public bool OwnWeddingEditor_Add { get { return m_OwnWeddingEditor_Add; } set { m_OwnWeddingEditor_Add = value; } }
       
        public bool OwnWeddingEditor_Edit { get { return m_OwnWeddingEditor_Edit; } set { m_OwnWeddingEditor_Edit = value; } }
       
        public bool OwnWeddingEditor_Delete { get { return m_OwnWeddingEditor_Delete; } set { m_OwnWeddingEditor_Delete = value; } }
       
        public bool GuestList_View { get { return m_GuestList_View; } set { m_GuestList_View = value; } }
       
        public bool GuestList_Add { get { return m_GuestList_Add; } set { m_GuestList_Add = value; } }
        
        public bool GuestList_Edit { get { return m_GuestList_Edit; } set { m_GuestList_Edit = value; } }
       
        public bool GuestList_Delete { get { return m_GuestList_Delete; } set { m_GuestList_Delete = value; } }
       
        public bool WeddingEditor_View { get { return m_WeddingEditor_View; } set { m_WeddingEditor_View = value; } }
       
        public bool WeddingEditor_Add { get { return m_WeddingEditor_Add; } set { m_WeddingEditor_Add = value; } }
       
        public bool WeddingEditor_Edit { get { return m_WeddingEditor_Edit; } set { m_WeddingEditor_Edit = value; } }
        
        public bool WeddingEditor_Delete { get { return m_WeddingEditor_Delete; } set { m_WeddingEditor_Delete = value; } }
       
        public bool CostsCalculator_View { get { return m_CostsCalculator_View; } set { m_CostsCalculator_View = value; } }
        
        public bool CostsCalculator_Add { get { return m_CostsCalculator_Add; } set { m_CostsCalculator_Add = value; } }
        
        public bool CostsCalculator_Edit { get { return m_CostsCalculator_Edit; } set { m_CostsCalculator_Edit = value; } }
        
        public bool CostsCalculator_Delete { get { return m_CostsCalculator_Delete; } set { m_CostsCalculator_Delete = value; } }
        
        public bool NotesEditor_View { get { return m_NotesEditor_View; } set { m_NotesEditor_View = value; } }
        
        public bool NotesEditor_Add { get { return m_NotesEditor_Add; } set { m_NotesEditor_Add = value; } }
        
        public bool NotesEditor_Edit { get { return m_NotesEditor_Edit; } set { m_NotesEditor_Edit = value; } }
        
        public bool NotesEditor_Delete { get { return m_NotesEditor_Delete; } set { m_NotesEditor_Delete = value; } }

        public Globals.Rights ToDoList_View { get { return m_ToDoList_View; } set { m_ToDoList_View = value; } }
        
        public bool ToDoList_Add { get { return m_ToDoList_Add; } set { m_ToDoList_Add = value; } }
        
        public bool ToDoList_Edit { get { return m_ToDoList_Edit; } set { m_ToDoList_Edit = value; } }
        
        public bool ToDoList_Delete { get { return m_ToDoList_Delete; } set { m_ToDoList_Delete = value; } }

        /// <summary>
        /// Reads a digit string in the GetPermissions layout and assigns every property from it,
        /// advancing i by one per flag. The layout is 0 Enabled, 1 SuperAdmin, 2-5 time table
        /// view/add/edit/delete, then groups of four for admin area (6-9), task management (10-13),
        /// user editor (14-17), bed management (18-21), own wedding editor (22-25), guest list
        /// (26-29), wedding editor (30-33), costs calculator (34-37), notes editor (38-41) and
        /// to-do list (42-45). Characters past 45 are never read, so trailing '0' padding is
        /// ignored.
        /// </summary>
        public void SetPermissions(string sPermissions)
        {
            int i = 0;
            char c;
            
            // Indexing a null string throws NullReferenceException here. A string shorter than the
            // layout throws IndexOutOfRangeException at the first missing position, and properties
            // assigned before that point keep their new values, so the object can be left half
            // updated.
            c = sPermissions[i];
            // Each character is parsed by Convert.ToInt32 on its one-character string. '1' gives
            // true, any other digit gives false, and a non-digit such as 'x' throws
            // FormatException. For example, a string starting "10" leaves Enabled true, and one
            // starting "00" sets it false.
            if (Convert.ToInt32(c.ToString()) == 1) Enabled = true; else Enabled = false;
            i++; 
            // Position 1 decides the super admin shortcut. When it is '1', every view, add, edit
            // and delete flag is set and both levels become full. The method then returns without
            // reading positions 2 onward, so their contents do not matter; Enabled still comes
            // from position 0.
            c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1)
            {
                this.SuperAdmin = true;
                this.TimeTableEditor_View = Globals.Rights.full;
                TimeTableEditor_Add = TimeTableEditor_Edit = TimeTableEditor_Delete = true;
                AdminArea_View = AdminArea_Add = AdminArea_Edit = AdminArea_Delete = true;
                TaskManagement_View = TaskManagement_Add = TaskManagement_Edit = TaskManagement_Delete = true;
                UserEditor_View = UserEditor_Add = UserEditor_Edit = UserEditor_Delete = true;
                BedManagement_View = BedManagement_Add = BedManagement_Edit = BedManagement_Delete = true;
                OwnWeddingEditor_View = OwnWeddingEditor_Add = OwnWeddingEditor_Edit = OwnWeddingEditor_Delete = true;
                GuestList_View = GuestList_Add = GuestList_Edit = GuestList_Delete = true;
                WeddingEditor_View = WeddingEditor_Add = WeddingEditor_Edit = WeddingEditor_Delete = true;
                CostsCalculator_View = CostsCalculator_Add = CostsCalculator_Edit = CostsCalculator_Delete = true;
                NotesEditor_View = NotesEditor_Add = NotesEditor_Edit = NotesEditor_Delete = true;
                ToDoList_View = Globals.Rights.full;
                ToDoList_Add = ToDoList_Edit = ToDoList_Delete = true;
                return;
            }
            else
            {
                // Only in this branch are the remaining 44 positions, 2 through 45, parsed one by
                // one.
                this.SuperAdmin = false;
            }


            i++;
            c = sPermissions[i];
            // Position 2 takes three values: '2' gives full, '1' gives limited, and '0' or any
            // other digit such as '3' gives none.
            if (Convert.ToInt32(c.ToString()) == 2) this.TimeTableEditor_View = Globals.Rights.full;
            else
            {
                c = sPermissions[i];
                if (Convert.ToInt32(c.ToString()) == 1) this.TimeTableEditor_View = Globals.Rights.limited;
                else this.TimeTableEditor_View = Globals.Rights.none;
            }
            // Positions 3, 4 and 5 hold the time table add, edit and delete flags, where only '1'
            // means true.
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TimeTableEditor_Add = true; else this.TimeTableEditor_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TimeTableEditor_Edit = true; else this.TimeTableEditor_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TimeTableEditor_Delete = true; else this.TimeTableEditor_Delete = false;
            // This step already moves to position 6, the first of the four admin area flags tested
            // below. Each later group starts with the same increment-and-read pair.
            i++; c = sPermissions[i];

            if (Convert.ToInt32(c.ToString()) == 1) this.AdminArea_View = true; else this.AdminArea_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.AdminArea_Add = true; else this.AdminArea_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.AdminArea_Edit = true; else this.AdminArea_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.AdminArea_Delete = true; else this.AdminArea_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TaskManagement_View = true; else this.TaskManagement_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TaskManagement_Add = true; else this.TaskManagement_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TaskManagement_Edit = true; else this.TaskManagement_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.TaskManagement_Delete = true; else this.TaskManagement_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.UserEditor_View = true; else this.UserEditor_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.UserEditor_Add = true; else this.UserEditor_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.UserEditor_Edit = true; else this.UserEditor_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.UserEditor_Delete = true; else this.UserEditor_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.BedManagement_View = true; else this.BedManagement_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.BedManagement_Add = true; else this.BedManagement_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.BedManagement_Edit = true; else this.BedManagement_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.BedManagement_Delete = true; else this.BedManagement_Delete = false;

            // For example, if positions 22-25 read "1110", the own wedding editor gets view, add
            // and edit but not delete, which is what the admin preset below produces.
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.OwnWeddingEditor_View = true; else this.OwnWeddingEditor_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.OwnWeddingEditor_Add = true; else this.OwnWeddingEditor_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.OwnWeddingEditor_Edit = true; else this.OwnWeddingEditor_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.OwnWeddingEditor_Delete = true; else this.OwnWeddingEditor_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.GuestList_View = true; else this.GuestList_View = false;
            // Same test as its neighbours but indexing sPermissions directly instead of going
            // through c. It still consumes exactly one position, 27.
            i++; if (Convert.ToInt32(sPermissions[i].ToString()) == 1) this.GuestList_Add = true; else this.GuestList_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.GuestList_Edit = true; else this.GuestList_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.GuestList_Delete = true; else this.GuestList_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.WeddingEditor_View = true; else this.WeddingEditor_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.WeddingEditor_Add = true; else this.WeddingEditor_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.WeddingEditor_Edit = true; else this.WeddingEditor_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.WeddingEditor_Delete = true; else this.WeddingEditor_Delete = false;

            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.CostsCalculator_View = true; else this.CostsCalculator_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.CostsCalculator_Add = true; else this.CostsCalculator_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.CostsCalculator_Edit = true; else this.CostsCalculator_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.CostsCalculator_Delete = true; else this.CostsCalculator_Delete = false;


            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.NotesEditor_View = true; else this.NotesEditor_View = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.NotesEditor_Add = true; else this.NotesEditor_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.NotesEditor_Edit = true; else this.NotesEditor_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.NotesEditor_Delete = true; else this.NotesEditor_Delete = false;

            // Position 42 is the to-do list level, decoded like position 2: '2' gives full, '1'
            // gives limited, and anything else gives none.
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 2) this.ToDoList_View = Globals.Rights.full;
            else
            {
                c = sPermissions[i];
                if (Convert.ToInt32(c.ToString()) == 1) this.ToDoList_View = Globals.Rights.limited;
                else this.ToDoList_View = Globals.Rights.none;
            }
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.ToDoList_Add = true; else this.ToDoList_Add = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.ToDoList_Edit = true; else this.ToDoList_Edit = false;
            i++; c = sPermissions[i];
            if (Convert.ToInt32(c.ToString()) == 1) this.ToDoList_Delete = true; else this.ToDoList_Delete = false;
            // Leaves i at 46, the number of characters this layout covers. The value is not
            // returned.
            i++; 
        }


        /// <summary>
        /// Builds the digit string in the exact order SetPermissions reads it, one character per
        /// property. A string from here restores the same values when fed back, except that a
        /// SuperAdmin '1' makes the reader switch everything on.
        /// </summary>
        public string GetPermissions()
        {
            string sText = string.Empty;
            // Appending an int to a string adds its decimal text, so each flag contributes exactly
            // one character: '1' or '0', or '2' for the two levels.
            if (Enabled) sText += 1; else sText += 0;

            // SuperAdmin is written as its own digit and does not change what the following flags
            // write. The grant-all effect happens only when SetPermissions reads a '1' back.
            if (SuperAdmin) sText += 1; else sText += 0;

            // Mirrors position 2 in SetPermissions: full writes '2', limited writes '1', and
            // anything else writes '0'.
            if (TimeTableEditor_View == Globals.Rights.full) { sText+=2; }
            else if (TimeTableEditor_View == Globals.Rights.limited) { sText+=1; }
            else sText+=0;
            if (TimeTableEditor_Add) sText += 1; else sText += 0;
            if (TimeTableEditor_Edit) sText += 1; else sText += 0;
            if (TimeTableEditor_Delete) sText += 1; else sText += 0;

            if (AdminArea_View) sText += 1; else sText += 0;
            if (AdminArea_Add) sText += 1; else sText += 0;
            if (AdminArea_Edit) sText += 1; else sText += 0;
            if (AdminArea_Delete) sText += 1; else sText += 0;

            if (TaskManagement_View) sText += 1; else sText += 0;
            if (TaskManagement_Add) sText += 1; else sText += 0;
            if (TaskManagement_Edit) sText += 1; else sText += 0;
            if (TaskManagement_Delete) sText += 1; else sText += 0;

            if (UserEditor_View) sText += 1; else sText += 0;
            if (UserEditor_Add) sText += 1; else sText += 0;
            if (UserEditor_Edit) sText += 1; else sText += 0;
            if (UserEditor_Delete) sText += 1; else sText += 0;

            if (BedManagement_View) sText += 1; else sText += 0;
            if (BedManagement_Add) sText += 1; else sText += 0;
            if (BedManagement_Edit) sText += 1; else sText += 0;
            if (BedManagement_Delete) sText += 1; else sText += 0;

            if (OwnWeddingEditor_View) sText += 1; else sText += 0;
            if (OwnWeddingEditor_Add) sText += 1; else sText += 0;
            if (OwnWeddingEditor_Edit) sText += 1; else sText += 0;
            if (OwnWeddingEditor_Delete) sText += 1; else sText += 0;

            if (GuestList_View) sText += 1; else sText += 0;
            if (GuestList_Add) sText += 1; else sText += 0;
            if (GuestList_Edit) sText += 1; else sText += 0;
            if (GuestList_Delete) sText += 1; else sText += 0;

            if (WeddingEditor_View) sText += 1; else sText += 0;
            if (WeddingEditor_Add) sText += 1; else sText += 0;
            if (WeddingEditor_Edit) sText += 1; else sText += 0;
            if (WeddingEditor_Delete) sText += 1; else sText += 0;

            if (CostsCalculator_View) sText += 1; else sText += 0;
            if (CostsCalculator_Add) sText += 1; else sText += 0;
            if (CostsCalculator_Edit) sText += 1; else sText += 0;
            if (CostsCalculator_Delete) sText += 1; else sText += 0;

            if (NotesEditor_View) sText += 1; else sText += 0;
            if (NotesEditor_Add) sText += 1; else sText += 0;
            if (NotesEditor_Edit) sText += 1; else sText += 0;
            if (NotesEditor_Delete) sText += 1; else sText += 0;

            // Position 42 uses the same three-way mapping as the time table level.
            if (ToDoList_View == Globals.Rights.full) sText += 2;
            else if (ToDoList_View == Globals.Rights.limited) sText += 1;
            else sText += 0;
            if (ToDoList_Add) sText += 1; else sText += 0;
            if (ToDoList_Edit) sText += 1; else sText += 0;
            if (ToDoList_Delete) sText += 1; else sText += 0;

            // At this point sText holds 46 characters, and '0' is appended until it reaches
            // Globals.iPERMSTRINGLENGTH. If that constant is 46 or less, nothing is added and
            // nothing is cut off. Padding zeros lie past position 45, where SetPermissions never
            // reads.
            while (sText.Length < Globals.iPERMSTRINGLENGTH)
            {
                sText += 0;
            }
            return sText;
        }

        /// <summary>
        /// Returns the encoding for a user who may open every area except the admin area but may
        /// add, edit or delete nothing. Enabled keeps its true default and SuperAdmin stays false.
        /// The result begins "10", then "2000" for the time table, "0000" for the admin area,
        /// "1000" for each of the eight boolean areas from task management to notes editor, and
        /// "2000" for the to-do list, followed by any padding.
        /// </summary>
        public static String GetPermissionsViewOnly()
        {
            Permissions temp = new Permissions();
            temp.BedManagement_View = true;
            temp.CostsCalculator_View = true;
            temp.GuestList_View = true;
            temp.NotesEditor_View = true;
            temp.OwnWeddingEditor_View = true;
            temp.TaskManagement_View = true;
            temp.TimeTableEditor_View = Globals.Rights.full;
            temp.ToDoList_View = Globals.Rights.full;
            temp.UserEditor_View = true;
            temp.WeddingEditor_View = true;
            return temp.GetPermissions();
        }
        /// <summary>
        /// Returns the encoding for a new user with every right in task management, user editor,
        /// bed management, guest list, notes editor and to-do list, plus view, add and edit in the
        /// own wedding editor. The time table level is not set, so it keeps the enum default. The
        /// admin area, wedding editor and costs calculator groups stay "0000" and SuperAdmin stays
        /// false, so position 1 is '0' and SetPermissions decodes each group separately.
        /// </summary>
        public static String GetPermissionsNewUserAsAdmin()
        {
            Permissions temp = new Permissions();
            temp.BedManagement_View = true;
            temp.BedManagement_Add = true;
            temp.BedManagement_Edit = true;
            temp.BedManagement_Delete = true;

            temp.GuestList_View = true;
            temp.GuestList_Add = true;
            temp.GuestList_Edit = true;
            temp.GuestList_Delete = true;

            temp.NotesEditor_View = true;
            temp.NotesEditor_Add = true;
            temp.NotesEditor_Edit = true;
            temp.NotesEditor_Delete = true;

            temp.OwnWeddingEditor_View = true;
            temp.OwnWeddingEditor_Add = true;
            temp.OwnWeddingEditor_Edit = true;
            // Written out even though false is already the default, so positions 22-25 come out as
            // "1110".
            temp.OwnWeddingEditor_Delete = false;

            temp.TaskManagement_View = true;
            temp.TaskManagement_Add = true;
            temp.TaskManagement_Edit = true;
            temp.TaskManagement_Delete = true;

            // Full writes '2' at position 42, so positions 42-45 read "2111".
            temp.ToDoList_View = Globals.Rights.full;
            temp.ToDoList_Add = true;
            temp.ToDoList_Edit = true;
            temp.ToDoList_Delete = true;

            temp.UserEditor_View = true;
            temp.UserEditor_Add = true;
            temp.UserEditor_Edit = true;
            temp.UserEditor_Delete = true;
            return temp.GetPermissions();
        }
    }
}
