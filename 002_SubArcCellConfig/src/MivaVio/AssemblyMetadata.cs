using System;
using System.Reflection;
using System.Diagnostics;

namespace MivaVio
{
  public class AssemblyMetadata
  {
    private static Assembly _application;
    private FileVersionInfo _applicationInfo;
    private Assembly _assembly;
    private FileVersionInfo _assemblyFileVersionInfo;
    private string _name;
    private Version _requiredVersion;

    /// <summary>
    /// The currently executing assembly
    /// </summary>
    /// <value>The currently executing assembly</value>
    public static Assembly ApplicationContext
    {
      get
      {
        // Lazy and unsynchronised; concurrent first calls may each assign, but all store the same
        // assembly.
        if (_application == null)
        {
          _application = GetApplicationContext();
        }

        return _application;
      }
    }

    /// <summary>
    /// Gets the required assembly.
    /// </summary>
    /// <param name="assemblyName">Name of the assembly.</param>
    /// <param name="defaultRequiredVersion">The default required version.</param>
    /// <returns>RequiredAssembly</returns>
    public static RequiredAssembly GetRequiredAssembly(string assemblyName, string defaultRequiredVersion)
    {
      return GetRequiredAssemblyAttribute(assemblyName, defaultRequiredVersion);
    }

    /// <summary>
    /// Gets the required assembly information.
    /// </summary>
    /// <param name="assemblyName">Name of the assembly.</param>
    /// <param name="defaultRequiredVersion">The default required version.</param>
    /// <param name="obj">The objects.</param>
    /// <returns>AssemblyMetadata</returns>
    public static AssemblyMetadata GetRequiredAssemblyInfo(string assemblyName, string defaultRequiredVersion, object obj)
    {
      // obj is passed on but never stored or read.
      return new AssemblyMetadata(GetRequiredAssembly(assemblyName, defaultRequiredVersion), obj);
    }

    private AssemblyMetadata()
    {
    }

    /// <summary>
    /// A container class for storing an assembly's required metadata based on a
    /// RequiredAssembly Attribute.
    /// </summary>
    /// <param name="requiredAssembly">An instance of the RequiredAssembly attribute that will be used for setting an assembly's required metadata properties.</param>
    /// <param name="obj">The object.</param>
    private AssemblyMetadata(RequiredAssembly requiredAssembly, object obj)
    {
      if (requiredAssembly == null)
      {
        throw new ArgumentNullException("requiredAssembly");
      }

      _name = requiredAssembly.Name;
      _requiredVersion = requiredAssembly.Version;
      Init();
    }

    /// <summary>
    /// A container class for storing an assembly's required metadata.
    /// </summary>
    /// <param name="name">The name of the assembly.</param>
    /// <param name="requiredVersion">The required version as a string.</param>
    /// <param name="obj">The object.</param>
    private AssemblyMetadata(string name, string requiredVersion, object obj)
    {
      if (name == null)
      {
        throw new ArgumentNullException("name");
      }

      if (requiredVersion == null)
      {
        throw new ArgumentNullException("requiredVersion");
      }

      _name = name;
      try
      {
        _requiredVersion = new Version(requiredVersion);
      }
      catch (Exception e)
      {
        // Keeps the original parse error as the inner exception.
        throw new ArgumentException("Invalid version string", "requiredVersion", e);
      }

      Init();
    }

    /// <summary>
    /// Gets the name of the assembly file.
    /// </summary>
    /// <value>The name of the assembly file.</value>
    public string AssemblyFileName
    {
      get
      {
        if (_assemblyFileVersionInfo == null)
        {
          // Empty rather than null when no matching assembly was found or its version info could
          // not be read.
          return string.Empty;
        }

        return _assemblyFileVersionInfo.OriginalFilename;
      }
    }

    /// <summary>
    /// Gets the actual product version.
    /// </summary>
    /// <value>The product version.</value>
    public string ProductVersion
    {
      get
      {
        if (_assemblyFileVersionInfo == null)
        {
          // A default Version prints as "0.0", which stands for an assembly that was not found.
          return new Version().ToString();
        }

        return _assemblyFileVersionInfo.ProductVersion;
      }
    }

    /// <summary>
    /// Gets the version of the file.
    /// </summary>
    /// <value>The version.</value>
    public string FileVersion
    {
      get
      {
        if (_assemblyFileVersionInfo == null)
        {
          return new Version().ToString();
        }

        return _assemblyFileVersionInfo.FileVersion;
      }
    }

    /// <summary>
    /// Gets the required version.
    /// </summary>
    /// <value>The required version.</value>
    public string RequiredVersion
    {
      get
      {
        if (_requiredVersion != null)
        {
          return _requiredVersion.ToString();
        }

        return new Version().ToString();
      }
    }

    /// <summary>
    /// Gets the actual product major version.
    /// </summary>
    /// <value>The product major version.</value>
    public int ProductMajorVersion
    {
      get
      {
        if (_assemblyFileVersionInfo == null)
        {
          return 0;
        }

        return _assemblyFileVersionInfo.ProductMajorPart;
      }
    }

    /// <summary>
    /// Gets the actual product minor version.
    /// </summary>
    /// <value>The product minor version.</value>
    public int ProductMinorVersion
    {
      get
      {
        if (_assemblyFileVersionInfo == null)
        {
          return 0;
        }

        return _assemblyFileVersionInfo.ProductMinorPart;
      }
    }

    /// <summary>
    /// Gets the required major version.
    /// </summary>
    /// <value>The required major version.</value>
    public int RequiredMajorVersion
    {
      get
      {
        if (_requiredVersion != null)
        {
          return _requiredVersion.Major;
        }

        return 0;
      }
    }

    /// <summary>
    /// Gets the required minor version.
    /// </summary>
    /// <value>The required minor version.</value>
    public int RequiredMinorVersion
    {
      get
      {
        if (_requiredVersion != null)
        {
          return _requiredVersion.Minor;
        }

        return 0;
      }
    }

    /// <summary>
    /// Gets a value indicating whether there is a product version mismatch or not. True indicates a mismatch has occured. False would indicate version equality.
    /// </summary>
    /// <value><c>true</c> if [is product version mismatch]; otherwise, <c>false</c>.</value>
    public bool IsProductVersionMismatch
    {
      // When the assembly is not found, the actual parts read as 0, so any required version above
      // 0.0 reports a mismatch.
      get { return DetectProductVersionMismatch(ProductMajorVersion, ProductMinorVersion, RequiredMajorVersion, RequiredMinorVersion); }
    }

    /// <summary>
    /// Gets the application base path. aka start up path, prefix path.
    /// </summary>
    /// <value>The application base path.</value>
    public string ApplicationBasePath
    {
      get
      {
        // Throws NullReferenceException when the version info could not be read in
        // GetApplicationInfo.
        var fullPath = _applicationInfo.FileName;
        var file = _applicationInfo.OriginalFilename;
        // A file name longer than the full path cannot be its suffix, so the full path is returned
        // unchanged.
        if (file.Length > fullPath.Length)
        {
          return fullPath;
        }
        // Strips the file name from the end of the path. Example: "C:\Cell\app.exe" minus
        // "app.exe" gives "C:\Cell\", keeping the trailing separator.
        return fullPath.Substring(0, fullPath.Length - file.Length);
      }
    }

    /// <summary>
    /// Initializes and sets the metadata from the attribute and Application instance.
    /// </summary>
    private void Init()
    {
      // Application info is read first; both steps swallow their own errors, so construction never
      // fails on a missing file.
      GetApplicationInfo();
      GetAssemblyBindingInfo();
    }

    /// <summary>
    /// Gets the application information and sets the _applicationInfo.
    /// </summary>
    private void GetApplicationInfo()
    {
      try
      {
        // Errors are ignored and _applicationInfo stays null.
        _applicationInfo = FileVersionInfo.GetVersionInfo(ApplicationContext.Location);
      }
      catch { }
    }

    /// <summary>
    /// Gets the actual assembly binding information.
    /// </summary>
    private void GetAssemblyBindingInfo()
    {
      Assembly[] assemblies = null;
      try
      {
        assemblies = AppDomain.CurrentDomain.GetAssemblies();
      }
      catch { }

      if (assemblies != null)
      {
        // The loop stops before index 0, so the first loaded assembly is never checked; scanning
        // from the end picks the most recently loaded match.
        for (int i = assemblies.Length - 1; i > 0; i--)
        {
          // Match is a whole-name test on the simple name, ignoring case as assembly names do.
          if (string.Equals(assemblies[i].GetName().Name, _name, StringComparison.OrdinalIgnoreCase))
          {
            _assembly = assemblies[i];
            try
            {
              // Assemblies without a file location make this fail; _assembly stays set while the
              // version info stays null.
              _assemblyFileVersionInfo = FileVersionInfo.GetVersionInfo(_assembly.Location);
            }
            catch { }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Gets the application context.
    /// </summary>
    /// <returns>Assembly Context</returns>
    private static Assembly GetApplicationContext()
    {
      // Returns the assembly holding this class, which is the one whose RequiredAssembly
      // declarations are read.
      return Assembly.GetExecutingAssembly();
    }

    /// <summary>
    /// Determines whether the actual and required versions mismatch.
    /// </summary>
    /// <param name="actualMajorVersion">Actual major version.</param>
    /// <param name="actualMinorVersion">Actual minor version.</param>
    /// <param name="requiredMajorVersion">Required major version.</param>
    /// <param name="requiredMinorVersion">Required minor version.</param>
    /// <returns><c>false</c> if the major versions are equal and the actual minor version is at least the required one; otherwise, <c>true</c>.</returns>
    private static bool DetectProductVersionMismatch(int actualMajorVersion, int actualMinorVersion, int requiredMajorVersion, int requiredMinorVersion)
    {
      // Only major and minor are compared; build and revision never affect the result. Example:
      // actual 2.5 against required 2.3 is no mismatch, while 3.0 against 2.3 is one.
      if ((requiredMajorVersion == actualMajorVersion) && (requiredMinorVersion <= actualMinorVersion))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets the required assembly attribute. If the attribute does not exist, default to a new instance.
    /// </summary>
    /// <param name="assemblyName">Name of the assembly.</param>
    /// <param name="defaultRequiredVersion">The default required version.</param>
    /// <returns></returns>
    private static RequiredAssembly GetRequiredAssemblyAttribute(string assemblyName, string defaultRequiredVersion)
    {
      RequiredAssembly requireAssemblyAttribute = null;

      try
      {
        // Only attributes declared directly on the application assembly are searched; the first
        // one with an exactly equal name wins.
        requireAssemblyAttribute = (RequiredAssembly)Array.Find(ApplicationContext.GetCustomAttributes(typeof(RequiredAssembly), false),
          delegate(object attribute)
          {
            // Name comparison here is exact and case-sensitive, unlike the case-insensitive match
            // used when finding the loaded assembly.
            return ((RequiredAssembly)attribute).Name == assemblyName;
          });
      }
      catch { }

      // Falls back both when no declaration exists and when reading declarations failed.
      if (requireAssemblyAttribute == null)
      {
        // A malformed or null default version makes the Version constructor throw here, outside
        // the try block.
        requireAssemblyAttribute = new RequiredAssembly(assemblyName, defaultRequiredVersion);
      }

      return requireAssemblyAttribute;
    }
  }
}
