/*
 * Keeps a car's logbook entries in one list whose positions serve as their IDs. The Get methods
 * stamp each entry with its index, and CancelEntry takes such an index.
 */
using System;
using System.Collections.Generic;

namespace AutoManager_core
{
    /// <summary>
    /// A car's travels. The Get*Entries lists set each entry's ID to its index in Entries.
    /// </summary>
    public class LogBook
    {
        private List<LogBookEntry> entries = new List<LogBookEntry>();

        public LogBook()
        {
        }

        /// <summary>
        /// Returns the live list, so changes made through it change the logbook and can shift the
        /// indices until the next Get call renumbers the entries.
        /// </summary>
        public List<LogBookEntry> Entries
        {
            get { return entries; }
        }

        public int Count
        {
            get { return entries.Count; }
        }

        public void Add(LogBookEntry entry)
        {
            entries.Add(entry);
        }

        /// <summary>
        /// Ends an active travel now without a destination.
        /// </summary>
        public void CancelEntry(int id)
        {
            // An index out of range, or an entry that is not active, is ignored without error.
            if (id >= 0 && id < entries.Count && entries[id].mystate == LogBookEntry.State.Active)
            {
                entries[id].mystate = LogBookEntry.State.Cancelled;
                entries[id].end_datetime = DateTime.Now;
            }
        }

        public LogBookEntry[] GetAllEntries()
        {
            return GetEntries(null);
        }

        public LogBookEntry[] GetActiveEntries()
        {
            return GetEntries(LogBookEntry.State.Active);
        }

        public LogBookEntry[] GetClosedEntries()
        {
            return GetEntries(LogBookEntry.State.Closed);
        }

        public LogBookEntry[] GetCancelledEntries()
        {
            return GetEntries(LogBookEntry.State.Cancelled);
        }

        private LogBookEntry[] GetEntries(LogBookEntry.State? state)
        {
            List<LogBookEntry> result = new List<LogBookEntry>();
            // Every entry gets its index as ID, even when the state filters it out; a null state
            // matches all entries.
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].ID = i;
                if (state == null || entries[i].mystate == state)
                {
                    result.Add(entries[i]);
                }
            }
            return result.ToArray();
        }

        public void ReplaceCategory(string oldName, string newName)
        {
            foreach (LogBookEntry entry in entries)
            {
                // Matches with the culture-aware string CompareTo against oldName as given, while
                // the new name is trimmed before it is stored.
                if (entry.category.CompareTo(oldName) == 0)
                {
                    entry.category = newName.Trim();
                }
            }
        }
    }
}
