using System;
using System.Collections.Generic;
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

        private static readonly HashSet<Form> answering = new HashSet<Form>();

        static UI()
        {
            // A dialog is answered once at a time, even when the answer opens another one.
            Application.Idle += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    if (answering.Add(f))
                        try { Answer(f); }
                        finally { answering.Remove(f); }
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

        public static void AddFillup(Car car, DateTime date, double litres, double odometer, double costs)
        {
            car.AddFillup(new FillUp(date, litres, odometer, FillUp.VolumeUnits.Litre, new Money(costs, Config.StandardCurrency), FillUp.MoneyModes.OverallCosts, "", true));
        }

        /// <summary>
        /// Runs the work in the main program's window, shown on the given tab without the start
        /// sound's pause, then closes it as Menu ▸ Exit does. While it starts, dialogs get the
        /// start answer, by default closed.
        /// </summary>
        public static void WithMainForm(int tab, Action<AutoManager_WM.AutoManagerForm> work, Action<Form> start = null)
        {
            Config.LastTabID = tab;
            Config.EffectSoundsEnabled = false;
            AutoManager_WM.AutoManagerForm main = new AutoManager_WM.AutoManagerForm();
            Answer = start ?? (f => f.Close());
            try
            {
                main.Show();
                Answer = f => f.Close();
                work(main);
            }
            finally
            {
                Answer = f => f.Close();
                main.Close();
                Forget(main);
            }
        }

        /// <summary>
        /// A closed main window no longer follows a change of car; the program has only one.
        /// </summary>
        public static void Forget(AutoManager_WM.AutoManagerForm main)
        {
            MethodInfo handler = typeof(AutoManager_WM.AutoManagerForm).GetMethod("Config_CarChanged", BindingFlags.NonPublic | BindingFlags.Instance);
            Config.CarChanged -= (Config.CarChangedEventHandler)Delegate.CreateDelegate(typeof(Config.CarChangedEventHandler), main, handler);
        }

        /// <summary>
        /// Lets queued and background work run until done holds; fails after five seconds.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Xunit.Assert.True(done(), "still not done after five seconds");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Every control of the given type inside the control, at any depth.
        /// </summary>
        public static IEnumerable<T> All<T>(Control owner) where T : Control
        {
            foreach (Control c in owner.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>
        /// Keys pressed in a list's grid, as Mono hands them on: the grid moves on the key, then
        /// a Tab's char reaches the edit box of a cell.
        /// </summary>
        public static void GridKeys(DataGrid grid, params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                typeof(DataGrid).GetMethod("ProcessGridKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(key) });
                DataGridTextBox box = grid.Controls.OfType<DataGridTextBox>().FirstOrDefault(b => b.Visible);
                if (key == Keys.Tab && box != null)
                    typeof(DataGridTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\t') });
            }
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

        /// <summary>
        /// In Mono's file dialog, chooses the file, of the file type of the given index where that
        /// is not the first, then Open; false for any other form.
        /// </summary>
        public static bool ChooseFile(Form form, string file, int type = 0)
        {
            Button open = All<Button>(form).FirstOrDefault(b => b.Text == "Open");
            if (open == null) return false;
            if (type > 0) All<ComboBox>(form).Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList && c.Items.Count == 2).SelectedIndex = type;
            All<ComboBox>(form).First(c => c.Text == "openFileDialog1").Text = file;
            open.PerformClick();
            return true;
        }

        public static void Click(Form form, int menuIndex)
        {
            form.Menu.MenuItems[menuIndex].PerformClick();
        }
    }
}
