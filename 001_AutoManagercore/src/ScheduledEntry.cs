/*
 * Holds what scheduled costs and appointments have in common and writes or reads it as one segment
 * of a semicolon-separated database row. Subclasses build through the protected constructor, may
 * replace the repetition, and record the occurrences of a series that are skipped, either by due
 * date or by due odometer. FieldsToStringDB and ReadFieldsFromDB must keep the same order of six
 * cells, and the reader starts at whatever index the caller gives. CloneEntry gives a copy its own
 * skipper lists, but the copy shares the same Repetition object.
 */
using System;
using System.Collections.Generic;

namespace AutoManager_core
{
    /// <summary>
    /// What costs and appointments share: due by date or by odometer, a title, notes, a category,
    /// a repetition and the skipped occurrences of it. MasterID is -1 for a master or single entry
    /// and the master's list index for a generated occurrence.
    /// </summary>
    public abstract class ScheduledEntry
    {
        /// <summary>
        /// Starts at -1; within this class only the ID setter changes it.
        /// </summary>
        private int id = -1;
        private int masterID = -1;
        /// <summary>
        /// Chooses whether datetime or odometer decides when the entry is due, but both values are
        /// always stored and saved.
        /// </summary>
        private bool isDate;
        private DateTime datetime;
        private double odometer;
        private string title;
        private string notes;
        private string category;
        /// <summary>
        /// Every entry starts with a default Repetition; SetRepetition swaps in the given object
        /// itself rather than a copy.
        /// </summary>
        private Repetition repetition = new Repetition();
        /// <summary>
        /// Skipped occurrences by due date. SkipperExists compares them with List.Contains, so a
        /// match needs the exact same DateTime, time of day included.
        /// </summary>
        private List<DateTime> skippersDT = new List<DateTime>();
        /// <summary>
        /// Skipped occurrences by due odometer, matched by exact double equality.
        /// </summary>
        private List<double> skippersOD = new List<double>();

        protected ScheduledEntry(bool isDate, DateTime datetime, double odometer, string title, string notes, string category)
        {
            this.isDate = isDate;
            this.datetime = datetime;
            this.odometer = odometer;
            // A null argument becomes an empty string, so Title and Notes never return null after
            // construction.
            this.title = title == null ? "" : title;
            this.notes = notes == null ? "" : notes;
            this.category = category == null ? "" : category;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int MasterID
        {
            get { return masterID; }
            set { masterID = value; }
        }

        public DateTime DateTime
        {
            get { return datetime; }
            set { datetime = value; }
        }

        public double Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }

        /// <summary>
        /// There is no setter, so only the constructor or ReadFieldsFromDB change the title; Notes
        /// works the same way.
        /// </summary>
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

        protected bool IsDateEntry
        {
            get { return isDate; }
        }

        public Repetition Repetition
        {
            // Returns the live object, so changes made through it change this entry.
            get { return repetition; }
        }

        public void SetRepetition(Repetition repetition)
        {
            this.repetition = repetition;
        }

        public List<DateTime> SkippersDT
        {
            get { return skippersDT; }
        }

        public List<double> SkippersOD
        {
            get { return skippersOD; }
        }

        public void AddRepetitionSkipper(DateTime dt)
        {
            // Duplicates are not checked: adding the same date twice stores it twice.
            skippersDT.Add(dt);
        }

        public void AddRepetitionSkipper(double odo)
        {
            skippersOD.Add(odo);
        }

        public bool SkipperExists(DateTime dt)
        {
            return skippersDT.Contains(dt);
        }

        public bool SkipperExists(double odo)
        {
            return skippersOD.Contains(odo);
        }

        /// <summary>
        /// A copy whose skipper lists are its own.
        /// </summary>
        protected ScheduledEntry CloneEntry()
        {
            // MemberwiseClone copies references, so without the next two lines the clone and the
            // original would fill the same skipper lists.
            ScheduledEntry clone = (ScheduledEntry)MemberwiseClone();
            clone.skippersDT = new List<DateTime>(skippersDT);
            clone.skippersOD = new List<double>(skippersOD);
            return clone;
        }

        /// <summary>
        /// The shared fields of a database row: date or odometer flag, date, odometer, title,
        /// notes, category.
        /// </summary>
        protected string FieldsToStringDB()
        {
            // Each value is wrapped in single quotes and the six are joined by ';', in the order
            // isDate, datetime, odometer, title, notes, category.
            return "'" + Core.PrepareForSave(isDate) + "';'" +
                Core.PrepareForSave(datetime) + "';'" +
                Core.PrepareForSave(odometer) + "';'" +
                Core.PrepareForSave(title) + "';'" +
                Core.PrepareForSave(notes) + "';'" +
                Core.PrepareForSave(category) + "'";
        }

        /// <summary>
        /// Reads the fields FieldsToStringDB wrote, starting at cnt[first].
        /// </summary>
        protected void ReadFieldsFromDB(string[] cnt, int first)
        {
            // Trim('\'') strips the quotes added by FieldsToStringDB. cnt must hold at least first
            // + 6 cells, otherwise indexing throws.
            isDate = Core.PrepareBoolFromLoad(cnt[first].Trim('\''));
            datetime = Core.PrepareDateTimeFromLoad(cnt[first + 1].Trim('\''));
            odometer = Core.PrepareDoubleFromLoad(cnt[first + 2].Trim('\''));
            title = Core.PrepareStringFromLoad(cnt[first + 3].Trim('\''));
            notes = Core.PrepareStringFromLoad(cnt[first + 4].Trim('\''));
            category = Core.PrepareStringFromLoad(cnt[first + 5].Trim('\''));
        }
    }
}
