using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;


namespace SubArcCellConfig
{

    /// <summary>
    /// Table of interface strings loaded from SubArcCellConfig.xml beside the executable, keyed
    /// first by culture name and then by string id.
    /// </summary>
    public static class Localizer
    {
        // Some of the methods to call include:

        // Localizer.CultureName								// the value of the override CurrentUICulture 
        // Localizer.UseLocalCulture = false;		            // forces the program to use the default culture 
        // Localizer.InitializeCultureResources();		        // initializes and populates Dictionary<>'s from SubArcCellConfig.xml
        // Localizer.SetLocalCultureStrings( "@culture" );	    // forces the program to use the specified culture
        // Localizer.GetLocalizedUIString("msg_exit");         // retrieves the localized string from the Dictionary<>
        // Localizer.GetLocalizedUIString("msg_exit", "ja-JP")  // retrieves the specific localized string from the Dictionary<>



        public static string CultureName;               // will hold the CurrentUICulture
        public static bool UseLocalCulture;             // forces program to use the default culture if false

        static private Dictionary<string, string> LocalCultureStrings;                  // holds all the local strings
        static private Dictionary<string, string> DefaultCultureStrings;                // holds all the default strings
        static private Dictionary<string, Dictionary<string, string>> SupportedCultureStrings;  // holds each culture and their strings

        public static List<string> SupportedCultures;           // A list of all the supported cultures



        /// <summary>
        /// Must complete before any lookup. A missing file, malformed XML, a missing "en-US"
        /// column, or a duplicate culture or string id throws out of here.
        /// </summary>
        public static void InitializeCultureResources( )
        {

            try
            {
                // Only the culture name is read inside this try. A failure is shown and loading
                // continues with CultureName unchanged.
                CultureName = Thread.CurrentThread.CurrentCulture.Name;
                if ( CultureName != "en-US" )
                    UseLocalCulture = false;

            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
            }

            SupportedCultureStrings = new Dictionary<string, Dictionary<string, string>>();
            string XMLFile = Path.Combine( new FileInfo( Assembly.GetExecutingAssembly().Location ).DirectoryName, "SubArcCellConfig.xml" );


            // IDK why, but I have to read this Xml file this way.  If loaded in with new XmlDocument( XMLFile ), it blows up.  	     
            string s = new StreamReader( XMLFile ).ReadToEnd();     // Read the Xml-file
            using ( MemoryStream xmlStream = new MemoryStream( Encoding.UTF8.GetBytes( s ) ) )	// Create a stream
            {
                XmlDocument xmldoc = new XmlDocument();                                     // Create a new XmlDocument 
                // Stops the loader from fetching any DTD or external entity the file refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load( xmlStream );                                                   // and load the stream into it


                // The first child of Root fixes the set of culture columns. Every later entry may
                // only use those element names.
                Boolean First = true;
                Dictionary<string, string> cultureCollection = new Dictionary<string, string>();
                foreach ( XmlNode topLevelNode in xmldoc.ChildNodes )
                {
                    if ( topLevelNode.Name == "Root" )
                    {
                        foreach ( XmlNode node in topLevelNode.ChildNodes )
                        {

                            if ( First )
                            {
                                SupportedCultures = new List<string>();     // The list of cultures "en-US" "ja-JP" "ru-RU"

                                // Each child element name becomes a culture key, "simple"
                                // included, so entries may carry a "simple" value. Only real
                                // cultures go into SupportedCultures. A repeated name in the first
                                // entry makes Add throw.
                                for ( int i = 0; i < node.ChildNodes.Count; i++ )
                                {
                                    SupportedCultureStrings.Add( node.ChildNodes[i].Name, new Dictionary<string, string>() );

                                    //Skip the simple strings, like : 'Strings: English',
                                    if ( node.ChildNodes[i].Name == "simple" )
                                        continue;

                                    SupportedCultures.Add( node.ChildNodes[i].Name );   //BUILD the list of SupportedCultures



                                }
                                First = false;
                            }

                            // The entry's first attribute value is the string id, and each child
                            // adds that id to its culture. A repeated id throws from Add.
                            for ( int i = 0; i < node.ChildNodes.Count; i++ )
                            {

                                if ( SupportedCultureStrings.ContainsKey( node.ChildNodes[i].Name ) )
                                {

                                    cultureCollection = SupportedCultureStrings[node.ChildNodes[i].Name];
                                    if ( cultureCollection != null )
                                        cultureCollection.Add( node.Attributes[0].Value, node.ChildNodes[i].InnerText );

                                }
                                else
                                {
                                    // A culture element that did not appear in the first entry
                                    // aborts the whole load.
                                    throw new ApplicationException( string.Format( "Error reading XML\n\n{0}", node.Attributes[0].Value + ": " + node.ChildNodes[i].Name ) );
                                }

                            }
                        }
                    }
                }


                // Initialize the DefaultCultureStrings to EN
                DefaultCultureStrings = SupportedCultureStrings["en-US"];



                // Now look to see if we support the current culture and/or the neutral version of it.

                try
                {
                    // look for neutral match first
                    string neutralCultureName = CultureName.Split( new char[] { '-' } )[0];
                    // Matches on the language part only, and the first listed culture wins. For
                    // example, a current culture of "en-GB" gives "en" and selects "en-US".
                    for ( int i = 0; i < SupportedCultures.Count; i++ )
                    {
                        if ( SupportedCultures[i].Split( new char[] { '-' } )[0] == neutralCultureName )
                        {
                            LocalCultureStrings = SupportedCultureStrings[SupportedCultures[i]];
                            break;
                        }
                    }
                }
                catch
                {
                    // look for exact match
                    if ( SupportedCultureStrings.ContainsKey( CultureName ) )
                    {
                        // Reached only if the neutral search threw, not when it simply found
                        // nothing.
                        LocalCultureStrings = SupportedCultureStrings[CultureName];
                    }
                }
            }

        }


        /// <summary>
        /// Lookup order: the local culture (only when UseLocalCulture is true), then
        /// DefaultCultureStrings, then the empty string. A missing id throws KeyNotFoundException,
        /// which is caught here and never reaches callers.
        /// </summary>
        public static string GetLocalizedUIString( string str )
        {

            // This initializes the strings if they have't already been initialized.  This should normally occur during program startup, but technically there could be instances when
            // we may need to instantiate (a usercontrol as an example). In that scenario it helps to have this check to avoid an exception.
            if ( DefaultCultureStrings == null )
                InitializeCultureResources();

            string RtrnStr = null;
            try
            {

                // Retrieve the local string if we are supposed to use it
                if ( UseLocalCulture && LocalCultureStrings != null )
                {
                    // A missing id throws here and jumps to the catch, which tries the default
                    // table.
                    RtrnStr = LocalCultureStrings[str];
                }

                // Look for the EN-US verison if the local string is null
                if ( RtrnStr == null )
                {
                    RtrnStr = DefaultCultureStrings[str];
                }
            }
            catch
            {
                // Look for the EN-US version if the local string doesn't exist
                try
                {
                    RtrnStr = DefaultCultureStrings[str];
                }
                catch
                {
                    // Cannot locate the EN-US version blow off the exception
                    RtrnStr = "";
                }
            }
            // Never null. Returns "" when neither table has the id.
            return RtrnStr;

        }

        /// <summary>
        /// Looks only in the named culture. An unknown culture or a missing id falls back to
        /// DefaultCultureStrings, then to "".
        /// </summary>
        public static string GetLocalizedUIString( string str, string culture )
        {

            // This initializes the strings if they have't already been initialized.  This should normally occur during program startup, but technically there could be instances when
            // we may need to instantiate (a usercontrol as an example). In that scenario it helps to have this check to avoid an exception.
            if ( DefaultCultureStrings == null )
                InitializeCultureResources();

            string RtrnStr = null;
            try
            {
                Dictionary<string, string> _CulturStrings = SupportedCultureStrings[culture];
                if ( _CulturStrings != null )
                    RtrnStr = _CulturStrings[str];

            }
            catch
            {
                // Look for the EN-US version if the local string doesn't exist
                try
                {
                    RtrnStr = DefaultCultureStrings[str];
                }
                catch
                {
                    // Cannot locate the EN-US version blow off the exception
                    RtrnStr = "";
                }
            }
            return RtrnStr;
        }




        /// <summary>
        /// Requires InitializeCultureResources to have run, because SupportedCultures is read here.
        /// An unmatched culture leaves every table unchanged.
        /// </summary>
        public static void SetLocalCultureStrings( string culture )
        {

            try
            {
                // look for neutral match first
                string neutralCultureName = culture.Split( new char[] { '-' } )[0];
                for ( int i = 0; i < SupportedCultures.Count; i++ )
                {
                    if ( SupportedCultures[i].Split( new char[] { '-' } )[0] == neutralCultureName )
                    {
                        CultureName = culture;
                        LocalCultureStrings = SupportedCultureStrings[SupportedCultures[i]];
                        // Replaces the default table too, so later fallbacks return this culture
                        // instead of English.
                        DefaultCultureStrings = SupportedCultureStrings[SupportedCultures[i]];
                        break;
                    }
                }
            }
            catch
            {
                // look for exact match
                if ( SupportedCultureStrings.ContainsKey( CultureName ) )
                {
                    LocalCultureStrings = SupportedCultureStrings[CultureName];
                }
            }

        }


    }
}
