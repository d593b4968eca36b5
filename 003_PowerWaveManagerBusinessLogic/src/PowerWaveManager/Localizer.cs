/*
 * Loads a table of UI strings per culture from an XML file next to the running assembly and
 * answers lookups by key, falling back to the en-US table and then to an empty string. All state
 * is static: InitializeCultureResources fills the culture tables, picks a local table matching the
 * thread's culture, and sets UseLocalCulture when that culture is not en-US. Both
 * GetLocalizedUIString overloads run that initialization first if the default table is still null,
 * so the file is read on the first lookup. Enum text is handed to another library's Localizer.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace PowerWaveManager
{
    public static class Localizer
    {

        /// <summary>
        /// Table chosen for the thread's culture; stays null when no supported culture matches, and
        /// lookups then use the default table.
        /// </summary>
        private static Dictionary<string, string> localCultureStrings;
        private static Dictionary<string, string> defaultCultureStrings;
        /// <summary>
        /// Keyed by the column element name, including the non-culture column "simple"; each inner
        /// table maps string keys to text.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> supportedCultureStrings;
        public static bool CultureRequiresHelpWithFlyOverSizing { get; set; } = false;

        private static Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Read from the current region on each access, not cached.
        /// </summary>
        public static bool IsMetric => System.Globalization.RegionInfo.CurrentRegion.IsMetric;

        public static string CultureName { get; set; }
        public static bool UseLocalCulture { get; set; } = false;
        public static List<string> SupportedCultures { get; set; }

        public static void InitializeCultureResources()
        {
            // This starting value is kept if reading the thread culture throws, since that
            // exception is only logged.
            CultureName = "en-US";
            try
            {
                CultureName = Thread.CurrentThread.CurrentCulture.Name;
                if (CultureName != "en-US")
                {
                    UseLocalCulture = true;
                }
            }
            catch (Exception e)
            {
                logger.Warn(e);
            }

            supportedCultureStrings = new Dictionary<string, Dictionary<string, string>>();

            FileInfo fileInfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // PowerWaveManager.xml must sit beside the assembly; a missing or malformed file
            // throws out of this method and, through the lazy call, out of the first lookup.
            string path = Path.Combine(fileInfo.DirectoryName, "PowerWaveManager.xml");
            using (StreamReader xmlReadIn = new StreamReader(path))
            using (MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlReadIn.ReadToEnd())))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(memStream);
                var first = true;
                var dict = new Dictionary<string, string>();
                foreach (XmlNode xmlNode in xmlDoc.ChildNodes)
                {
                    if (xmlNode.Name == "Root")
                    {
                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            // The first entry under Root sets the column list: each of its child
                            // element names becomes a table, and every name except "simple" is
                            // added to SupportedCultures.
                            if (first)
                            {
                                SupportedCultures = new List<string>();
                                for (int j = 0; j < node.ChildNodes.Count; j++)
                                {
                                    supportedCultureStrings.Add(node.ChildNodes[j].Name, new Dictionary<string, string>());
                                    if (node.ChildNodes[j].Name != "simple") SupportedCultures.Add(node.ChildNodes[j].Name);
                                }

                                first = false;
                            }

                            // Each entry's first attribute is its key, and each child element
                            // gives that key's text in one culture. A culture name not seen in the
                            // first entry aborts loading with an ApplicationException naming the
                            // key and culture. A key repeated within one culture makes
                            // Dictionary.Add throw.
                            for (int i = 0; i < node.ChildNodes.Count; i++)
                            {
                                if (supportedCultureStrings.ContainsKey(node.ChildNodes[i].Name))
                                {
                                    dict = supportedCultureStrings[node.ChildNodes[i].Name];
                                    dict?.Add(node.Attributes[0].Value, node.ChildNodes[i].InnerText);
                                }
                                else
                                {
                                    throw new ApplicationException(string.Format("Error reading XML\n\n{0}", node.Attributes[0].Value + ": " + node.ChildNodes[i].Name));
                                }
                            }
                        }
                    }
                }

                var name = System.Globalization.CultureInfo.CurrentCulture.Name;
                var lcid = System.Globalization.CultureInfo.CurrentCulture.LCID;

                // The XML must have an en-US column, otherwise this indexer throws and no default
                // table is set.
                defaultCultureStrings = supportedCultureStrings["en-US"];

                try
                {
                    var temp = CultureName;
                    var simpleCultureName = CultureName.Split('-')[0];
                    // An exact name match wins and stops the loop. Otherwise each supported
                    // culture sharing the language part becomes the local table, so the last such
                    // one before any exact match is kept. Example: thread culture fr-CA with
                    // columns en-US and fr-FR selects fr-FR.
                    foreach (string s in SupportedCultures)
                    {
                        if (s == CultureName)
                        {
                            localCultureStrings = supportedCultureStrings[s];
                            break;
                        }
                        else
                        {
                            if (s.Split('-')[0] == simpleCultureName)
                            {
                                localCultureStrings = supportedCultureStrings[s];
                            }
                        }
                    }
                }
                catch
                {
                    if (supportedCultureStrings.ContainsKey(CultureName))
                    {
                        localCultureStrings = supportedCultureStrings[CultureName];
                    }
                }
            }
        }

        public static string GetLocalizedUIString(string str)
        {
            // Lazy initialization: the first call loads the XML, and any failure there is not
            // caught by the try below.
            if (defaultCultureStrings == null)
            {
                InitializeCultureResources();
            }

            string localizedString = null;
            try
            {
                // A key missing from the local table throws inside the try and is answered from
                // the default table. A key absent from both gives an empty string, so the result
                // is never null.
                if (UseLocalCulture && localCultureStrings != null)
                {
                    localizedString = localCultureStrings[str];
                }

                if (localizedString == null)
                {
                    localizedString = defaultCultureStrings[str];
                }
            }
            catch
            {
                try
                {
                    localizedString = defaultCultureStrings[str];
                }
                catch
                {
                    localizedString = string.Empty;
                }
            }

            // Turns each two-character backslash-n sequence from the XML into a real line break,
            // so "Line one\nLine two" is shown on two lines.
            localizedString = localizedString.Replace(@"\n", "\n");

            return localizedString;
        }

        /// <summary>
        /// The text of an enumeration value, as the device library names it.
        /// </summary>
        public static string GetLocalizedEnumString(Enum value)
        {
            // Does not read the XML tables and does not trigger their initialization.
            return GARSAREX.Localizer.GetLocalizedEnumString(value);
        }

        /// <summary>
        /// Looks up one named culture directly, ignoring UseLocalCulture and the local table; any
        /// column name, including "simple", is accepted. An unknown culture or a missing key falls
        /// back to the default table, and a key missing there too gives an empty string.
        /// </summary>
        public static string GetLocalizedUIString(string str, string culture)
        {
            if (defaultCultureStrings == null)
            {
                InitializeCultureResources();
            }

            string localizedString = null;
            try
            {
                var dict = supportedCultureStrings[culture];
                if (dict != null)
                {
                    localizedString = dict[str];
                }
            }
            catch
            {
                try
                {
                    if (defaultCultureStrings != null)
                    {
                        localizedString = defaultCultureStrings[str];
                    }
                }
                catch
                {
                    localizedString = string.Empty;
                }
            }

            // Null-conditional because localizedString stays null if the fallback branch finds no
            // default table.
            localizedString = localizedString?.Replace(@"\n", "\n");

            return localizedString;
        }
    }
}
