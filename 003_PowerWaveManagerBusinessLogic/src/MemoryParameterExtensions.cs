/*
 * Converts wire feed speed parameters between inches per minute and meters per minute.
 * ConvertInchesPerMinToMetersPerMin returns a new metric parameter built by
 * CopyWithoutValuesOrUnits, with its value and all four limits converted and two extra decimal
 * places. ConvertMetersPerMinToInchesPerMin writes a metric parameter's value, limits and
 * user-limit flag back into an English parameter in place. The two double conversions scale the
 * value to an integer by a power of ten, hand it to CommonHelpers for the unit math, then scale
 * back and round.
 */
using System;
using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;

namespace PowerWaveManager.BusinessLogic
{
    public static class MemoryParameterExtensions
    {
        public static MemoryParameter ConvertInchesPerMinToMetersPerMin(this MemoryParameter param)
        {
            // Only an inches-per-minute parameter is converted; any other is returned as the same
            // instance, not a copy, so callers may get back the very object they passed in.
            if (param.units == Units.InchesPerMin)
            {
                MemoryParameter metricCopy = CopyWithoutValuesOrUnits(param);

                // Each conversion uses the source's English decimal count; the copy's own decimal
                // count is set only afterwards.
                metricCopy.value = ConvertWFSEnglishToMetric(param.value, param.decimalPlaces);
                metricCopy.absoluteLowLimit = ConvertWFSEnglishToMetric(param.absoluteLowLimit, param.decimalPlaces);
                metricCopy.absoluteHighLimit = ConvertWFSEnglishToMetric(param.absoluteHighLimit, param.decimalPlaces);
                metricCopy.lowLimit = ConvertWFSEnglishToMetric(param.lowLimit, param.decimalPlaces);
                metricCopy.highLimit = ConvertWFSEnglishToMetric(param.highLimit, param.decimalPlaces);
                metricCopy.units = Units.MetersPerMin;
                // Metric carries two more decimals than English, e.g. an English parameter with 1
                // decimal yields a metric one with 3.
                metricCopy.decimalPlaces = (byte)(param.decimalPlaces + 2);

                return metricCopy;
            }

            return param;
        }

        public static void ConvertMetersPerMinToInchesPerMin(this MemoryParameter param, MemoryParameter metricParam)
        {
            // Both sides must carry the expected units, otherwise nothing is written. The English
            // decimal count drives each conversion, which reads the metric value at that count
            // plus two.
            if (param.units == Units.InchesPerMin && metricParam.units == Units.MetersPerMin)
            {
                param.value = ConvertWFSMetricToEnglish(metricParam.value, param.decimalPlaces);
                param.absoluteLowLimit = ConvertWFSMetricToEnglish(metricParam.absoluteLowLimit, param.decimalPlaces);
                param.absoluteHighLimit = ConvertWFSMetricToEnglish(metricParam.absoluteHighLimit, param.decimalPlaces);
                param.lowLimit = ConvertWFSMetricToEnglish(metricParam.lowLimit, param.decimalPlaces);
                param.highLimit = ConvertWFSMetricToEnglish(metricParam.highLimit, param.decimalPlaces);
                param.userLimitsEnabled = metricParam.userLimitsEnabled;
            }
        }

        /// <summary>
        /// Traced for 250.0 with 0 decimals: 250.0 × 10^0 rounds to the integer 250, which
        /// CommonHelpers converts; its result is divided by 10^2 and rounded to 2 decimals, away
        /// from zero at midpoints. The cast to int means the scaled value must fit in an int.
        /// </summary>
        public static double ConvertWFSEnglishToMetric(this double value, int decimalPlaces)
        {
            return Math.Round(
                Convert.ToDouble(CommonHelpers.ConvertWFSEnglishToMetric(
                                     (int)Math.Round(
                                         Convert.ToDouble(value * Functions.powersOfTen[decimalPlaces]),
                                         0,
                                         MidpointRounding.AwayFromZero))
                                 / Functions.powersOfTen[decimalPlaces + 2]),
                decimalPlaces + 2,
                MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Mirror of ConvertWFSEnglishToMetric: the metric value is scaled by 10^(decimalPlaces +
        /// 2) before conversion and the result is read back at decimalPlaces, e.g. with 0 decimals
        /// a metric 6.35 becomes the integer 635 before conversion.
        /// </summary>
        public static double ConvertWFSMetricToEnglish(this double value, int decimalPlaces)
        {
            return Math.Round(
                Convert.ToDouble(CommonHelpers.ConvertWFSMetricToEnglish(
                                     (int)Math.Round(
                                         Convert.ToDouble(value * Functions.powersOfTen[decimalPlaces + 2]),
                                         0,
                                         MidpointRounding.AwayFromZero))
                                 / Functions.powersOfTen[decimalPlaces]),
                decimalPlaces,
                MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The copy keeps identity, flags and enumerations but leaves value, limits, units and
        /// decimal places at their defaults for the caller to fill. Enumerations are rebuilt as new
        /// AttributeEnumeration objects in a new list, so changing the copy's list does not touch
        /// the original's.
        /// </summary>
        private static MemoryParameter CopyWithoutValuesOrUnits(MemoryParameter param)
        {
            MemoryParameter withoutOriginalUnitsAndvalue = new MemoryParameter
            {
                allowEdit = param.allowEdit,
                hasLimits = param.hasLimits,
                isRelevant = param.isRelevant,
                name = string.Copy(param.name),
                offValue = param.offValue,
                paramID = param.paramID,
                useOffValue = param.useOffValue,
                manualEnabled = param.manualEnabled,
                hasEnumerations = param.hasEnumerations,
                userLimitsEnabled = param.userLimitsEnabled
            };
            // don't bother with the actual values

            if (param.hasEnumerations)
            {
                withoutOriginalUnitsAndvalue.enumerationType = param.enumerationType;
                withoutOriginalUnitsAndvalue.enumurationAlid = param.enumurationAlid;
                withoutOriginalUnitsAndvalue.enumurationObj = param.enumurationObj;
                withoutOriginalUnitsAndvalue.enumerations = new List<AttributeEnumeration>();

                for (int i = param.enumerations.Count, j = 0; j < i; j++)
                {
                    int v = param.enumerations[j].EnumValue;
                    string s = param.enumerations[j].EnumString;
                    AttributeEnumeration val = new AttributeEnumeration(v, s);
                    withoutOriginalUnitsAndvalue.enumerations.Add(val);
                }
            }

            return withoutOriginalUnitsAndvalue;
        }
    }
}
