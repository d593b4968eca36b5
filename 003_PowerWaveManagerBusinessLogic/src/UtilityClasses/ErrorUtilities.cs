/*
 * Turns ArcLink write errors into localized text for the user, and logs errors through NLog.
 * HandleAttributeError reads the error code and builds a message from localized strings, the
 * attribute label, the entered value and, for limit errors, the allowed range. It stores that
 * message on the error's customMessage. IsAttributeError accepts the same six codes that
 * HandleAttributeError formats, so the two switches must be kept in step. LogError does not use
 * ArcLink at all and only writes to the shared class logger.
 */
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.UtilityClasses
{
    public class ErrorUtilities
    {
        /// <summary>
        /// One NLog logger, named after this class, shared by all the static methods.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Handles an ArcLink attribute error.
        /// </summary>
        /// <param name="ex">Attribute error from an Arclink exception.</param>
        /// <param name="label">The string label of the attribute from localizer.</param>
        /// <param name="value">Entered value of the attribute which was out of bounds.</param>
        /// <param name="lowLimit">Low limit for the attribute.</param>
        /// <param name="highLimit">High limit for the attribute.</param>
        /// <param name="ignoreFailure">Ignore failure in order to continue with other update commands.</param>
        /// <param name="ignoreHighLowLimit">Do not show high and low limits.</param>
        /// <returns>Returns True if there is an attribute error, otherwise false</returns>
        public static bool HandleAttributeError(ref ArcLinkError ex, string label, decimal value, decimal lowLimit, decimal highLimit, bool ignoreFailure = false, bool ignoreHighLowLimit = false)
        {
            // Every message starts with the localized generic error text and a separator. The
            // default case later clears it, which means no custom message is set.
            string errorMssg = Localizer.GetLocalizedUIString("msg_error") + " - ";

            switch (ex.error)
            {
                // A missing attribute can be skipped when ignoreFailure is set: the method returns
                // false so the caller can go on with the remaining update commands. The three
                // limit cases ignore that flag and always report.
                case ErrorCode.WriteIDNotFound:
                    if(ignoreFailure)
                    {
                        return false;
                    }
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeNotFound") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    errorMssg += label + " : " + value.ToString();
                    errorMssg += Environment.NewLine;
                    break;
                // Example with label "Voltage", value 35, limits 10 and 30: the message is the
                // generic error text, " - ", the high-limit text, a blank line, "Voltage : 35", a
                // new line, then the range text with 10 and 30 as its first and second format
                // arguments. With ignoreHighLowLimit set, only the label follows the blank line,
                // so neither the value nor the limits appear.
                case ErrorCode.WriteValueOutOfHighLimit:
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeHighLimit") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    if (ignoreHighLowLimit == false)
                    {
                        errorMssg += label + " : " + value.ToString();
                        errorMssg += Environment.NewLine;
                        errorMssg += String.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                    }
                    else
                    {
                        errorMssg += label;
                    }
                    errorMssg += Environment.NewLine;
                    break;
                case ErrorCode.WriteValueOutOfLowLimit:
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeLowLimit") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    if (ignoreHighLowLimit == false)
                    {
                        errorMssg += label + " : " + value.ToString();
                        errorMssg += String.Format(Environment.NewLine);
                        errorMssg += String.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                    }
                    else
                    {
                        errorMssg += label;
                    }
                    errorMssg += Environment.NewLine;
                    break;
                case ErrorCode.WriteValueOutOfLimit:
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeLimitError") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    if (ignoreHighLowLimit == false)
                    {
                        errorMssg += label + " : " + value.ToString();
                        errorMssg += String.Format(Environment.NewLine);
                        errorMssg += String.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                    }
                    else
                    {
                        errorMssg += label;
                    }
                    errorMssg += Environment.NewLine;
                    break;
                // Read-only and wrong-type errors show the value but never the limits, whatever
                // ignoreHighLowLimit says.
                case ErrorCode.WriteAttemptOnReadOnly:
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeReadOnly") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    errorMssg += label + " : " + value.ToString();
                    errorMssg += Environment.NewLine;
                    break;
                case ErrorCode.WrongValue:
                    errorMssg += String.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeTypeInvalid") + Environment.NewLine);
                    errorMssg += String.Format(Environment.NewLine);
                    errorMssg += label + " : " + value.ToString();
                    errorMssg += Environment.NewLine;
                    break;
                // For any other code, ignoreFailure makes the method return false. Otherwise the
                // message is emptied, so customMessage keeps whatever it already held, and the
                // method still returns true.
                default:
                    if (ignoreFailure)
                    {
                        return false;
                    }
                    errorMssg = string.Empty;
                    break;
            }

            // Because ex is passed by ref, the new message reaches the caller's error even if
            // ArcLinkError is a value type.
            if(errorMssg != string.Empty)
            {
                ex.customMessage = errorMssg;
            }

            // Reached on every path that did not return early, including codes that are not
            // attribute errors.
            return true;
        }

        /// <summary>
        /// Checks to see if the arclink exception is an attribute error.
        /// </summary>
        /// <param name="ex">ArcLink exception.</param>
        /// <returns>Returns True if it is a attribute error, otherwise false</returns>
        public static bool IsAttributeError(ArcLinkError ex)
        {
            // Fall-through groups the six write codes that HandleAttributeError formats; any other
            // code returns false.
            switch (ex.error)
            {
                case ErrorCode.WriteIDNotFound:
                case ErrorCode.WriteValueOutOfHighLimit:
                case ErrorCode.WriteValueOutOfLowLimit:
                case ErrorCode.WriteValueOutOfLimit:
                case ErrorCode.WriteAttemptOnReadOnly:
                case ErrorCode.WrongValue:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Logs errors for testing purposes.
        /// </summary>
        /// <param name="error">Specifies error to be logged.</param>
        /// <param name="details">Specifies details to be logged.</param>
        public static void LogError(string error, string details)
        {
            // The details become the inner exception of an exception that carries the error text,
            // so both strings appear in the logged entry. Nothing is thrown.
            logger.Error(new Exception(error, new Exception(details)));
        }
    }
}
