/*
 * Describes an appointment as a ScheduledEntry that is due either by date or by odometer. It
 * converts the appointment to and from one semicolon-separated record line whose first field is
 * the quoted tag APPOINTMENT.
 */
using System;

namespace AutoManager_core
{
    /// <summary>
    /// A task due by date or by odometer (service, inspection, ...).
    /// </summary>
    public class Appointment : ScheduledEntry
    {
        /// <summary>
        /// A date appointment passes odometer 0 to the base.
        /// </summary>
        public Appointment(DateTime datetime, string title, string notes, string category)
            : base(true, datetime, 0, title, notes, category)
        {
        }

        /// <summary>
        /// An odometer appointment still carries today's date, taken when it is constructed.
        /// </summary>
        public Appointment(double odometer, string title, string notes, string category)
            : base(false, DateTime.Today, odometer, title, notes, category)
        {
        }

        public bool IsDateAppointment
        {
            get { return IsDateEntry; }
        }

        public bool IsOdometerAppointment
        {
            get { return !IsDateEntry; }
        }

        /// <summary>
        /// The cast assumes CloneEntry returns an Appointment when it is called on one.
        /// </summary>
        public Appointment Clone()
        {
            return (Appointment)CloneEntry();
        }

        public string ToStringDB()
        {
            return "'APPOINTMENT';" + FieldsToStringDB();
        }

        /// <summary>
        /// Builds an empty date appointment, then lets ReadFieldsFromDB read the split fields from
        /// index 1, the first field after the tag. A wrong tag, a missing field or any failure
        /// while reading ends in FormatException.
        /// </summary>
        public static Appointment ParseStringDB(string str)
        {
            string[] cnt = str.Split(';');
            try
            {
                if (cnt[0].Trim('\'').CompareTo("APPOINTMENT") == 0)
                {
                    Appointment appointment = new Appointment(DateTime.Today, "", "", "");
                    appointment.ReadFieldsFromDB(cnt, 1);
                    return appointment;
                }
            }
            catch (Exception)
            {
            }
            throw new FormatException();
        }
    }
}
