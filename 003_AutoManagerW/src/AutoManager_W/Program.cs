using System;
using System.Windows.Forms;
using AutoManager_W.Properties;
using AutoManager_core;

namespace AutoManager_W
{
    /// <summary>
    /// The program startup class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Loads the settings, the database and runs the MainForm object
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These must run before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Settings load before the database, and both finish before the main window is
            // created, so the form sees loaded data.
            Config.Load();
            Data.LoadDatabase();
            Application.Run(new AutoManagerForm());
        }
    }
}
