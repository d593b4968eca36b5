using System;

namespace MivaVio
{
  /// <summary>
  /// Names the component an application assembly belongs to, e.g. [assembly: MivaVio.Component("sub_arc_cell")].
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly)]
  public class ComponentAttribute : Attribute
  {
    public ComponentAttribute(string name)
    {
      Name = name;
    }
    public string Name { get; private set; }
  }
}
