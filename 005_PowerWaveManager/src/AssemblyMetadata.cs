using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace PowerWaveManager
{
    /// <summary>
    /// Represents required assembly attribute derived from <c>AssemblyMetadataAttribute</c>
    /// </summary>
    public class RequiredAssembly : Attribute
    {
        /// <summary>
        /// Performs necessary initializations
        /// </summary>
        public RequiredAssembly(string assemblyName, string version)
        {
            Name = assemblyName;
            // Version parsing throws on null or malformed text, such as a value with fewer than
            // two components.
            Version = new Version(version);
        }

        /// <summary>
        /// Assembly name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Required assembly version
        /// </summary>
        public Version Version { get; private set; }
    }

    /// <summary>
    /// Provides meta-data about an assembly
    /// </summary>
    public class AssemblyMetadata
    {
        /// <summary>
        /// Represents the hosting application assembly
        /// </summary>
        static Assembly application = null;

        /// <summary>
        /// Specifies the hosting application information
        /// </summary>
        FileVersionInfo applicationInfo = null;

        /// <summary>
        /// Binding assembly as referenced
        /// </summary>
        Assembly assembly = null;

        /// <summary>
        /// Specifies version information about an binding assembly
        /// </summary>
        FileVersionInfo assemblyFileVersionInfo = null;

        /// <summary>
        /// Name of the assembly
        /// </summary>
        string name = null;

        /// <summary>
        /// Required assembly version
        /// </summary>
        Version requiredVersion = null;

        /// <summary>
        /// Performs necessary initializations
        /// </summary>
        /// <param name="requiredAssembly">Required assembly</param>
        AssemblyMetadata(RequiredAssembly requiredAssembly, object obj)
        {
            // A RequiredAssembly is always supplied by GetRequiredAssemblyInfo, so this guards
            // only direct construction.
            if (requiredAssembly == null)
            {
                throw new ArgumentNullException("requiredAssembly");
            }

            name = requiredAssembly.Name;
            requiredVersion = requiredAssembly.Version;

            // Name and required version must be set before Init, because the binding search
            // matches on name.
            Init();
        }

        /// <summary>
        /// Exposes the hosting application assembly
        /// </summary>
        public static Assembly ApplicationContext
        {
            get
            {
                // The hosting assembly is looked up once and cached for all instances.
                if (application == null)
                {
                    application = GetApplicationContext();
                }

                return application;
            }
        }

        /// <summary>
        /// Original file name of the assembly
        /// </summary>
        public string AssemblyFileName
        {
            get
            {
                if (assemblyFileVersionInfo == null)
                {
                    // An empty string is returned when the library was not found or its file info
                    // could not be read.
                    return string.Empty;
                }

                return assemblyFileVersionInfo.OriginalFilename;
            }
        }

        /// <summary>
        /// Product version
        /// </summary>
        public string ProductVersion
        {
            get
            {
                if (assemblyFileVersionInfo == null)
                {
                    // "0.0" is reported when no file info could be read, so callers always get a
                    // parseable version string.
                    return new Version().ToString();
                }

                return assemblyFileVersionInfo.ProductVersion;
            }
        }

        /// <summary>
        /// File version
        /// </summary>
        public string FileVersion
        {
            get
            {
                if (assemblyFileVersionInfo == null)
                {
                    return new Version().ToString();
                }

                return assemblyFileVersionInfo.FileVersion;
            }
        }

        /// <summary>
        /// Required file version
        /// </summary>
        public string RequiredVersion
        {
            get
            {
                if (requiredVersion == null)
                {
                    return new Version().ToString();
                }

                return requiredVersion.ToString();
            }
        }

        /// <summary>
        /// Product major version number
        /// </summary>
        public int ProductMajorVersion
        {
            get
            {
                if (assemblyFileVersionInfo != null)
                {
                    return assemblyFileVersionInfo.ProductMajorPart;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Product minor version number
        /// </summary>
        public int ProductMinorVersion
        {
            get
            {
                if (assemblyFileVersionInfo != null)
                {
                    return assemblyFileVersionInfo.ProductMinorPart;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Required major version number
        /// </summary>
        public int RequiredMajorVersion
        {
            get
            {
                if (requiredVersion != null)
                {
                    return requiredVersion.Major;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Required minor version number
        /// </summary>
        public int RequiredMinorVersion
        {
            get
            {
                if (requiredVersion != null)
                {
                    return requiredVersion.Minor;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Detects product version inconsistency in required programming interface
        /// </summary>
        public bool IsProductVersionMismatch
        {
            get
            {
                // When the library's file info could not be read, the actual version is treated as
                // 0.0. That reports a mismatch for any required version other than 0.x.
                return DetectProductVersionMismatch(ProductMajorVersion, ProductMinorVersion, RequiredMajorVersion, RequiredMinorVersion);
            }
        }

        /// <summary>
        /// Exposes the path the hosting application
        /// </summary>
        public string ApplicationBasePath
        {
            get
            {
                string assemblyFileName = applicationInfo.FileName;
                string originalFileName = applicationInfo.OriginalFilename;

                // If the original name is longer than the path, it cannot be a suffix of it, so
                // the full path is returned unchanged.
                if (originalFileName.Length > assemblyFileName.Length)
                {
                    return assemblyFileName;
                }
                else
                {
                    // This strips the original file name from the end of the full path to leave
                    // the folder. For example, a FileName of "\Apps\Tool.exe" with an
                    // OriginalFilename of "Tool.exe" gives "\Apps\".
                    return assemblyFileName.Substring(0, assemblyFileName.Length - originalFileName.Length);
                }
            }
        }

        /// <summary>
        /// Wrapper for reading required version attribute from an assembly
        /// </summary>
        /// <param name="defaultRequiredVersion">Required version obtained from assets</param>
        /// <returns><c>RequiredAssemblyAttribute</c> object</returns>
        public static RequiredAssembly GetRequiredAssembly(string assemblyName, string defaultRequiredVersion)
        {
            return GetRequiredAssemblyAttribute(assemblyName, defaultRequiredVersion);
        }

        /// <summary>
        /// Wrapper for required version attribute
        /// </summary>
        public static AssemblyMetadata GetRequiredAssemblyInfo(string assemblyName, string defaultRequiredVersion, object obj)
        {
            // The obj argument is passed through to the constructor, which does not use it.
            return new AssemblyMetadata(GetRequiredAssembly(assemblyName, defaultRequiredVersion), obj);
        }

        /// <summary>
        /// Reads the hosting application assembly
        /// </summary>
        static Assembly GetApplicationContext()
        {
            // This returns the assembly containing this class, which is taken to be the hosting
            // application.
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Detects product version inconsistency in required programming interface
        /// </summary>
        /// <param name="actualMajorVersion">Actual major version</param>
        /// <param name="actualMinorVersion">Actual minor version</param>
        /// <param name="requiredMajorVersion">Required major version</param>
        /// <param name="requiredMinorVersion">Required minor version</param>
        /// <returns><c>True</c> if they didn't match</returns>
        static bool DetectProductVersionMismatch(int actualMajorVersion, int actualMinorVersion, int requiredMajorVersion, int requiredMinorVersion)
        {
            // Major versions must be equal, while the actual minor version may be equal or newer.
            // For example, with 2.3 required, 2.3 and 2.5 pass, but 2.1 and 3.0 are mismatches.
            return (requiredMajorVersion != actualMajorVersion || requiredMinorVersion > actualMinorVersion);
        }

        /// <summary>
        /// Reads required version attribute from an assembly
        /// </summary>
        /// <param name="defaultRequiredVersion">Required version obtained from assets</param>
        /// <returns><c>RequiredAssemblyAttribute</c> object</returns>
        static RequiredAssembly GetRequiredAssemblyAttribute(string assemblyName, string defaultRequiredVersion)
        {
            RequiredAssembly requiredAssembly = null;

            try
            {
                //search for the required assembly specific to us
                requiredAssembly = (RequiredAssembly)Array.Find(ApplicationContext.GetCustomAttributes(typeof(RequiredAssembly), false), delegate (object attribute)
                {
                    // Only attributes declared on the hosting assembly itself are searched,
                    // matching the name exactly.
                    return ((RequiredAssembly)attribute).Name == assemblyName;
                });
            }
            catch { }

            // The default version from the caller is used when the attribute is absent or reading
            // it threw. The default must parse as a Version, or the constructor throws.
            if (requiredAssembly == null)
            {
                requiredAssembly = new RequiredAssembly(assemblyName, defaultRequiredVersion);
            }

            return requiredAssembly;
        }

        /// <summary>
        /// Performs necessary initializations post construction
        /// </summary>
        void Init()
        {
            // The two lookups are independent and each one swallows its own failures. Construction
            // therefore never fails after the null check.
            GetApplicationInfo();
            GetAssemblyBindingInfo();
        }

        /// <summary>
        /// Retrieves hosting application info based on the assembly location
        /// </summary>
        void GetApplicationInfo()
        {
            try
            {
                //retrieve information about the hosting application based on the assembly location
                applicationInfo = FileVersionInfo.GetVersionInfo(ApplicationContext.Location);
            }
            catch { }
        }

        /// <summary>
        /// Extracts information about an assembly from bindings
        /// </summary>
        void GetAssemblyBindingInfo()
        {
            List<Assembly> bindingAssemblies = null;

            try
            {
                //read the assemblies loaded into the current domain
                bindingAssemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            }
            catch { }

            // If the loaded assemblies cannot be listed, nothing is bound, and every
            // assembly-derived property returns its fallback value.
            if (bindingAssemblies == null)
            {
                return;
            }
            var assemblyCount = bindingAssemblies.Count;
            for (int count = assemblyCount - 1; count > 0; count--)
            {
                // This is a whole-name match on the simple name, ignoring case, so only a loaded
                // assembly with exactly the required name is accepted. The scan runs from the end
                // of the loaded list, and the first hit stops it.
                if (string.Equals(bindingAssemblies[count].GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    assembly = bindingAssemblies[count];

                    try
                    {
                        //retrieve information about the assembly as referenced
                        assemblyFileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    }
                    catch { }

                    //terminate search
                    break;
                }
            }
        }
    }
}
