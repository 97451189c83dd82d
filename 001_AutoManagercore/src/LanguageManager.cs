/*
 * Two independent translation mechanisms live here. An instance holds line-aligned tables keyed by
 * language ID, filled through AddTranslation; Translate finds the text's line in the source table
 * and returns the same line of the target table. The static side works differently.
 * LoadLocalizations reads an embedded semicolon-separated resource into six parallel lists.
 * GetText then looks up English text, picks the column for ConfigManager.MyLanguage, and replaces
 * the <WEBSITE> placeholder with GetWebsite's result. GetText returns English until
 * LoadLocalizations has filled the lists.
 */
using System;
using System.Collections;
using System.Reflection;

namespace AutoManager_core
{
	public class LanguageManager
	{
		/// <summary>
		/// The six lists are parallel: entry i of each comes from the same resource row, so an
		/// index found in langEN selects the matching translation in every other list.
		/// </summary>
		static private ArrayList langEN = new ArrayList();
		static private ArrayList langDE = new ArrayList();
		static private ArrayList langFR = new ArrayList();
		static private ArrayList langNL = new ArrayList();
		static private ArrayList langES = new ArrayList();
		static private ArrayList langIT = new ArrayList();

		private string sourceID = "EN";
		private string targetID = "EN";
		/// <summary>
		/// Maps a language ID to its lines; calling AddTranslation again with the same ID replaces
		/// the earlier table.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string[]> tables = new System.Collections.Generic.Dictionary<string, string[]>();

		public LanguageManager()
		{
		}

		/// <summary>
		/// Translates from the language sourceID into targetID, once their tables are added.
		/// </summary>
		public LanguageManager(string sourceID, string targetID)
		{
			this.sourceID = sourceID;
			this.targetID = targetID;
		}

		/// <summary>
		/// Adds the table of a language: UTF-8 text, one entry a line, each on the same line
		/// number as in every other table. A null stream adds nothing.
		/// </summary>
		public void AddTranslation(string langID, System.IO.Stream table)
		{
			if (table == null)
			{
				return;
			}
			using (System.IO.StreamReader sr = new System.IO.StreamReader(table, System.Text.Encoding.UTF8))
			{
				// Removing "\r" makes CRLF and LF files split alike; a trailing newline leaves a
				// final empty entry, e.g. "Yes\r\nNo\r\n" becomes ["Yes","No",""].
				tables[langID] = sr.ReadToEnd().Replace("\r", "").Split('\n');
			}
		}

		public void SetTargetID(string langID)
		{
			targetID = langID;
		}

		/// <summary>
		/// The target's line on which the source table holds this text; the text itself when it is
		/// not in the source table, has no target line, or the target is the source.
		/// </summary>
		public string Translate(string text)
		{
			string[] source;
			string[] target;
			// A missing source or target table is not an error; the text passes through unchanged.
			if (targetID == sourceID || !tables.TryGetValue(sourceID, out source) || !tables.TryGetValue(targetID, out target))
			{
				return text;
			}
			// Matching is exact and case-sensitive, and when a text appears on several source
			// lines the first one wins.
			int index = Array.IndexOf(source, text);
			if (index < 0 || index >= target.Length || target[index].Length == 0)
			{
				return text;
			}
			return target[index];
		}

		static public bool LoadLocalizations()
		{
			bool success = true;
			// Fresh lists keep a reload from appending to earlier rows; if loading fails, only the
			// rows read before the failure remain.
			langEN = new ArrayList();
			langDE = new ArrayList();
			langFR = new ArrayList();
			langNL = new ArrayList();
			langES = new ArrayList();
			langIT = new ArrayList();
			string line = "";
			try
			{
				System.IO.StreamReader stream_reader;
				Assembly asm = Assembly.GetExecutingAssembly();
				// If the resource is absent, the null stream makes the StreamReader constructor
				// throw, which the outer catch turns into a false result.
				stream_reader = new System.IO.StreamReader(asm.GetManifestResourceStream("AutoManager_core.localizations.csv"), System.Text.Encoding.Default);
				string sep = ";";
				string[] strarr = null;				
				while ((line = stream_reader.ReadLine()) != null)
				{
					if (line.Trim().Length > 0)
					{
						try
						{
							// Columns are fixed in the order EN;DE;FR;NL;ES;IT; fields past the
							// sixth are ignored, and rows with fewer fields are skipped so the
							// lists stay equal in length.
							strarr = line.Split(sep.ToCharArray());
							if (strarr.Length < 6) continue;
							langEN.Add(strarr[0]);
							langDE.Add(strarr[1]);
							langFR.Add(strarr[2]);
							langNL.Add(strarr[3]);
							langES.Add(strarr[4]);
							langIT.Add(strarr[5]);
						}
						catch (Exception) { }
					}
				}
				stream_reader.Close();
			}
			catch (Exception)
			{
				success = false;
			}
			return success;
		}
				
		static public string GetText(string englishtext)
        {
            string translatedString = englishtext;
            try
		    {
			    int index = -1;
				// With English selected the search is skipped, index stays -1, and the English
				// text is returned with only the placeholder replaced.
				if (ConfigManager.MyLanguage != ConfigManager.Language.English)
				{
					for (int i = 0; i < langEN.Count; i++)
					{
						if (((string)langEN[i]).CompareTo(englishtext) == 0) 
						{
							index = i;
							// Setting i to Count ends the loop at the first matching row.
							i = langEN.Count;
						}
					}
				}
				if (index == -1) return englishtext.Replace("<WEBSITE>", GetWebsite());
                // A language value with no branch below leaves translatedString as the English
                // text.
                if (ConfigManager.MyLanguage == ConfigManager.Language.German) translatedString = (string)langDE[index];
                if (ConfigManager.MyLanguage == ConfigManager.Language.French) translatedString = (string)langFR[index];
                if (ConfigManager.MyLanguage == ConfigManager.Language.Dutch) translatedString = (string)langNL[index];
                if (ConfigManager.MyLanguage == ConfigManager.Language.Spanish) translatedString = (string)langES[index];
                if (ConfigManager.MyLanguage == ConfigManager.Language.Italian) translatedString = (string)langIT[index];
		    }
		    catch(Exception)
		    {
			    return englishtext.Replace("<WEBSITE>", GetWebsite());
		    }
            // An empty or whitespace-only cell falls back to the English text, so gaps in the
            // resource never show blank labels.
            if (translatedString.Trim().Length == 0) return englishtext.Replace("<WEBSITE>", GetWebsite());
            return translatedString.Replace("<WEBSITE>", GetWebsite());

		}

        /// <summary>
        /// Editions flagged by IsPLEdition get a language-specific shop link ending in the product
        /// ID; other editions get the vendor site, with a separate one for German.
        /// </summary>
        static public string GetWebsite()
        {
            if (ConfigManager.IsPLEdition)
            {
                switch (ConfigManager.MyLanguage)
                {
                    case ConfigManager.Language.German: return "http://shop-de.example/" + ConfigManager.prodid_PL;
                    case ConfigManager.Language.French: return "http://shop-fr.example/" + ConfigManager.prodid_PL;
                    case ConfigManager.Language.Italian: return "http://shop-it.example/" + ConfigManager.prodid_PL;
                    case ConfigManager.Language.Spanish: return "http://shop-es.example/" + ConfigManager.prodid_PL;
                    case ConfigManager.Language.Dutch: return "http://shop-nl.example/" + ConfigManager.prodid_PL;
                    case ConfigManager.Language.English: return "http://shop.example/" + ConfigManager.prodid_PL;
                    default: return "http://shop-de.example/" + ConfigManager.prodid_PL;

                }
            }
            if (ConfigManager.MyLanguage == ConfigManager.Language.German) return "http://www.vendor-de.example";
            return "http://www.vendor.example";
        }

        /// <summary>
        /// Expects 1 to 12; any other value yields an untranslated "?".
        /// </summary>
        static public string GetMonth(int month)
        {
            switch (month)
            {
                case 1: return GetText("January");
                case 2: return GetText("February");
                case 3: return GetText("March");
                case 4: return GetText("April");
                case 5: return GetText("May");
                case 6: return GetText("June");
                case 7: return GetText("July");
                case 8: return GetText("August");
                case 9: return GetText("September");
                case 10: return GetText("October");
                case 11: return GetText("November");
                case 12: return GetText("December");
                default: return "?";
            }
        }
        /// <summary>
        /// Numbering starts at Sunday = 0, the same as System.DayOfWeek, so (int)date.DayOfWeek can
        /// be passed directly.
        /// </summary>
        static public string GetDayOfWeek(int dow)
        {
            switch (dow)
            {
                case 0: return GetText("Sunday");
                case 1: return GetText("Monday");
                case 2: return GetText("Tuesday");
                case 3: return GetText("Wednesday");
                case 4: return GetText("Thursday");
                case 5: return GetText("Friday");
                case 6: return GetText("Saturday");
                default: return "?";
            }
        }


	}
}
