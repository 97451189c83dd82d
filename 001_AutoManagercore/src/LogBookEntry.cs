/*
 * Holds one logbook travel as public fields: zweck, category, notes, start and end time, odometer,
 * name, strasse and ort, start_user, state and type. It converts them to and from a record line
 * tagged LOGBOOKENTRY with sixteen quoted fields, and LogBook reads and changes the fields
 * directly.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// One travel of the logbook: active while under way, then closed with its end, or cancelled.
    /// </summary>
    public class LogBookEntry
    {
        public enum State { Active, Closed, Cancelled };
        public enum Type { Private, Business };

        /// <summary>
        /// ID is not part of the record line; it stays -1 until LogBook assigns the entry's list
        /// index.
        /// </summary>
        public int ID = -1;
        public string zweck;
        public string category;
        public string notes;
        /// <summary>
        /// Both times default to the moment of construction, and end_odometer starts at -1 until a
        /// value is assigned.
        /// </summary>
        public DateTime start_datetime = DateTime.Now;
        public DateTime end_datetime = DateTime.Now;
        public double start_odometer = 0;
        public double end_odometer = -1;
        public string start_name = "";
        public string end_name = "";
        public string start_strasse = "";
        public string end_strasse = "";
        public string start_ort = "";
        public string end_ort = "";
        public string start_user = "";
        /// <summary>
        /// A new entry is Active and Private; LogBook.CancelEntry moves only Active entries to
        /// Cancelled.
        /// </summary>
        public State mystate = State.Active;
        public Type mytype = Type.Private;

        /// <summary>
        /// Null texts become empty strings, and every other field keeps its default until it is
        /// assigned.
        /// </summary>
        public LogBookEntry(string zweck, string category, string notes)
        {
            this.zweck = zweck == null ? "" : zweck;
            this.category = category == null ? "" : category;
            this.notes = notes == null ? "" : notes;
        }

        /// <summary>
        /// The order here, fields 1 to 16 after the tag, must match the indices in ParseStringDB;
        /// state and type are written as integers.
        /// </summary>
        public string ToStringDB()
        {
            return "'LOGBOOKENTRY';'" +
                Core.PrepareForSave(zweck) + "';'" +
                Core.PrepareForSave(category) + "';'" +
                Core.PrepareForSave(notes) + "';'" +
                Core.PrepareForSave(start_datetime) + "';'" +
                Core.PrepareForSave(end_datetime) + "';'" +
                Core.PrepareForSave(start_odometer) + "';'" +
                Core.PrepareForSave(end_odometer) + "';'" +
                Core.PrepareForSave(start_name) + "';'" +
                Core.PrepareForSave(end_name) + "';'" +
                Core.PrepareForSave(start_strasse) + "';'" +
                Core.PrepareForSave(end_strasse) + "';'" +
                Core.PrepareForSave(start_ort) + "';'" +
                Core.PrepareForSave(end_ort) + "';'" +
                Core.PrepareForSave(start_user) + "';'" +
                Core.PrepareForSave((int)mystate) + "';'" +
                Core.PrepareForSave((int)mytype) + "'";
        }

        public static LogBookEntry ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("LOGBOOKENTRY") == 0)
                {
                    // The constructor takes only the first three texts; the rest are assigned one
                    // by one, and the enums are cast from integers without a range check. A wrong
                    // tag, a missing field or any failure while reading gives FormatException.
                    LogBookEntry e = new LogBookEntry(Core.PrepareStringFromLoad(cnt[1].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[2].Trim('\'')),
                        Core.PrepareStringFromLoad(cnt[3].Trim('\'')));
                    e.start_datetime = Core.PrepareDateTimeFromLoad(cnt[4].Trim('\''));
                    e.end_datetime = Core.PrepareDateTimeFromLoad(cnt[5].Trim('\''));
                    e.start_odometer = Core.PrepareDoubleFromLoad(cnt[6].Trim('\''));
                    e.end_odometer = Core.PrepareDoubleFromLoad(cnt[7].Trim('\''));
                    e.start_name = Core.PrepareStringFromLoad(cnt[8].Trim('\''));
                    e.end_name = Core.PrepareStringFromLoad(cnt[9].Trim('\''));
                    e.start_strasse = Core.PrepareStringFromLoad(cnt[10].Trim('\''));
                    e.end_strasse = Core.PrepareStringFromLoad(cnt[11].Trim('\''));
                    e.start_ort = Core.PrepareStringFromLoad(cnt[12].Trim('\''));
                    e.end_ort = Core.PrepareStringFromLoad(cnt[13].Trim('\''));
                    e.start_user = Core.PrepareStringFromLoad(cnt[14].Trim('\''));
                    e.mystate = (State)Core.PrepareIntegerFromLoad(cnt[15].Trim('\''));
                    e.mytype = (Type)Core.PrepareIntegerFromLoad(cnt[16].Trim('\''));
                    return e;
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
