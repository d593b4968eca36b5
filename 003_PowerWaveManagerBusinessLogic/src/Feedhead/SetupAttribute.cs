/*
 * Describes one attribute of a machine object by its alid. Read fills in its type, name, display
 * text, limits and an integer form of its value from the shared connection. For booleans, value is
 * 0 or 1. For byte, short and long types it is the raw value. For other numeric types it is scaled
 * by the decimal places. valid shows whether the last Read finished without an exception.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;

namespace PowerWaveManager.BusinessLogic.Feedhead
{
    public class SetupAttribute
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public SetupAttribute()
        {
        }
        /// <summary>
        /// allowAsWireDriveParam is stored in noUIParam. objClass is stored, but Read doesn't use
        /// it.
        /// </summary>
        public SetupAttribute(ObjectClass objClass, object alid, bool allowAsWireDriveParam, string attrName, string attrDescription)
        {
            this.objClass = objClass;
            this.alid = alid;
            this.attrName = attrName;
            this.attrDescription = attrDescription;
            this.noUIParam = allowAsWireDriveParam;
        }
        public ObjectClass objClass { get; set; } = ObjectClass.General;

        public object alid { get; set; } = 0;

        public bool noUIParam { get; set; } = false;
        public bool valid { get; set; } = false;

        public PropertyType attrType { get; set; } = PropertyType.String;

        public string attrName { get; set; } = string.Empty;

        public string pNumber { get; set; } = string.Empty;

        public string attrDescription { get; set; } = string.Empty;
        public int decimalPlaces { get; set; }
        public string currentValue { get; set; } = string.Empty;
        public int value { get; set; }
        public List<AttributeEnumeration> enumerations { get; set; }
        public double lowLimit { get; set; }
        public double highLimit { get; set; }

        public void Read(int obj)
        {
            // Cleared first, so an obj of -1 or any exception leaves valid false. Fields set by an
            // earlier Read keep their old values.
            valid = false;

            if (obj == -1)
            {
                return;
            }

            try
            {
                attrType = GARSAREXHelper.BLConnection.ReadAttributeType(obj, alid);
                string previousName = attrName;
                attrName = GARSAREXHelper.BLConnection.ReadAttributeName(obj, alid);
                if (attrName.Length == 0)
                {
                    // Keeps the previous name when the machine returns an empty name.
                    attrName = previousName;
                }
                string text = string.Empty;
                decimalPlaces = 0;
                switch (attrType)
                {
                    case PropertyType.Boolean:
                        {
	                        bool flag = GARSAREXHelper.BLConnection.ReadBooleanAttribute(obj, alid);
	                        text = (flag ? Localizer.GetLocalizedUIString("msg_Yes") : Localizer.GetLocalizedUIString("msg_No"));
	                        value = (flag ? 1 : 0);
	                        break;
                        }

                    case PropertyType.Byte:
                    case PropertyType.Short:
                    case PropertyType.Long:
                        // If no enumeration entry matches the value, text stays empty, yet valid
                        // still becomes true.
                        enumerations = GARSAREXHelper.BLConnection.ReadAttributeEnumerationValues(obj, Convert.ToInt32(alid));
                        value = Convert.ToInt32(GARSAREXHelper.BLConnection.ReadAttribute(obj, alid));
                        int index = enumerations.FindIndex((AttributeEnumeration e) => value == e.EnumValue);
                        if (index >= 0)
                        {
                            text = enumerations[index].EnumString;
                        }

                        break;
                    default:
                        {
                            text = GARSAREXHelper.BLConnection.ReadAttribute(obj, alid);
                            if (attrType != PropertyType.String)
                            {
                                // Convert.ToInt32 rounds half to even, so "2.5" gives 2 and "3.5"
                                // gives 4. The line below overwrites this when decimalPlaces is
                                // above 0.
                                value = Convert.ToInt32(Convert.ToDecimal(text));
                                lowLimit = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttributeLowLimit(obj, alid));
                                highLimit = Convert.ToDouble(GARSAREXHelper.BLConnection.ReadAttributeHighLimit(obj, alid));
                                // FixedPoint always uses 4 decimal places. Other types ask the
                                // machine.
                                decimalPlaces = (attrType == PropertyType.FixedPoint ? 4 : GARSAREXHelper.BLConnection.ReadAttributeDecimal(obj, alid));
                                if (decimalPlaces > 0)
                                {
                                    // The value is scaled by Functions.powersOfTen at the decimal
                                    // places, and the int cast truncates toward zero instead of
                                    // rounding.
                                    value = (int)(Convert.ToDecimal(text) * (decimal)Functions.powersOfTen[decimalPlaces]);
                                }
                            }

                            break;
                        }
                }

                currentValue = text;
                valid = true;
            }
            catch (Exception ex)
            {
                // Logged as a warning only. valid stays false and the caller decides what to do.
                logger.Warn(ex);
            }
        }
    }
}
