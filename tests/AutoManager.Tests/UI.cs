using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoManager_core;

namespace AutoManager.Tests
{
    /// <summary>
    /// Drives the programs' forms as a user would: a fresh database with one car, fields set, menu
    /// items clicked, and every modal dialog closed with its default answer as soon as it opens.
    /// </summary>
    static class UI
    {
        /// <summary>
        /// What the user does with a dialog that opens: by default, closes it.
        /// </summary>
        public static Action<Form> Answer = f => f.Close();

        static UI()
        {
            Application.Idle += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    Answer(f);
            };
        }

        /// <summary>
        /// The settings a test starts from, whatever an earlier test saved.
        /// </summary>
        public static void ResetConfig()
        {
            Config.Load();
            Config.LangID = "EN";
            Config.Filter = new Filter();
            Config.StandardVolumeUnit = FillUp.VolumeUnits.Litre;
            Config.StandardConsumptionType = Car.ConsumptionTypes.LitersOn100km;
        }

        public static Car FreshCar()
        {
            ResetConfig();
            Data.LoadDatabase(Path.Combine(Path.GetTempPath(), "none_" + Guid.NewGuid()), false);
            Data.AddCar(new Car("Golf", "", "AB-1", 10000, Car.CarTypes.Petrol, Car.OdometerUnits.Kilometer));
            Config.ActiveCarID = 0;
            return Config.ActiveCar;
        }

        /// <summary>
        /// The main program's window, shown on the given tab, without the start sound's pause.
        /// </summary>
        public static AutoManager_WM.AutoManagerForm MainForm(int tab)
        {
            Config.LastTabID = tab;
            Config.EffectSoundsEnabled = false;
            AutoManager_WM.AutoManagerForm main = new AutoManager_WM.AutoManagerForm();
            main.Show();
            return main;
        }

        /// <summary>
        /// Lets queued and background work run until done holds, for five seconds at most.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks a menu item of the form by its English path, in the language now chosen.
        /// </summary>
        public static void ClickMenu(Form form, params string[] path)
        {
            Menu menu = form.Menu;
            foreach (string text in path)
                menu = menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == Config.Language.Translate(text));
            ((MenuItem)menu).PerformClick();
        }

        public static void Click(Form form, int menuIndex)
        {
            form.Menu.MenuItems[menuIndex].PerformClick();
        }
    }
}
