using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common.logging;
using System.Reflection;
using System.IO;
using System.Resources;
using System.ComponentModel;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.serializing;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person
{
    /// <summary>
    /// Namensmechanismus
    /// </summary>
    public partial class NameMachine
    {
        /// <summary>
        /// Both files must be present together, in the same directory, for that directory to be
        /// chosen.
        /// </summary>
        private const string userDbFilename = "nam_dict.usr";
        private const string globalDbFilename = "names.glb";
        private static readonly ILog log = LogManager.Instance.GetLogger(typeof(NameMachine));
        private static string aFilePath;
        private string anExtendedTextToParse; 
        /// <summary>
        /// Lazy singleton without locking; concurrent first access can create more than one
        /// instance.
        /// </summary>
        private static NameMachine instance;
        /// <summary>
        /// Keyed by region or group name, for example "EXT" holds the names the user added.
        /// </summary>
        private readonly Dictionary<string, List<NameInfo>> namesOrd = new Dictionary<string, List<NameInfo>>();
        private readonly Dictionary<string, List<NameInfo>> namesUni = new Dictionary<string, List<NameInfo>>();
        private int aFrequencyFilter;
        /// <summary>
        /// Null means no country filter is active.
        /// </summary>
        private Country? aCountryFilter = null;

        /// <summary>
        /// Lädt die Dictionary-Dateien aus dem gefundenen Verzeichnis (Marker: aktuelles Verzeichnis)
        /// </summary>
        private NameMachine()
            : this(NameMachine.FilePathUserDatabase == "useCurrentDirectory" ? string.Empty : NameMachine.FilePathUserDatabase)
        {
        }

        /// <summary>
        /// Lädt die globale Datei und die Benutzerdatei aus dem angegebenen Verzeichnis
        /// </summary>
        internal NameMachine(string directory)
        {
            this.Load(Path.Combine(directory, NameMachine.globalDbFilename), null);
            this.Load(Path.Combine(directory, NameMachine.userDbFilename), "EXT");
        }

        /// <summary>
        /// Instance for singleton pattern
        /// </summary>
        public static NameMachine Instance
        {
            get
            {
                if (NameMachine.instance == null)
                {
                    NameMachine.instance = new NameMachine();
                }
                return NameMachine.instance;
            }
        }

        /// <summary>
        /// Alle bekannten, unterstützten Länder
        /// </summary>
        public IEnumerable<string> Countries
        {
            get
            {
                // Yields only the enum values that also occur as a key, compared case-sensitively,
                // so countries without loaded names are left out.
                foreach (Country item in Enum.GetValues(typeof(Country)))
                {
                    if (this.namesOrd.Any(entry => entry.Key.Equals(item.ToString(), StringComparison.Ordinal)))
                    {
                        yield return item.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Anzahl der Namen
        /// </summary>
        public int CountNames
        {
            get
            {
                // Sums list lengths; a name listed under several keys is counted once per key.
                return this.namesOrd.Values.Sum(list => list.Count);
            }
        }

        /// <summary>
        /// Frequenzfilter - alle Namen, die mindestens die eingestellte Frequenz haben
        /// </summary>
        public int FilterFrequency
        {
            get
            {
                return this.aFrequencyFilter;
            }
            set
            {
                this.aFrequencyFilter = value;
            }
        }

        /// <summary>
        /// Länderfilter - alle Namen, die für die eingestellten Länder gelten. Null setzt den Filter außer Kraft.
        /// </summary>
        public Country? FilterCountry
        {
            get
            {
                return this.aCountryFilter;
            }
            set
            {
                this.aCountryFilter = value;
            }
        }

        /// <summary>
        /// Alle bekannten Namen ungeordnet, Unicode und language wurden entfernt, aber special charakters bleiben
        /// </summary>
        public IEnumerable<string> AllNames
        {
            get
            {
                // Names can repeat across lists, and no deduplication takes place.
                foreach (var nameList in this.namesOrd.Values)
                {
                    foreach (var name in nameList)
                    {
                        yield return name.Name; 
                    }
                }
            }
        }

        /// <summary>
        /// Alle zusätzlich vom Benutzer definierten Namen aus der Nam. Datenbank
        /// </summary>
        /// <value>The user extended names.</value>
        public IEnumerable<string> UserExtendedNames
        {
            get
            {
                if (this.namesOrd.ContainsKey("EXT"))
                {
                    foreach (NameInfo n in this.namesOrd["EXT"])
                    {
                        yield return n.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Alle Namen in Unicode registriert (keine special charakters)
        /// </summary>
        public IEnumerable<string> AllUniCodeNames
        {
            get
            {
                foreach (var nameList in this.namesUni.Values)
                {
                    foreach (var name in nameList)
                    {
                        yield return name.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Namen mit gefilterter Namensfrequenz
        /// </summary>
        public IEnumerable<string> NamesWithFilteredFrequency
        {
            get
            {
                foreach (var nameList in this.namesOrd.Values)
                {
                    foreach (var name in nameList)
                    {
                        // Uses >= with no check for zero, so a filter of 0 lets every name with a
                        // frequency of 0 or more pass.
                        if (name.GlobalFrequency >= this.FilterFrequency)
                        {
                            yield return name.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Namen für das eingestellte Land (International und HEX werden immer mitgeliefert)
        /// </summary>
        public IEnumerable<string> NamesOfFilteredCountry
        {
            get
            {
                // With no country filter set, this yields nothing at all, unlike NamesFiltered,
                // which then returns every name.
                if (this.aCountryFilter != null)
                {
                    foreach (var list in this.namesOrd)
                    {
                        foreach (var name in list.Value)
                        {
                            // BelongsToRegion(null) appears to match names that count for every
                            // region, so those are always included, as are the user's names (EXT).
                            if ((name.BelongsToRegion(this.aCountryFilter) || name.BelongsToRegion(null) || list.Key == "EXT"))
                            {
                                yield return name.Name;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Namen anhand der aktuellen Filter
        /// </summary>
        public IEnumerable<string> NamesFiltered
        {
            get
            {
                // Filters are applied lazily and combined with AND. Example: a frequency filter of
                // 5 and a country filter of Italy return names with a frequency of at least 5 that
                // belong to Italy or to no particular region. The user's names (EXT) always come.
                IEnumerable<NameMachine.NameInfo> names = this.namesOrd.Where(list => list.Key != "EXT").SelectMany(list => list.Value);

                // Zero or a negative value switches the frequency filter off here.
                if (this.aFrequencyFilter > 0)
                {
                    names = names.Where(name => name.GlobalFrequency >= this.aFrequencyFilter);
                }

                if (this.aCountryFilter != null)
                {
                    names = names.Where(name => name.BelongsToRegion(null) || name.BelongsToRegion(this.aCountryFilter));
                }

                foreach (string item in names.Select(name => name.Name).Concat(this.UserExtendedNames))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Sucht den richtigen Pfad für die Dictionary-Dateien
        /// </summary>
        private static string FilePathUserDatabase
        {
            get
            {
                // The result is cached in a static field, so the file lookup runs only once per
                // process.
                if (string.IsNullOrEmpty(NameMachine.aFilePath))
                {
                    string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;

                    // The assembly directory is preferred. The current directory counts only when
                    // both files are present there.
                    if (File.Exists(path + NameMachine.globalDbFilename) &&
                        File.Exists(path + NameMachine.userDbFilename))
                    {
                        NameMachine.aFilePath = path;
                    }
                    else if (File.Exists(NameMachine.globalDbFilename) &&
                             File.Exists(NameMachine.userDbFilename))
                    {
                        // A marker string is stored here instead of a real path; any code reading
                        // it must handle this value.
                        NameMachine.aFilePath = "useCurrentDirectory";
                    }
                    else
                    {
                        NameMachine.log.DebugFormat("The configuration file of the NameMachine were not found");

                        // Even when no files are found, the assembly directory is cached, so the
                        // lookup is never repeated.
                        NameMachine.aFilePath = path;
                    }
                }
                return NameMachine.aFilePath;
            }
        }

        /// <summary>
        /// Liest eine Dictionary-Datei. Eine Zeile je Name, feste Spalten (ab 1 gezählt):
        ///   1-2   Geschlechtscode: M, 1M, ?M, F, 1F, ?F, ? (die ersten Werte von Gender in dieser Reihenfolge)
        ///   4-23  der Name (rechts mit Leerzeichen aufgefüllt)
        ///   24-78 ein Häufigkeitszeichen je Land in der Reihenfolge von Country: Leerzeichen keine,
        ///         1-9 und A-D steigend; fehlende Spalten am Zeilenende gelten als Leerzeichen
        /// Zeilen, die mit # beginnen, sind Kommentare. Die Namen kommen unter den Schlüssel key, ohne
        /// key unter das Land, in dem sie am häufigsten sind (Others, wenn keins angegeben ist).
        /// </summary>
        private void Load(string file, string key)
        {
            // A missing file has already been logged by FilePathUserDatabase.
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                NameInfo info = new NameInfo(line, false);
                string region = key ?? info.MostFrequentCountry.ToString();
                NameMachine.Add(this.namesOrd, region, info);
                NameMachine.Add(this.namesUni, region, new NameInfo(line, true));
            }
        }

        private static void Add(Dictionary<string, List<NameInfo>> names, string key, NameInfo info)
        {
            if (!names.TryGetValue(key, out List<NameInfo> list))
            {
                names[key] = list = new List<NameInfo>();
            }
            list.Add(info);
        }

        /// <summary>
        /// A frequency in worldwide spoken names (given names)
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "will be user in future")]
        public partial class NameInfo
        {
            /// <summary>
            /// Some entries appear twice; a membership test gives the same result with or without
            /// the duplicates.
            /// </summary>
            private static readonly string[] SpecialChars = new string[] { "+", "*", "é", "å", "ä", "ö", "ü", "í", "ó", "á", "ñ", "ř", "ů", "ž", "č", "ą", "þ", "ß", "ı", "ğ", "ș", "ț", "ē", "š", "è", "ŵ", "ŷ", "â", "à", "ù", "-", "ô", "À", "Ä", "ù", "ě", "`", " ", "ŕ", "ł", "ď", "ś", "ß", "æ", "ý", "ň", "ō", "ŝ", "ż", "ë", "œ", "Ë", "ï", "ǧ", "ș", "ż"};

            private string aName;
            private List<string> aLongNames;
            private List<string> aShortNames;
            private readonly int[] aRegionProbability;
            private string aExtendedText;
            private Gender aGender;
            private bool anIsPronounceLang;
            private int aGlobalFrequency;
            private bool aMarked;

            private const int NameWidth = 20;
            private static readonly string[] GenderCodes = new string[] { "M", "1M", "?M", "F", "1F", "?F", "?" };
            private const string FrequencyChars = " 123456789ABCD";

            /// <summary>
            /// Liest eine Zeile der Dictionary-Datei (Format siehe NameMachine.Load); mit unicode
            /// wird Name die normalisierte Form ohne Sonderzeichen.
            /// </summary>
            internal NameInfo(string line, bool unicode)
            {
                // Columns missing at the end of the line count as blank.
                line = line.PadRight(3 + NameInfo.NameWidth);
                string name = line.Substring(3, Math.Min(NameInfo.NameWidth, line.Length - 3)).Trim();
                int gender = Array.IndexOf(NameInfo.GenderCodes, line.Substring(0, 2).Trim());
                this.GenderOfName = gender < 0 ? Gender.Unknown : (Gender)gender;
                this.aRegionProbability = new int[Enum.GetValues(typeof(Country)).Length];
                for (int i = 0; i < this.aRegionProbability.Length && 3 + NameInfo.NameWidth + i < line.Length; i++)
                {
                    this.aRegionProbability[i] = NameInfo.FrequencyChars.IndexOf(line[3 + NameInfo.NameWidth + i]);
                }
                this.GlobalFrequency = this.aRegionProbability.Max();
                this.HasSpecialChars = NameInfo.SpecialChars.Any(name.Contains);
                this.NameNormalized = new string(name.Normalize(NormalizationForm.FormD)
                    .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && !NameInfo.SpecialChars.Contains(c.ToString()))
                    .ToArray());
                this.aName = unicode ? this.NameNormalized : name;
            }

            /// <summary>
            /// Null: der Name gilt für jede Region (er hat in keinem Land eine Häufigkeit);
            /// ein Land: der Name hat dort eine Häufigkeit.
            /// </summary>
            public bool BelongsToRegion(Country? country)
            {
                if (country == null)
                {
                    return this.GlobalFrequency == 0;
                }
                return this.aRegionProbability[(int)country.Value] > 0;
            }

            /// <summary>
            /// Das Land mit der höchsten Häufigkeit (das erste bei Gleichstand), Others ohne Häufigkeit
            /// </summary>
            internal Country MostFrequentCountry
            {
                get
                {
                    return this.GlobalFrequency == 0 ? Country.Others : (Country)Array.IndexOf(this.aRegionProbability, this.GlobalFrequency);
                }
            }

            public IEnumerable<string> ShortNames
            {
                get
                {
                    // Null lists are treated as empty, so callers can always enumerate.
                    if (this.aShortNames != null)
                    {
                        foreach (var item in this.aShortNames)
                        {
                            yield return item;
                        }
                    }
                }
            }

            public IEnumerable<string> LongNames
            {
                get
                {
                    if (this.aLongNames != null)
                    {
                        foreach (var item in this.aLongNames)
                        {
                            yield return item;
                        }
                    }
                }
            }

            /// <summary>
            /// Anzahl der vollen Namen
            /// </summary>
            /// <value>The count long obey names.</value>
            public int CountLongNames
            {
                get
                {
                    // Null lists count as 0 rather than throwing.
                    if (this.aLongNames == null)
                    {
                        return 0;
                    }
                    return this.aLongNames.Count;
                }
            }

            /// <summary>
            /// Anzahl der Namensabkürzungen
            /// </summary>
            /// <value>The count short obey names.</value>
            public int CountShortNames
            {
                get
                {
                    if (this.aShortNames == null)
                    {
                        return 0;
                    }
                    return this.aShortNames.Count;
                }
            }

            /// <summary>
            /// Gets the name.
            /// </summary>
            public string Name
            {
                get
                {
                    return this.aName;
                }
            }

            /// <summary>
            /// Gets the name normalized.
            /// </summary>
            /// <value>The name normalized.</value>
            public string NameNormalized
            {
                get;
                private set;
            }

            public Gender GenderOfName
            {
                get;
                private set;
            }

            public bool LongNameFound
            {
                get;
                private set;
            }

            public int GlobalFrequency
            {
                get;
                private set;
            }
        
            /// <summary>
            /// Sets a value indicating whether [has special chars].
            /// </summary>
            /// <value><c>true</c> if [has special chars]; otherwise, <c>false</c>.</value>
            public bool HasSpecialChars
            {
                get;
                set;
            }
        }

        /// <summary>
        /// All countries
        /// </summary>
        public enum Country
        {
            /// <summary>
            /// The numeric values may be persisted, so existing members must keep their numbers.
            /// </summary>
            Greatbritain = 0,
            Ireland = 1,
            Usa = 2,
            Italy = 3,
            Malta = 4,
            Portugal = 5,
            Spain = 6,
            France = 7,
            Belgium = 8,
            Luxembourg = 9,
            Netherlands = 10,
            EastFrisia = 11,
            Germany = 12,
            Austria = 13,
            Swiss = 14,
            Iceland = 15,
            Denmark = 16,
            Norway = 17,
            Sweden = 18,
            Finland = 19,
            Estonia = 20,
            Latvia = 21,
            Lithunia = 22,
            Poland = 23,
            CzechRepublic = 24,
            Slovakia = 25,
            Hungary = 26,
            Romania = 27,
            Bulgaria = 28,
            Bosnia = 29,
            Croacia = 30,
            Kosovo = 31,
            Macedonia = 32,
            Montenegro = 33,
            Serbia = 34,
            Slovenia = 35,
            Albania = 36,
            Greece = 37,
            Russia = 38,
            Belarus = 39,
            Moldova = 40,
            Ukraine = 41,
            Armenia = 42,
            Azerbaijan = 43,
            Georgia = 44,
            Kazakhstan_Uzbekistan = 45,
            Turkey = 46,
            Arabia_Persia = 47,
            Israel = 48,
            China = 49,
            India_Srilanka = 50,
            Japan = 51,
            Korea = 52,
            Vietnam = 53,
            /// <summary>
            /// Countries reports names from ToString, so renaming a member changes which dictionary
            /// key it matches.
            /// </summary>
            Others = 54,
        }

        /// <summary>
        /// All Gender Types
        /// </summary>
        [TypeConverter(typeof(GenderTypeConverter))]
        public enum Gender
        {
            /// <summary>
            /// Values may be stored; keep the existing numbers when adding members.
            /// </summary>
            Male = 0,
            MaleIfFirstPart = 1,
            MostlyMale = 2,
            Female = 3,
            FemaleIfFirstPart = 4,
            MostlyFemale = 5,
            UniSex = 6,
            Unknown = 7,
            NotSet = 8
        }
    }
}
