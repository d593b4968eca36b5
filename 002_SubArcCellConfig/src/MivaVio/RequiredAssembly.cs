/*
 * Attribute pairing an assembly name with the minimum version it must meet, parsed from text when
 * constructed.
 */
using System;

namespace MivaVio
{
  public class RequiredAssembly : Attribute
  {
    public RequiredAssembly(string assemblyName, string version)
    {
      Name = assemblyName;
      // Parsing throws on null or malformed text and needs at least major.minor, so "2.1" works
      // but "2" fails.
      Version = new Version(version);
    }
    public string Name { get; private set; }
    public Version Version { get; private set; }
  }
}
