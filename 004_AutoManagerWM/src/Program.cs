/*
 * Starts the application in one of two ways. Run shows the splash screen and loads Config, then
 * asks for a display language on first start. It then loads the database and, on a first start
 * with no cars, imports a demo database for the chosen language. After that it may run an update
 * check and applies a ten-day trial before opening AutoManagerForm. RunFillUpAdder loads the same
 * Config and database, lets the user pick a car when several exist, runs the Tankassistent start
 * form and saves the database afterwards. Both call Config.Load before loading the database, and
 * all user texts go through Config.Language.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using MASPware.Windows.Forms;
using MASPware.Updater;
using AutoManager_core;

namespace AutoManager_WM
{
    /// <summary>
    /// Klasse zum Ausführen des AutoManager-Programms und seiner Erweiterungen
    /// </summary>
    public sealed class Program
    {
        /// <summary>
        /// Programm-Splashscreen für den Start von AutoManager
        /// </summary>
        public static FullscreenSplash splash = new FullscreenSplash();
        /// <summary>
        /// Sprachauswahl
        /// </summary>
        public static LanguageChooserDialog lcd = null;
        /// <summary>
        /// Ausführen des AutoManager-Programms
        /// </summary>
        internal static void Run()
        {
            //Programm-Splashscreen anzeigen
            splash.SplashImage = Media.GetImage("Splash");
            splash.BackColor = Color.White;
            // Refresh paints the splash at once, because no message loop runs until
            // Application.Run at the end of Run.
            splash.Show();
            splash.Refresh();
            //AutoManager-Programm ausführen       
            AutoManager_core.Config.Load();
            //Ist es der Erststart von AutoManager?
            if (AutoManager_core.Config.firststart)
            {
                //Anzeigesprache wählen
                if (lcd == null) lcd = new LanguageChooserDialog(
                    AutoManager_core.Config.LangIDs);
                // The dialog is modal and lists Config.LangIDs; it is created only once and reused
                // if Run is called again.
                lcd.ShowDialog();
                //Nachdem die Sprache gewählt wurde
                splash.Refresh();
                // The language is stored before the database is loaded, so the demo file chosen
                // below already follows the user's choice.
                AutoManager_core.Config.LangID = lcd.SelectedLanguage;
            }
            AutoManager_core.Data.LoadDatabase();
            // The demo import runs only on a first start that finds an empty database, so a first
            // start that already has cars skips it.
            if ((AutoManager_core.Config.firststart) && 
                (AutoManager_core.Data.CarCount == 0))
            {
                // The path is built from the folder of the running module. English is the default,
                // German is used only when LangID is exactly "DE", and every other language gets
                // the English demo.
                string demofile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\_demofiles\\AutoManagerDemo_EN.AMB";
                if (AutoManager_core.Config.LangID.Equals("DE"))
                    demofile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\_demofiles\\AutoManagerDemo_DE.AMB";
                // If the demo file is absent, the start simply goes on with the empty database.
                if (File.Exists(demofile)) AutoManager_core.Data.ImportDatabase(demofile);
            }
            // The update check needs AutoUpdateEnabled and a connection reported by
            // UpdateManager.IsConnected.
            if ((!"".Equals("WMM")) && 
                (AutoManager_core.Config.AutoUpdateEnabled) && 
                (UpdateManager.IsConnected()))
            {                
                try
                {
                    // The version parts go through int.Parse, so a non-numeric part throws
                    // FormatException. The empty catch swallows this and any failure of the check
                    // itself, and the start goes on.
                    UpdateManager.DoUpdateCheck("YOUR_PRODUCT_ID", "", 
                        int.Parse(AutoManager_core.Config.version_major), int.Parse(AutoManager_core.Config.version_minor), int.Parse(AutoManager_core.Config.version_patch), 
                        AutoManager_core.Config.LangID, 
                        AutoManager_core.Config.EffectSoundsEnabled, true);
                }
                catch (Exception) { }
            }
            //Ist die Testzeit noch gegeben?
            bool IsTrial = false;
            // The trial start date is kept in the registry under value "sdt6". An elapsed span
            // whose whole-day count is 10 or more ends the trial: 9 days 23 hours still counts as
            // trial, 10 days does not. Any exception in this block also counts as expired.
            if (!AutoManager_core.Config.IsRegistered)
            {
                try
                {
                    //Startdatum aus der Registry lesen bzw. erstmalig 
                    //dort ablegen
                    bool ok = false;
                    try
                    {
                        // If the key or value is absent, the start date stored in Config.StartDateTime is
                        // written once as the trial start.
                        RegistryKey s = Registry.LocalMachine.OpenSubKey(
                            "Software\\MASPware\\AutoManager");
                        // A missing key makes OpenSubKey return null, so GetValue throws and the
                        // catch sets ok, just as a missing value does.
                        string s6 = (string)s.GetValue("sdt6");
                        if (s6 != null) AutoManager_core.Config.StartDateTime = 
                            AutoManager_core.Core.PrepareDateTimeFromLoad(s6);
                        else ok = true;
                    }
                    catch (Exception) { ok = true; }
                    if (ok)
                    {
                        // CreateSubKey opens the key or creates it, and Flush pushes the new value
                        // to storage straight away.
                        RegistryKey s = Registry.LocalMachine.CreateSubKey(
                            "Software\\MASPware\\AutoManager");
                        s.SetValue("sdt6", 
                            AutoManager_core.Core.PrepareForSave(
                            AutoManager_core.Config.StartDateTime));
                        s.Flush();
                    }

                    //Hat der Benutzer ShareWare-Version und mehr als 10
                    //Tage Gültigkeit verstreichen lassen?
                    if ((DateTime.Now - AutoManager_core.Config.StartDateTime).Days >= 10)
                        IsTrial = false;
                    else IsTrial = true;
                }
                catch (Exception) { IsTrial = false; }
                if (!IsTrial)
                {
                    // Yes is the default button, leading to the unlock dialog.
                    DialogResult dres = MessageBox.Show(
                        AutoManager_core.Config.Language.Translate(
                        "Your trial periode of 10 days has been expired! Do you want to enter an unlock key?"),
                        AutoManager_core.Config.Language.Translate(
                        "Trial expired!"), MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // On No the splash is closed, and the check below fails for an unregistered
                    // user, so Run ends without the main form.
                    if (dres == DialogResult.Yes)
                    {
                        AutoManager_WM.Register.RegisterForm rf = new 
                            AutoManager_WM.Register.RegisterForm();
                        rf.ShowDialog();
                        // A code is stored only when the dialog returns a non-empty one; the form
                        // is disposed after its code has been read.
                        if (rf.GetRegistrationCode().Length > 0) 
                            AutoManager_core.Config.RegistrationCode = 
                                rf.GetRegistrationCode();
                        rf.Dispose();
                    }
                    else { splash.Close(); }
                }
            }
            // IsRegistered is read again here, after the dialog may have set RegistrationCode.
            if ((AutoManager_core.Config.IsRegistered) || (IsTrial))
            {
                splash.Refresh();
                // Application.Run blocks until the main form closes.
                Application.Run(new AutoManagerForm());
            }
        }
        /// <summary>
        /// Runs the fill-up assistant on its own, for the car the user has selected as active.
        /// </summary>
        public static void RunFillUpAdder()
        {
            AutoManager_core.Config.Load();
            AutoManager_core.Data.LoadDatabase();
            // Without any car only a warning is shown and nothing is saved.
            if (AutoManager_core.Data.CarCount > 0)
            {
                AutoManager_core.Car mycar = null;
                // A single car is taken directly, with no dialog and no change to ActiveCarID.
                if (AutoManager_core.Data.CarCount == 1) 
                    mycar = AutoManager_core.Data.GetCar(0);
                else
                {
                    VehicleChooser vc = new VehicleChooser();
                    // The chooser is preselected with the active car, or with the first one when
                    // none is set, as Config.ActiveCar falls back to.
                    if (AutoManager_core.Config.ActiveCar != null) 
                        vc.SelectedCarID = 
                            AutoManager_core.Config.ActiveCarID;
                    // SelectedCarID is still read after Dispose, and the chosen ID becomes the
                    // active car.
                    vc.ShowDialog();
                    vc.Dispose();
                    AutoManager_core.Config.ActiveCarID = vc.SelectedCarID;
                }
                // The assistant runs only when an active car resolves. SaveDatabase follows once
                // its form closes, so the assistant's changes are written.
                if (AutoManager_core.Config.ActiveCar != null)
                {
                    Application.Run(new AutoManager_WM.Tankassistent.
                        StartForm());
                    AutoManager_core.Data.SaveDatabase();
                }
            }
            else MessageBox.Show(AutoManager_core.Config.Language.Translate(
                "No vehicle in database!"), AutoManager_core.Config.Language.
                Translate("Not possible"), MessageBoxButtons.OK, 
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
    }
}
