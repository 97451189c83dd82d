/*
 * Holds a category's name, kind, number and global flag, and writes and reads them as one record
 * line tagged CATEGORY with four quoted fields in a fixed order.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// A named category of costs, appointments, checklist items or logbook entries, global (kept
    /// in Data) or of one car.
    /// </summary>
    public class Category
    {
        public enum CategoryTypes { Costs, Logbook, Appointments, CheckList, Both };

        private string name;
        private CategoryTypes type;
        private int id;
        private bool isGlobal;

        public Category(string name, CategoryTypes type, int id, bool isGlobal)
        {
            this.name = name;
            this.type = type;
            this.id = id;
            this.isGlobal = isGlobal;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The kind is fixed once constructed; only the name, ID and global flag can change.
        /// </summary>
        public CategoryTypes Type
        {
            get { return type; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsGlobal
        {
            get { return isGlobal; }
            set { isGlobal = value; }
        }

        /// <summary>
        /// Returns only the name, so a category shows as plain text wherever it is converted to a
        /// string.
        /// </summary>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Fields go out as name, kind as its integer, ID, then global flag; ParseStringDB reads
        /// them back at indices 1 to 4, so both must change together.
        /// </summary>
        public string ToStringDB()
        {
            return "'CATEGORY';'" +
                Core.PrepareForSave(name) + "';'" +
                Core.PrepareForSave((int)type) + "';'" +
                Core.PrepareForSave(id) + "';'" +
                Core.PrepareForSave(isGlobal) + "'";
        }

        /// <summary>
        /// The kind is cast from the stored integer without a range check, so an unknown number
        /// gives an undeclared CategoryTypes value; a wrong tag or any failure while reading ends
        /// in FormatException.
        /// </summary>
        public static Category ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("CATEGORY") == 0)
                {
                    return new Category(Core.PrepareStringFromLoad(cnt[1].Trim('\'')),
                        (CategoryTypes)Core.PrepareIntegerFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareIntegerFromLoad(cnt[3].Trim('\'')),
                        Core.PrepareBoolFromLoad(cnt[4].Trim('\'')));
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
