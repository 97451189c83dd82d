// Stand-ins for the handheld's own services: the soft keyboard (Microsoft.WindowsCE.Forms) and
// the Pocket Outlook calendar (InTheHand.WindowsMobile.PocketOutlook). Plain stand-ins: the
// keyboard is never shown; an exported appointment is kept as one line in
// PocketOutlook_Appointments.txt in the current folder.
namespace Microsoft.WindowsCE.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>Stand-in: the soft keyboard, which a desktop does not have.</summary>
    public class InputPanel : Component
    {
        private bool enabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    if (EnabledChanged != null)
                    {
                        EnabledChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public Rectangle Bounds
        {
            get { return Rectangle.Empty; }
        }
    }
}

namespace InTheHand.WindowsMobile.PocketOutlook
{
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary>Stand-in: a session with the handheld's calendar.</summary>
    public class OutlookSession
    {
        private AppointmentFolder appointments = new AppointmentFolder();

        public AppointmentFolder Appointments
        {
            get { return appointments; }
        }
    }

    /// <summary>Stand-in: the calendar folder.</summary>
    public class AppointmentFolder
    {
        private AppointmentCollection items = new AppointmentCollection();

        public AppointmentCollection Items
        {
            get { return items; }
        }
    }

    /// <summary>Stand-in: the calendar's items.</summary>
    public class AppointmentCollection
    {
        public Appointment AddNew()
        {
            return new Appointment();
        }
    }

    /// <summary>Stand-in: one calendar item; Update() keeps it as a line of PocketOutlook_Appointments.txt.</summary>
    public class Appointment
    {
        public string Subject { get; set; }
        public DateTime Start { get; set; }
        public string Body { get; set; }
        public bool AllDayEvent { get; set; }

        public void Update()
        {
            File.AppendAllText("PocketOutlook_Appointments.txt", Start.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
                + (AllDayEvent ? " (all day)" : "") + "\t" + Subject + "\t" + (Body ?? "").Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
        }
    }
}
