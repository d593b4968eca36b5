using System;

namespace MivaVio
{
    /// <summary>
    /// This attribute can be attached to an application assembly to specify
    /// the version of other assemblies required.  This information is used
    /// at startup to ensure that the correct versions are being used.
    /// </summary>
    public class RequiredAssembly : Attribute
    {
        /// <summary>
        /// Creates a RequiredAssembly from the name and version.
        /// </summary>
        /// <param name="assemblyName">name of the required assembly</param>
        /// <param name="version">string representation of the required version</param>
        /// <seealso cref="System.Version.Parse"/>
        public RequiredAssembly(string assemblyName, string version)
        {
            Name = assemblyName;
            // new Version throws for a null or malformed string. When the attribute is read
            // through GetCustomAttributes, that exception surfaces there.
            Version = new Version(version);
        }

        public string Name { get; private set; }
        public Version Version { get; private set; }

    }

    /// <summary>
    /// This class provides convenience methods for obtaining details about an
    /// assembly, including its full path, file version, and the required version
    /// specified in the application's assembly attribute.
    /// </summary>
    public class AssemblyMetadata
    {
        /// <summary>
        /// Static cache shared by all instances, filled on the first use of ApplicationContext.
        /// </summary>
        private static System.Reflection.Assembly _application;
        private System.Diagnostics.FileVersionInfo _applicationInfo;
        private System.Reflection.Assembly _assembly;
        private System.Diagnostics.FileVersionInfo _assemblyFileVersionInfo;
        private string _name;
        private System.Version _requiredVersion;


        /// <summary>
        /// Returns the metadata assembly of the currently running application.
        /// </summary>
        public static System.Reflection.Assembly ApplicationContext
        {
            get { return _application ?? (_application = GetApplicationContext()); }
        }


        /// <summary>
        /// Factory method returns an instance based on the required assembly
        /// attribute declared in the application.
        /// </summary>
        public static RequiredAssembly GetRequiredAssembly(string assemblyName, string defaultRequiredVersion)
        {
            // Never returns null: a missing or unreadable attribute yields one built from the
            // default version.
            return GetRequiredAssemblyAttribute(assemblyName, defaultRequiredVersion);
        }

        /// <summary>
        /// Factory method for creating an instance based on metadata
        /// available on the given object.
        /// <remarks>
        /// obj parameter is reserved for future use.
        /// </remarks>
        /// </summary>
        public static AssemblyMetadata GetRequiredAssemblyInfo(string assemblyName, string defaultRequiredVersion, object obj = null)
        {
            // obj is accepted but is not used by the constructor.
            return new AssemblyMetadata(GetRequiredAssembly(assemblyName, defaultRequiredVersion), obj);
        }

        private AssemblyMetadata()
        {
        }

        private AssemblyMetadata(RequiredAssembly requiredAssembly, object obj)
        {
            if (requiredAssembly == null) throw new ArgumentNullException("requiredAssembly");

            _name = requiredAssembly.Name;
            _requiredVersion = requiredAssembly.Version;

            Init();
        }

        /// <summary>
        /// Factory method returns an instance based on a specified assembly name and
        /// the default version for a required assembly.
        /// </summary>
        /// <param name="name">name of the required assembly</param>
        /// <param name="requiredVersion">default version to use in the absence of a required version attribute</param>
        /// <param name="obj"><remarks>reserved for future use</remarks></param>
        private AssemblyMetadata(string name, string requiredVersion, object obj)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (requiredVersion == null) throw new ArgumentNullException("requiredVersion");

            _name = name;

            try
            {
                _requiredVersion = new Version(requiredVersion);
            }
            catch (Exception exception)
            {
                throw new ArgumentException(@"Invalid version string", "requiredVersion", exception);
            }
            Init();
        }

        /// <summary>
        /// This method returns the original name of the required file.
        /// Checks the assembly version info for the original file name.
        /// </summary>
        /// <remarks>
        /// If file name format differs from assembly names, you will need to
        /// change the File.AssemblyForVersionMessageBox.dll file naming to facilitate this match.
        /// </remarks>
        /// <returns>string representing the name of the assembly file; empty
        /// string is returned otherwise.</returns>
        public string AssemblyFileName
        {
            get
            {
                // Empty when no loaded assembly matched or when its version info could not be
                // read.
                return _assemblyFileVersionInfo == null ? string.Empty : _assemblyFileVersionInfo.OriginalFilename;
            }
        }

        /// <summary>
        /// This method returns the product version.
        /// Checks the assemnbly version information for product version.
        /// </summary>
        /// <remarks>
        /// Reports a development version of 0.0.0 on error.
        /// </remarks>
        /// <returns>string representing the assembly file product version; development version
        /// of 0.0.0 otherwise</returns>
        public string ProductVersion
        {
            get
            {
                // A parameterless Version formats as "0.0", which is what is returned when no
                // version info is available.
                return _assemblyFileVersionInfo == null ? new Version().ToString() : _assemblyFileVersionInfo.ProductVersion;
            }
        }

        /// <summary>
        /// This method returns the assembly file version.
        /// Checks the assemblyversion information for file version.
        /// </summary>
        /// <remarks>
        /// Reports a development version of 0.0.0 on error.
        /// </remarks>
        /// <returns>string representing the assembly file version; development version
        /// of 0.0.0 otherwise</returns>
        public string FileVersion
        {
            get
            {
                return _assemblyFileVersionInfo == null ? new Version().ToString() : _assemblyFileVersionInfo.FileVersion;
            }
        }

        /// <summary>
        /// This method returns the application required assembly version.
        /// Checks the application assembly attributes for the required assembly version.
        /// </summary>
        /// <remarks>
        /// Reports a development version of 0.0.0 on error.
        /// </remarks>
        /// <returns>string representing the required assembly version; development version
        /// of 0.0.0 otherwise</returns>
        public string RequiredVersion
        {
            get
            {
                return _requiredVersion != null ? _requiredVersion.ToString() : new Version().ToString();
            }
        }

        /// <summary>
        /// This method returns the product major version, e.g. "2" for product version "2.1.0.0".
        /// </summary>
        /// <returns>integer representing the major product version; 0 otherwise</returns>
        public int ProductMajorVersion
        {
            get
            {
                // Stays 0 when nothing matched, so IsProductVersionMismatch then compares against
                // 0.0.
                return _assemblyFileVersionInfo == null ? 0 : _assemblyFileVersionInfo.ProductMajorPart;
            }
        }

        public int ProductMinorVersion
        {
            get
            {
                return _assemblyFileVersionInfo == null ? 0 : _assemblyFileVersionInfo.ProductMinorPart;
            }
        }

        public int RequiredMajorVersion
        {
            get
            {
                return _requiredVersion != null ? _requiredVersion.Major : 0;
            }
        }

        public int RequiredMinorVersion
        {
            get
            {
                return _requiredVersion != null ? _requiredVersion.Minor : 0;
            }
        }

        /// <summary>
        /// This method performs the check against version information for the assembly major and
        /// required assembly major versions.
        /// </summary>
        /// <returns>true if the detected version is not as required; false otherwise</returns>
        public bool IsProductVersionMismatch
        {
            get
            {
                // Only the major and minor parts count. Example with 2.3 required: 2.5 passes,
                // while 2.1 and 3.0 both mismatch. When nothing matched (0.0), the result is a
                // mismatch unless 0.0 is required.
                return DetectProductVersionMismatch(ProductMajorVersion, ProductMinorVersion, RequiredMajorVersion, RequiredMinorVersion);
            }
        }

        public string ApplicationBasePath
        {
            get
            {
                string fullName = _applicationInfo.FileName;
                string originalFileName = _applicationInfo.OriginalFilename;
                // Cuts the original file name off the full path to leave the folder. Example:
                // "C:\App\Tool.exe" with "Tool.exe" gives "C:\App\". A full path shorter than the
                // original name is returned whole. This needs the application info to have been
                // read in Init.
                return fullName.Length < originalFileName.Length ? fullName : fullName.Substring(0, fullName.Length - originalFileName.Length);
            }
        }

        /// <summary>
        /// Both steps swallow their own errors, so a failed lookup leaves its fields null and the
        /// properties fall back to their defaults.
        /// </summary>
        private void Init()
        {
            GetApplicationInfo();
            GetAssemblyBindingInfo();
        }

        private void GetApplicationInfo()
        {
            try
            {
                _applicationInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(AssemblyMetadata.ApplicationContext.Location);
            }
            catch
            {
                
            }
        }

        private void GetAssemblyBindingInfo()
        {
            System.Reflection.Assembly[] assemblies = null;

            // get references to all assemblies in current domain
            try
            {
                // On failure assemblies stays null, which skips the search.
                assemblies = AppDomain.CurrentDomain.GetAssemblies();
            }
            catch
            {
                
            }

            // if any references exist
            if (assemblies != null)
            {
                // Scans from the end of the array, and the first match stops the search, so with
                // several matches the one nearest the end wins.
                for (var i = (assemblies.Length - 1); i > 0; --i)
                {
                    // if assembly name is match
                    if (string.Equals(assemblies[i].GetName().Name, _name, StringComparison.OrdinalIgnoreCase))
                    {
                        // save assembly reference; no need to keep searching
                        _assembly = assemblies[i];
                        
                        // get version info
                        try
                        {
                            // Location can be empty or unavailable for an assembly with no file on
                            // disk. The version info then stays null, while _assembly is still
                            // set.
                            _assemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(_assembly.Location);
                        }
                        catch
                        {
                            
                        }
                        
                        // quit the loop
                        break;
                    }
                }

            }

            // An assembly the application references but has not used yet is not loaded, so it
            // is loaded by name here to read its version.
            if (_assembly == null)
            {
                try
                {
                    _assembly = System.Reflection.Assembly.Load(_name);
                    _assemblyFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(_assembly.Location);
                }
                catch
                {
                    
                }
            }
        }

        private static System.Reflection.Assembly GetApplicationContext()
        {
            // Returns the assembly that contains this class, so attributes are read from it and
            // not from whichever assembly started the process.
            return System.Reflection.Assembly.GetExecutingAssembly();
        }

        private static bool DetectProductVersionMismatch(int actualMajorVersion, int actualMinorVersion, int requiredMajorVersion, int requiredMinorVersion)
        {
            // The major part must match exactly. The minor part may be higher than required but
            // not lower. Build and revision are ignored.
            return (requiredMajorVersion != actualMajorVersion || requiredMinorVersion > actualMinorVersion);
        }

        private static RequiredAssembly GetRequiredAssemblyAttribute(string assemblyName, string defaultRequiredVersion)
        {
            RequiredAssembly requiredAssemblyAttribute = null;

            // scan app assembly attributes for specific assembly version information attribute
            try
            {
               
                // Here the name must match exactly, unlike the case-insensitive match used on loaded
                // assemblies. Any failure, including a malformed version in an attribute, falls
                // back to the default.
                requiredAssemblyAttribute = (RequiredAssembly) Array.Find(AssemblyMetadata.ApplicationContext.GetCustomAttributes(typeof(RequiredAssembly), false), attribute => ((RequiredAssembly)attribute).Name == assemblyName);
            }
            catch
            {
                
            }
            // create default required attribute on no attribute found
            if (requiredAssemblyAttribute == null)
            {
                // This parse is outside the try, so an invalid default version string throws to
                // the caller.
                requiredAssemblyAttribute = new RequiredAssembly(assemblyName, defaultRequiredVersion);
            }
            return requiredAssemblyAttribute;
        }
    }
}
