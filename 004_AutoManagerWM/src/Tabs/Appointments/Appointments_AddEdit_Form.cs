using System;
using AutoManager_core;
using AutoManager_WM.Controls;

namespace AutoManager_WM.Tabs.Appointments
{
    /// <summary>
    /// Form that lets a user add or edit an appointment of the active car
    /// </summary>
    public class Appointments_AddEdit_Form : ScheduledEntry_Form
    {
        /// <summary>
        /// Stays -1 when adding; saving treats -1 as a new entry.
        /// </summary>
        private int myAppointmentID = -1;

        /// <summary>
        /// Constructor for adding a new appointment
        /// </summary>
        public Appointments_AddEdit_Form()
        {
            TBC.Header = Config.Language.Translate("Add appointment");
            CSB.SetCategoryType(Category.CategoryTypes.Appointments);
            SC.SetDue(true, DateTime.Today, Config.ActiveCar.CurrentOdometer);
        }

        /// <summary>
        /// Constructor for editing an entry, a single one or a series by its master's ID
        /// </summary>
        public Appointments_AddEdit_Form(int appointmentid)
        {
            Appointment app = Config.ActiveCar.GetAppointment(appointmentid, true);
            myAppointmentID = appointmentid;
            TBC.Header = Config.Language.Translate("Edit appointment");
            CSB.SetCategoryType(Category.CategoryTypes.Appointments);
            Fill(app, app.IsDateAppointment, app.MasterID == -1);
        }

        /// <summary>
        /// A new entry is added, an edited one replaced.
        /// </summary>
        protected override void Save(string title, string notes, string category)
        {
            Appointment app;
            if (SC.IsDate)
                app = new Appointment(SC.Date, title, notes, category);
            else
                app = new Appointment(SC.Odometer, title, notes, category);
            app.SetRepetition(SC.Repetition);

            if (myAppointmentID == -1)
                Config.ActiveCar.AddAppointment(app);
            else
            {
                KeepSkippers(Config.ActiveCar.GetAppointment(myAppointmentID, true), app);
                Config.ActiveCar.ReplaceAppointment(app, myAppointmentID, true);
            }
        }
    }
}
