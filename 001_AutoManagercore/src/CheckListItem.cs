/*
 * Models one checklist entry with a title, notes, a category name and a checked state, and
 * converts it to and from a record line tagged CHECKLISTITEM.
 */
using System;

namespace AutoManager_core
{
    public class CheckListItem
    {
        private string title;
        private string notes;
        private string category;
        private bool isChecked;
        /// <summary>
        /// ID starts at -1 and is neither written nor read by the record line, so a parsed item
        /// always has -1 until a caller sets it.
        /// </summary>
        private int id = -1;

        /// <summary>
        /// Null texts become empty strings, so ToStringDB never receives null from what the
        /// constructor stored.
        /// </summary>
        public CheckListItem(string title, string notes, string category, bool isChecked)
        {
            this.title = title == null ? "" : title;
            this.notes = notes == null ? "" : notes;
            this.category = category == null ? "" : category;
            this.isChecked = isChecked;
        }

        public string Title
        {
            get { return title; }
        }

        public string Notes
        {
            get { return notes; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string ToStringDB()
        {
            return "'CHECKLISTITEM';'" +
                Core.PrepareForSave(title) + "';'" +
                Core.PrepareForSave(notes) + "';'" +
                Core.PrepareForSave(category) + "';'" +
                Core.PrepareForSave(isChecked) + "'";
        }

        /// <summary>
        /// Reads title, notes, category and checked flag from indices 1 to 4 in the order
        /// ToStringDB writes them; a wrong tag, too few fields or any read failure becomes
        /// FormatException.
        /// </summary>
        public static CheckListItem ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("CHECKLISTITEM") == 0)
                {
                    return new CheckListItem(Core.PrepareStringFromLoad(cnt[1].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[3].Trim('\'')),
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
