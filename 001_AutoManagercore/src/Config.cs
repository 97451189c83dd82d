/*
 * Keeps the program's settings as static properties backed by one shared ConfigManager, which
 * reads and writes AutoManager.cfg in the executable's folder. Load has to run first. It sets the
 * firststart flag, creates and loads the manager, then rebuilds the LanguageManager from the
 * stored language code and three embedded translation streams. Save writes the manager back. Most
 * getters return a fixed default while the manager is null, and each setter stores a ConfigItem
 * under a short key. Changing the active car index raises CarChanged, and IsRegistered checks the
 * stored registration code against a value computed by RPNCodeEvaluator.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using MASPware;

namespace AutoManager_core
{
    public sealed class Config
    {
        /// <summary>
        /// Language codes that LangIDs offers when the custom tag is "PL" or "PL_OTA". Every other
        /// tag gets langIDs.
        /// </summary>
        private static string[] langIDs_PL = {"EN", "DE", "IT"};
        private static string[] langIDs = { "EN", "DE" };
        /// <summary>
        /// A registration code in the longer format must carry this number in digits three and four
        /// once its dashes are removed. IsRegistered rejects any other value.
        /// </summary>
        private const int ProgramID = 67;
        /// <summary>
        /// Substituted for "P" in the formula that checks five-character registration codes.
        /// </summary>
        public const string prodid = "2707";
        public const string prodid_PL = "21743";
        public const string version_major = "6";
        public const string version_minor = "4";
        public const string version_patch = "0";
        /// <summary>
        /// VersionLong and VersionShort append this tag in brackets when it is not blank.
        /// OwnVersion.Platform reports it, and LangIDs and IsRegistered compare against it.
        /// </summary>
        public const string version_custom = "PL"; //empty or only letter or ...

        /// <summary>
        /// The build this program is: its platform is the custom version tag.
        /// </summary>
        public static class OwnVersion
        {
            public static string Platform
            {
                get { return version_custom; }
            }
        }

        /// <summary>
        /// Load sets this to true when the cfg file did not exist before, or when loading it threw.
        /// </summary>
        public static bool firststart = false;
        /// <summary>
        /// Starts as a parameterless manager, so Translate and SetTargetID can be called before
        /// Load replaces it.
        /// </summary>
        public static LanguageManager Language = new LanguageManager();

        /// <summary>
        /// Shared store behind the properties, null until Load or Save creates it. Several setters
        /// and getters use it without a null check, so they need one of those calls first.
        /// </summary>
        private static ConfigManager cfm = null;

        //------------------
        // Configurations:
        //------------------
        public static string LangID
        {
            get
            {
                if (cfm != null)
                {
                    // An empty stored string falls back to "EN", the same result as having no
                    // manager at all.
                    if (cfm.Get("lang").ValueAsString.Length > 0) 
                    {
                        return cfm.Get("lang").ValueAsString;
                    } 
                    else 
                    {
                        return "EN";
                    }
                } 
                else 
                {
                    return "EN";
                }
            }
            set
            {
                if (cfm != null)
                {
                    // The code is stored only when a manager exists. The translator is retargeted
                    // either way, so translated text follows the new language even before Load.
                    cfm.Add(new ConfigItem("lang", value));
                }

                if (Language != null)
                {
                    Config.Language.SetTargetID(value);
                }
            }
        }
        public static string[] LangIDs
        {
            get
            {
                if (Config.version_custom.Equals("PL")
                    || Config.version_custom.Equals("PL_OTA")
                    )
                    return Config.langIDs_PL;
                else
                    return Config.langIDs;
            }
        }


        public static FillUp.VolumeUnits StandardVolumeUnit
        {
            get
            {
                if (cfm != null)
                {
                    // The enum is stored as its integer. With no manager, Litre is returned
                    // directly. With a manager, a missing key yields the member whose value is 0.
                    return (FillUp.VolumeUnits)cfm.Get("stdvolunit", 0).ValueAsInteger;
                } 
                else 
                {
                    return FillUp.VolumeUnits.Litre;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("stdvolunit", (int)value));
            }
        }

        public static Car.ConsumptionTypes StandardConsumptionType
        {
            get
            {
                if (cfm != null)
                {
                    return (Car.ConsumptionTypes)cfm.Get("stdconstype", (int)Car.ConsumptionTypes.LitersOn100km).ValueAsInteger;
                } 
                else 
                {
                    return Car.ConsumptionTypes.LitersOn100km;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("stdconstype", (int)value));
            }
        }

        public static Filter Filter
        {
            get
            {
                if (cfm != null)
                {
                    // The filter is stored as its ToStringDB text and parsed back with
                    // ParseStringDB. Null, empty or whitespace-only text gives a new default
                    // Filter.
                    string f = cfm.Get("filter").ValueAsString;
                    if (f != null && f.Trim().Length > 0)
                    {
                        return Filter.ParseStringDB(f);
                    }
                    else
                    {
                        return new Filter();
                    }
                } 
                else 
                {
                    return new Filter();
                }
            }
            set
            {
                cfm.Add(new ConfigItem("filter", value.ToStringDB()));
            }
        }

        public static Currency StandardCurrency
        {
            get
            {
                return Data.GetCurrency(0); //Standard-Currency is always the first in the list of Currencies
            }
            set
            {
                // The currency goes through Data.ResetCurrency, not the config store, so nothing
                // under this property is written to cfm.
                Data.ResetCurrency(value);
            }
        }

        public static string VersionLong
        {
            get
            {
                // With the current constants this gives "Version 6.4.0 [PL]". A whitespace-only
                // tag adds no brackets because of the Trim check.
                string v = "Version "+Config.version_major+"."+Config.version_minor+"."+Config.version_patch;

                if (Config.version_custom.Trim().Length > 0)
                {
                    v += " ["+Config.version_custom+"]";
                };

                return v;
            }
        }
        public static string VersionShort
        {
            get
            {
                // Same as VersionLong but with a "V" prefix, for example "V6.4.0 [PL]".
                string v = "V" + Config.version_major + "." + Config.version_minor + "." + Config.version_patch;

                if (Config.version_custom.Trim().Length > 0)
                {
                    v += " [" + Config.version_custom + "]";
                };

                return v;
            }
        }

        //--------------------------------

        public static string MonthToString(int month)
        {
            // Months are 1-based (1 is January), and any value outside 1 to 12 returns an empty
            // string. Each name passes through Translate, so the text follows the current target
            // language.
            switch (month)
            {
                case 1:
                    return Config.Language.Translate("January");
                case 2:
                    return Config.Language.Translate("February");
                case 3:
                    return Config.Language.Translate("March");
                case 4:
                    return Config.Language.Translate("April");
                case 5:
                    return Config.Language.Translate("May");
                case 6:
                    return Config.Language.Translate("June");
                case 7:
                    return Config.Language.Translate("July");
                case 8:
                    return Config.Language.Translate("August");
                case 9:
                    return Config.Language.Translate("September");
                case 10:
                    return Config.Language.Translate("October");
                case 11:
                    return Config.Language.Translate("November");
                case 12:
                    return Config.Language.Translate("December");
                default:
                    return "";
            }
        }

        public static string DayToString(int day)
        {
            // Days are 0-based starting at Sunday, which matches DayOfWeek's numbering, so
            // (int)date.DayOfWeek can be passed straight in. Other values return an empty string.
            switch(day) {
                case 0:
                    return Config.Language.Translate("Sunday");
                case 1:
                    return Config.Language.Translate("Monday");
                case 2:
                    return Config.Language.Translate("Tuesday");
                case 3:
                    return Config.Language.Translate("Wednesday");
                case 4:
                    return Config.Language.Translate("Thursday");
                case 5:
                    return Config.Language.Translate("Friday");
                case 6:
                    return Config.Language.Translate("Saturday");
                default:
                    return "";
            }
        }

        public delegate void CarChangedEventHandler();
        /// <summary>
        /// Backing delegate for CarChanged. Add and remove lock on the Config type so two threads
        /// subscribing at once cannot lose each other's handler.
        /// </summary>
        private static CarChangedEventHandler CarChangedCalls;
        public static event CarChangedEventHandler CarChanged
        {
            add
            {
                lock (typeof(Config))
                {
                    CarChangedCalls += value;
                }
            }
            remove
            {
                lock (typeof(Config))
                {
                    CarChangedCalls -= value;
                }
            }
        }
        public static int ActiveCarID
        {
            get
            {
                if (cfm != null)
                {
                    // A stored index counts only while it points into Data's car list. With 3
                    // cars, stored values 0 to 2 are returned, while 3 or -1 fall through.
                    int id = cfm.Get("activecarid", -1).ValueAsInteger;

                    if (Data.CarCount > 0 && id >= 0 && id < Data.CarCount)
                    {
                        return id;
                    }
                }
                // A missing or out-of-range index is overwritten with -1 in the store, and -1 is
                // returned.
                cfm.Add(new ConfigItem("activecarid", -1));
                return -1;
            }
            set
            {
                bool changed = false;
                // The comparison goes through the getter, so it sees the validated index rather
                // than the raw stored one. With 3 cars and 5 stored, the getter reports -1, so
                // setting -1 raises no event.
                if (ActiveCarID != value)
                {
                    changed = true;
                }
                cfm.Add(new ConfigItem("activecarid", value));
                if (changed)
                {
                    if (Config.CarChangedCalls != null)
                    {
                        // Handlers run synchronously after the new id is stored, so any handler
                        // that reads ActiveCarID sees the new value.
                        Config.CarChangedCalls();
                    }
                }
            }
        }
        public static Car ActiveCar
        {
            get
            {
                // Each ActiveCarID read here re-validates against the current car count, so a
                // deleted car cannot leave a stale index in use.
                if (Data.CarCount > 0 && ActiveCarID >= 0 && ActiveCarID < Data.CarCount)
                {
                    return Data.GetCar(ActiveCarID);
                }
                else if (Data.CarCount > 0)
                {
                    // When cars exist but no valid index is stored, the first car becomes active.
                    // This raises CarChanged, because the id moves from -1 to 0, and the recursive
                    // read then takes the first branch.
                    ActiveCarID = 0;
                    return ActiveCar;
                }
                return null;
            }
        }

        //--------------------------------

        public static int LastTabID
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("lasttabid", 0).ValueAsInteger;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("lasttabid", value));
            }
        }

        public static bool AutoUpdateEnabled
        {
            get
            {
                if (cfm != null)
                {
                    // The two defaults differ: with no manager this returns true, but a missing
                    // key in a loaded store gives false.
                    return cfm.Get("autoupdate", false).ValueAsBoolean;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("autoupdate", value));
            }
        }

        public static bool AutoBackupEnabled
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("autobackup", false).ValueAsBoolean;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("autobackup", value));
            }
        }

        public static string AutoBackupFilename
        {
            get
            {
                // The default backup file sits in the directory of the executing assembly's first
                // module. A stored "autobackupfn" value takes precedence.
                string f = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager_AutoBackup.AMB";
                if (cfm != null)
                {
                    return cfm.Get("autobackupfn", f).ValueAsString;
                }
                else
                {
                    return f;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("autobackupfn", value));
            }
        }

        public static bool StartMaximized
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("startmax", true).ValueAsBoolean;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("startmax", value));
            }
        }

        public static DateTime StartDateTime
        {
            get
            {
                // Trial start time. When no value is stored, DateTime.Now is the fallback, so that
                // read counts as day zero of the trial.
                return cfm.Get("sdt", DateTime.Now).ValueAsDateTime;
            }
            set
            {
                cfm.Add(new ConfigItem("sdt", value));
            }
        }

        public static string RegistrationCode
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("regcode", "").ValueAsString;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                cfm.Add(new ConfigItem("regcode", value));
            }
        }
        
        public static string Ownername
        {
            get
            {
                #region Get Ownername from Smaprtphone/PPC Registry
                // Reads the device owner value from the current user's registry as raw bytes. Any
                // exception, including the one thrown when the subkey is missing and OpenSubKey
                // returns null, ends in an empty string.
                try
                {
                    byte[] arr;
                    string strOwnerName = "";

                    arr = (byte[])Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner").GetValue("Owner");

                    if (arr != null) {
                                        bool stop = true;
                                        bool last_zero = false;
                                        // The scan runs over indexes 0 to 72 and turns each
                                        // nonzero byte into one char. A single zero is skipped,
                                        // and two zeros in a row end the scan. For example, bytes
                                        // 41 00 42 00 00 00 give "AB".
                                        for (int i = 0; stop && i <= 72; i++)
                                            if (arr[i] == (byte)0x00 && last_zero)
                                                stop = false;
                                            else if (arr[i] == (byte)0x00)
                                            {
                                                last_zero = true;
                                            }
                                            else
                                            {
                                                last_zero = false;
                                                strOwnerName += (char)arr[i];
                                            }

                                        return strOwnerName.Trim();
                    };
                }
                catch (Exception) { };
                
                #endregion
                
                return "";
            }
        }

        public static bool IsRegistered {
            get
            {
                string calccode;
                
                // The "WMM" build counts as registered without looking at any code.
                if (version_custom.Equals("WMM"))
                {
                    return true;
                }

                // A five-character code is compared with the result of RPNCodeEvaluator applied to
                // the owner name. The formula has every "M" replaced by 6 and every "P" by prodid.
                if (RegistrationCode.Length == 5) { //altes Registrationscode-Format
                    try {
                    calccode = "M M * M M c * * + c c * + i key * + P P * + M P M * * + M M * +";
                    calccode = calccode.Replace("M", "6").Replace("P", Config.prodid);

                    calccode = RPNCodeEvaluator.CalculateCode(Ownername, calccode);
                    return (RegistrationCode.Equals(calccode));
                    } catch (Exception)
                    {
                    }
                }
                else //neues Registrationscode-Format (ab v5.3)
                {
                    try
                    {
                        int i4progid = Config.ProgramID;
                        int i4ver = int.Parse(Config.version_major);

                        // After removing dashes, the code is read as fixed-width digit fields: 0-1
                        // user, 2-3 program id, 4 type, 5-9 and 10-14 two numbers, 15-19 check
                        // value. Shorter codes or non-digits throw, and the catch leads to false.
                        string regCode = RegistrationCode.Replace("-", "");

                        int i4user = int.Parse(regCode.Substring(0, 2));
                        int i4progid2 = int.Parse(regCode.Substring(2, 2));

                        if (i4progid2 != i4progid)
                            return false;

                        int i4type = int.Parse(regCode.Substring(4, 1));

                        string f1 = regCode.Substring(5, 5);
                        string f2 = regCode.Substring(10, 5);

                        int n1 = int.Parse(f1);
                        int n2 = int.Parse(f2);
                        int n3 = int.Parse(regCode.Substring(15, 5));

                        calccode = "V V * V V c * * + c c * + i key * + YY YY * + V YY V * * + V V * +";
                        calccode = calccode.Replace("V", i4ver + "").Replace("YY", i4progid + "").Replace("XX", i4user + "");

                        // The evaluator input is n1 minus type times version, written as text,
                        // followed by n2 plus type times version. For type 2, version 6, n1 12345
                        // and n2 00100, that is "12333" + "112" = "12333112". The evaluator's
                        // result must parse as an int equal to n3.
                        int i5 = int.Parse(RPNCodeEvaluator.CalculateCode((n1 - i4type * i4ver) + "" + (n2 + i4type * i4ver), calccode));
                        if (i5 == n3)
                        {
                            return true;
                        }
                        else {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return false;
            }
        }

        public static bool ShowUnregisteredMessage()
        {
            if (!Config.IsRegistered)
            {
                // Only an unregistered run shows this Yes/No box with the remaining days filled in
                // for <X>. True means the user chose to enter a key. Registered runs and a "No"
                // answer return false.
                if (MessageBox.Show(Config.Language.Translate("Your are using the unregistered demoversion. You have <X> of 10 days left in you trial periode. Do you want to enter a registration key now?").Replace("<X>", Config.TrialDaysLeft + ""), Config.Language.Translate("Demoversion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        private static int TrialDaysLeft {
            get
            {
                // A start 3 days and 5 hours ago gives Days = 3, so 7 days are left. Nothing
                // clamps the result, so it goes negative once more than 10 whole days have passed.
                return 10 - (DateTime.Now - Config.StartDateTime).Days;
            }
        }

        public static bool EffectSoundsEnabled
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("effectsounds", true).ValueAsBoolean;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("effectsounds", value));
            }
        }

        public static bool TouchVibrateEnabled
        {
            get
            {
                if (cfm != null)
                {
                    return cfm.Get("touchvibratenabled", true).ValueAsBoolean;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                cfm.Add(new ConfigItem("touchvibratenabled", value));
            }
        }

        public static string PathToDB
        {
            get
            {
                if (cfm != null)
                {
                    // The default folder ends in a backslash, so callers can append
                    // Data.dbfilename directly to build the database path.
                    return cfm.Get("pathtodb", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\").ValueAsString;
                }
                else
                {
                    return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
                }
            }
            set
            {
                // The value must be non-empty, because Substring reads its last character. A
                // trailing backslash is added when missing, to keep the same form as the default.
                if (value.Substring(value.Length - 1, 1).CompareTo("\\") != 0)
                {
                    value = value + "\\";
                }

                try
                {
                    // Any existing database file is moved from the old folder to the new one
                    // before the new path is stored. If the move throws, the catch swallows it and
                    // the stored path stays as it was.
                    if (File.Exists(Config.PathToDB + Data.dbfilename))
                    {
                        File.Move(Config.PathToDB + Data.dbfilename, value + Data.dbfilename);
                    }
                    cfm.Add(new ConfigItem("pathtodb", value));
                }
                catch (Exception)
                {
                }
            }
        }

        public static void Load() {
            // firststart depends only on whether the cfg file exists next to the executable before
            // loading.
            if (!File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager.cfg"))
            {
                firststart = true;
            }
            else
            {
                firststart = false;
            }

            if (cfm == null)
            {
                cfm = new ConfigManager(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager.cfg");
            }

            try
            {
                // A failed load keeps the already created manager and only marks firststart, so
                // later reads and writes still go through cfm.
                cfm.Load(true);
            }
            catch (Exception)
            {
                firststart = true;
            }

            // The translator is rebuilt after loading, so the LangID passed in reflects the stored
            // language. The three embedded streams are then registered under EN, DE and IT.
            Config.Language = new LanguageManager("EN", Config.LangID);
            Config.Language.AddTranslation("EN", Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_core._translations.EN"));
            Config.Language.AddTranslation("DE", Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_core._translations.DE"));
            Config.Language.AddTranslation("IT", Assembly.GetExecutingAssembly().GetManifestResourceStream("AutoManager_core._translations.IT"));
        }

        public static void Save() {
            // When no manager exists yet, one is created for the cfg path and nothing is written.
            // Otherwise the existing manager saves with true.
            if (cfm == null)
            {
                cfm = new ConfigManager(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager.cfg");
            }
            else
            {
                cfm.Save(true);
            }
        }
    }
}
