namespace AutoManager_core
{
	using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Reflection;
    using MASPware;

	/// <summary>
	/// ConfigManager ist n Objekt zur Verwaltung und Persistierung der Konfiguration von AutoManager.
	/// </summary>
	public class ConfigManager
	{
        /// <summary>
        /// Represents the languages that are possible within AutoManager.
        /// </summary>
        public enum Language
        {
            German, English, French, Dutch, Italian, Spanish
        }
        static string prodid = "2707";
        public static string prodid_PL = "21743";
        public static string version_major = "5";
        public static string version_minor = "1";
        public static string version_custom = "";
        public static int LastVehicleID = -1;
		/// <summary>
		/// Contains the current language. Default is English.
		/// </summary>
		public static Language MyLanguage = Language.English;
        /// <summary>
        /// Contains standard volume unit for each entered amount of fuel.
        /// </summary>
        public static FillUp.VolumeUnits StandardVolumeUnit = FillUp.VolumeUnits.Litre;
        /// <summary>
        /// Contains standard consumption unit for entering.
        /// </summary>
        public static Car.ConsumptionTypes StandardConsumptionType = Car.ConsumptionTypes.LitersOn100km;
        /// <summary>
        /// This <c>Filter</c> object describes the criteria by which the current search is ruled.
        /// </summary>
        public static Filter Filter = new Filter();
        public static Currency StandardCurrency
        {
            // No currency is stored in this class, so both reading and writing go through
            // Data.
            get { return Data.GetCurrency(0); }
            set { Data.ResetCurrency(value); }
        }
        public static void SetStandardCurrency(int id)
        {
        }
		/// <summary>
		/// Contains the AutoManager registration key.
		/// </summary>
		public static string regcode = "-";
		/// <summary>
		/// Contains the owners name.
		/// </summary>
		public static string ownername = "";
		private const string RPNstring = "M M * M M c * * + c c * + i key * + P P * + M P M * * + M M * +";
		/// <summary>
		/// This is the folder of the executing assembly's first module, ending in a backslash. The
		/// default configuration file is read from and written to here.
		/// </summary>
		private static string homepath =System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
		private static string dbfile="AutoManager.cfg";
		private static string pathToDB=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
        /// <summary>
        /// Contains the path to the database.
        /// Since there needs to be additional checks and operations to change the database path, there is no simple field.
        /// You can set this property and get it back.
        /// </summary>
		public static string PathToDB
		{
			set {
                // The path must be non-empty, since an empty string makes Substring throw here,
                // before the try block. A missing trailing backslash is added so the file name can
                // be appended directly.
                if (value.Substring(value.Length - 1, 1).CompareTo("\\") != 0)
                {
                    value = value + "\\";
                }
                // The database file is moved into the new folder before the path is switched. If
                // the move throws, for example because the target file already exists, the error
                // is swallowed and the old path stays in force. If there is no database file at
                // the old location, only the path changes.
                try
                {
                    if (File.Exists(pathToDB + Data.dbfilename))
                        File.Move(pathToDB + Data.dbfilename, value + Data.dbfilename);
                    pathToDB = value;
                }
                catch (Exception)
                {}
            }
			get { return pathToDB; }
		}
        /// <summary>
        /// The path to the backup-file.
        /// </summary>
		public static string BackupFilename = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager-Backup.AMB";
        /// <summary>
        /// Should the automatic backup function (to file) be active?
        /// </summary>
		public static bool AutoBackup=false;
        /// <summary>
        /// The filename of the Autobackup file.
        /// </summary>
		public static string AutoBackupFilename=System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\AutoManager_AutoBackup.AMB";
		/// <summary>
		/// Last start of the program.
		/// </summary>
		public static DateTime LastStart;
        /// <summary>
        /// Should sounds be played for several actions?
        /// </summary>
		public static bool EffectSounds=true;
        /// <summary>
        /// Shows the unregistered message, which appears after pressing "save". Influenced by the registration status.
        /// </summary>
        public static void ShowUnregisteredMessage()
        {
            if (!IsRegistered)
            {
                MessageBox.Show(LanguageManager.GetText("You are using the fully functional demoversion of MASPware AutoManager. Only saving is disabled. To unlock this product, please acquire an unlock/registration key at <WEBSITE>"), LanguageManager.GetText("Demoversion restriction"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Determines whether AutoManager P/L (pocket-version) is active or not.
        /// </summary>
        public static bool IsPLEdition
        {
            get
            {
                // Only the exact, case-sensitive value "PL" enables this edition.
                if (ConfigManager.version_custom.CompareTo("PL")==0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Gets the long version that is all there is to know aboit program name and version 
        /// in one single string.
        /// </summary>
        public static string VersionLong
        {
            get
            {
                // With major "5", minor "1" and custom "PL", this gives "Version 5.1 [PL]". With
                // custom empty or whitespace, it gives "Version 5.1".
                string version_long = "Version " + ConfigManager.version_major + "." + ConfigManager.version_minor;
                if (ConfigManager.version_custom.Trim().Length>0)
                    version_long+=" [" + ConfigManager.version_custom + "]";
                return version_long;
            }
        }
        /// <summary>
        /// Gets the identification-code for the current language.
        /// </summary>
        public static string LanguageID
        {
            get
            {
                switch (ConfigManager.MyLanguage)
                { 
                    case Language.Dutch:
                        return "NL";
                    case Language.English:
                        return "EN";
                    case Language.French:
                        return "FR";
                    case Language.German:
                        return "DE";
                    case Language.Italian:
                        return "IT";
                    case Language.Spanish:
                        return "ES";
                    // This also covers integers loaded from the file that match no Language
                    // member.
                    default:
                        return "EN";
                }
            }
        }
        /// <summary>
        /// Calculates the RPN string.
        /// </summary>
        public static string RPN
        {
            get
            {
                // Every M becomes version_major and every P becomes prodid. Changing either value
                // changes the expected registration key.
                return ConfigManager.RPNstring.Replace("M", version_major).Replace("P", prodid);
            }
        }
        /// <summary>
        /// Should determine whether this is a fully registered program or not.
        /// </summary>
        public static bool IsRegistered
        {
            get
            {
                try
                {
                    // The key is recomputed from the owner name on every access. Any exception
                    // from the evaluator is treated as unregistered.
                    string newRegcode = RPNCodeEvaluator.CalculateCode(ConfigManager.ownername, ConfigManager.RPN);
                    // This is an exact, case-sensitive string match.
                    if (ConfigManager.regcode == newRegcode)
                        return true;
                    return false;
                }
                catch (System.Exception) 
                {
                    return false;
                }
            }
        }

        private string filePath;
        private System.Collections.Generic.List<ConfigItem> items = new System.Collections.Generic.List<ConfigItem>();

        /// <summary>
        /// A configuration kept in the file at filePath, in the format SaveConfigData writes: the
        /// header line, then one 'key';'value' row per item.
        /// </summary>
        public ConfigManager(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// The item of that key, or an empty one when the key is not set.
        /// </summary>
        public ConfigItem Get(string key)
        {
            return Get(key, "");
        }

        public ConfigItem Get(string key, string defaultValue)
        {
            return Find(key) ?? new ConfigItem(key, defaultValue);
        }

        public ConfigItem Get(string key, int defaultValue)
        {
            return Find(key) ?? new ConfigItem(key, defaultValue);
        }

        public ConfigItem Get(string key, bool defaultValue)
        {
            return Find(key) ?? new ConfigItem(key, defaultValue);
        }

        public ConfigItem Get(string key, DateTime defaultValue)
        {
            return Find(key) ?? new ConfigItem(key, defaultValue);
        }

        private ConfigItem Find(string key)
        {
            return items.Find(delegate (ConfigItem item) { return item.Key == key; });
        }

        /// <summary>
        /// Sets the item, replacing one of the same key.
        /// </summary>
        public void Add(ConfigItem newItem)
        {
            items.RemoveAll(delegate (ConfigItem item) { return item.Key == newItem.Key; });
            items.Add(newItem);
        }

        /// <summary>
        /// Reads the file, replacing the items. A missing file or a wrong header throws when
        /// reportErrors is set; rows that cannot be read are skipped.
        /// </summary>
        public void Load(bool reportErrors)
        {
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string l = sr.ReadLine();
                    if (l == null || l.Split(';')[0].Trim('\'').CompareTo("MASPware AutoManager Configuration") != 0)
                    {
                        throw new FormatException("wrong header");
                    }
                    items.Clear();
                    while ((l = sr.ReadLine()) != null)
                    {
                        string[] parts = l.Split(';');
                        if (parts.Length == 2)
                        {
                            Add(new ConfigItem(Core.PrepareStringFromLoad(parts[0].Trim('\'')), Core.PrepareStringFromLoad(parts[1].Trim('\''))));
                        }
                    }
                }
            }
            catch (Exception)
            {
                if (reportErrors)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes every item to the file; a failure throws when reportErrors is set.
        /// </summary>
        public void Save(bool reportErrors)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(filePath, false))
                {
                    sw.WriteLine("'MASPware AutoManager Configuration'");
                    foreach (ConfigItem item in items)
                    {
                        sw.WriteLine("'" + Core.PrepareForSave(item.Key) + "';'" + Core.PrepareForSave(item.ValueAsString) + "'");
                    }
                }
            }
            catch (Exception)
            {
                if (reportErrors)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// No parameters in sight.
        /// </summary>
		public static bool SaveConfigData()
		{
			return SaveConfigData(homepath,dbfile);
        }

		/// <summary>
		/// Saves the current configuration to a file. The filename and location can be defined by the parameters.
		/// </summary>
		/// <param name="dbpath">Path to the configuration file.</param>
		/// <param name="dbfilename">Filename of the configurationfile.</param>
		public static bool SaveConfigData(string dbpath,string dbfilename)
		{
            // Only "/" is tested here. A path that already ends in "\\" still gets "/" appended.
            if (dbpath.Substring(dbpath.Length - 1, 1).CompareTo("/") != 0)
            {
                dbpath = dbpath + "/";
            }
            StreamWriter sw = null;
            try
			{
				sw = new StreamWriter(dbpath + dbfilename, false);
				// The header line must come first, because LoadConfigData rejects any file whose
				// first line does not match it.
				sw.WriteLine("'MASPware AutoManager Configuration'");
				sw.WriteLine("'regcode';'" + Core.PrepareForSave(ConfigManager.regcode) + "'");
				sw.WriteLine("'dbpath';'" + Core.PrepareForSave(ConfigManager.pathToDB) + "'");
				// Enums are stored as their integer values, and loading casts them back without a
				// range check. The numeric order of Language, VolumeUnit and ConsumptionType must
				// therefore stay stable.
				sw.WriteLine("'lang';'" + Core.PrepareForSave((int)ConfigManager.MyLanguage) + "'");
				sw.WriteLine("'EffectSounds';'" + Core.PrepareForSave(ConfigManager.EffectSounds) + "'");
				sw.WriteLine("'LastVID';'" + Core.PrepareForSave(ConfigManager.LastVehicleID) + "'");
                sw.WriteLine("'AB';'" + Core.PrepareForSave(ConfigManager.AutoBackup) + "'");
				sw.WriteLine("'ABfn';'" + Core.PrepareForSave(ConfigManager.AutoBackupFilename) + "'");
				sw.WriteLine("'Bfn';'" + Core.PrepareForSave(ConfigManager.BackupFilename) + "'");
				sw.WriteLine("'stdVU';'" + Core.PrepareForSave((int)ConfigManager.StandardVolumeUnit) + "'");
				sw.WriteLine("'stdCT';'" + Core.PrepareForSave((int)ConfigManager.StandardConsumptionType) + "'");
                sw.WriteLine(ConfigManager.StandardCurrency.ToStringDB());
                sw.WriteLine(ConfigManager.Filter.ToStringDB());
				sw.Close();
                
				return true;
			}
			catch (Exception)
			{
				if (sw != null) sw.Close();
				return false;
			}
		}

		/// <summary>
		/// No parameters in sight.
		/// </summary>
		public static bool LoadConfigData()
		{
			return LoadConfigData(homepath,dbfile);
		}

		/// <summary>
		/// Loads configuration data from a file. The filename and location can be set by the parameters.
		/// </summary>
		public static bool LoadConfigData(string dbpath,string dbfilename)
		{
			if (dbpath.Substring(dbpath.Length-1,1).CompareTo("/")!=0) {
				dbpath=dbpath + "/";
			}
            try
            {
                if (File.Exists(dbpath + dbfilename))
                {
                    StreamReader sr = new StreamReader(dbpath + dbfilename);
                    string delimStr = ";";
	                string [] tmpStr = null;
                    string l = sr.ReadLine();
                    if (l != null)
                    {
                        tmpStr = l.Split(delimStr.ToCharArray());
                        // Only the first field of the first line is checked. A file with a
                        // different header, or an empty file, is rejected and every setting keeps
                        // its current value.
                        if (tmpStr[0].Trim(new char[] { '\'' }).CompareTo("MASPware AutoManager Configuration") != 0)    // wrong header
                        {
                            sr.Close();
                            return false;
                        }
                    }
                    else
                    {
                        sr.Close();
                        return false;
                    }
                    // reading continues from second line
                    while ((l = sr.ReadLine()) != null)
                    {
                        // Each line is parsed on its own. A malformed line or a failed conversion
                        // leaves that one setting unchanged, and the remaining lines are still
                        // read.
                        try
                        {
                            tmpStr = l.Split(delimStr.ToCharArray());
                            string header = tmpStr[0].Trim(new char[] { '\'' });
                            // Keys not listed here are silently skipped, so lines written by other
                            // builds do not stop loading.
                            switch (header)
                            {
                                case "regcode": ConfigManager.regcode = Core.PrepareStringFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;                // regcode
                                // This assigns the backing field directly, bypassing the PathToDB
                                // setter, so loading never moves the database file.
                                case "dbpath": ConfigManager.pathToDB = Core.PrepareStringFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;             // dbpath
                                case "lang": ConfigManager.MyLanguage = (Language)Core.PrepareIntegerFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;   // lang
                                case "EffectSounds": ConfigManager.EffectSounds = Core.PrepareBoolFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;      // EffectSounds
                                case "AB": ConfigManager.AutoBackup = Core.PrepareBoolFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;        // AutoBackup
                                case "ABfn": ConfigManager.AutoBackupFilename = Core.PrepareStringFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;     // AutoBackupFilename
                                case "Bfn": ConfigManager.BackupFilename = Core.PrepareStringFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;        // BackupFilename
                                case "LastVID": ConfigManager.LastVehicleID = Core.PrepareIntegerFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;        // LastVehicleID
                                case "stdVU": ConfigManager.StandardVolumeUnit = (FillUp.VolumeUnits)Core.PrepareIntegerFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;        // StandardVolumeUnit
                                case "stdCT": ConfigManager.StandardConsumptionType = (Car.ConsumptionTypes)Core.PrepareIntegerFromLoad(tmpStr[1].Trim(new char[] { '\'' })); break;        // StandardConsumptionType
                                // The currency and filter lines are handed over whole, because
                                // their own parsers read the full line rather than the split
                                // fields.
                                case "CURRENCY": ConfigManager.StandardCurrency = Currency.ParseStringDB(l); break;
                                case "FILTER": ConfigManager.Filter = Filter.ParseStringDB(l); break;
                            }
                        }
                        catch (Exception) { }
                    }
                    sr.Close();
                    return true;
                }
                // A missing configuration file counts as success, and the compiled-in defaults
                // stay in effect.
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
