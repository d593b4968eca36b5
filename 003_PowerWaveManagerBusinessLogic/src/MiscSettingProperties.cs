using System.Collections.Generic;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic
{
    // class to hold properties of the Misc Setting behind the "string" value
    public class MiscSettingProperties
    {
        // Contains this setting options in the form of AttributeEnumeration
        public List<AttributeEnumeration> Options;

        // for Misc Settings
        public int InitValue = -1;
        /// <summary>
        /// All four limits start at -1 until assigned, so a reader cannot tell an unset limit from
        /// a real value of -1.
        /// </summary>
        public int DefaultValue = -1;
        public int LoLimit = -1;
        public int HiLimit = -1;
    }
}
