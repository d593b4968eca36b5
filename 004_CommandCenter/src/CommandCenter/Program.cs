/*
 * Holds the user's saved preferences and the process entry point, with shared helper routines.
 * CommandCenterPrefs keeps each setting as a public field, loads and saves them under one per-user
 * registry key, builds data log file names and converts values between system units and the units
 * shown on screen. Main checks the library version, reads the allowMultiple value from that same
 * key to decide whether a named mutex blocks a second copy, then runs Form1 and turns any escaping
 * exception into a stop of all outputs and an error box. The static helpers show messages, word
 * ArcLink attribute errors, read a machine's UTC flag and format second counts as durations.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using System.IO;
using Microsoft.Win32;
using MivaVio;
using Attributes = GARSAREX.ArcLink.Attributes;

namespace CommandCenter
{
    /// <summary>
    /// User settings with their defaults; the field initializers stay in force for any value that
    /// RestoreFromRegistry does not overwrite.
    /// </summary>
    public class CommandCenterPrefs
    {
        /// <summary>
        /// The integer values are what SaveToRegistry writes and RestoreFromRegistry casts back, so
        /// renumbering members changes the meaning of values already stored.
        /// </summary>
        public enum LogStyle
        {
            SingleLog = 0,
            FixedDataPoints = 1,
            FixedWelds = 2
        }

        public bool passiveMode = true;
        public bool showStartStop = true;
        public bool showStartStopInd = true;
        public bool stopAllWhenOneFaulted = true;
        public int remoteWatchdogTimeout = 10;
        public bool showTravelControls = false;
        public string arcsDir = "";           // Path to local Arcs folder
        public string configDir = "";         // Path to most recent robot config download
        public bool enableLogging = false;  // Logging to CSV
        public string logDir = "";              // Location to save data log files
        public int logNumWelds = 10;        // Max number of files to save
        public int logNumPoints = 10000;    // Max number of data points to save
        public LogStyle logStyle = LogStyle.SingleLog;	    // New file at some time after the system "ARCING" state.

        public string logFilePrefix = "";
        public bool logFilePipeID = true;
        public bool logFileDate = true;
        public bool logFileTime = true;

        public string pipeID = "";

        public bool roundOffDisplays = false;
        public bool stateTimerSeconds = false;
        public double workpointIncrement = 1.0;  // amount to increment/decrement voltage and WFS on screen
        public double trimIncrement = 0.1;       // amount to increment/decrement Trim on screen
        public int coldInchSpeed = 50;           // WFS percentage for normal inching
        public int coldInchFastSpeed = 125;      // WFS percentage for when holding the inch control button
        public bool metric = false;
        public bool metric_wiresize_converted = false;
        /// <summary>
        /// RestoreFromRegistry sets this to the opposite of metric and clears
        /// metric_wiresize_converted; neither value is written by SaveToRegistry.
        /// </summary>
        public bool metric_wiresize
        {
            get;
            set;
        }
        public bool showAmperageChart = true;
        public bool showVoltageChart = true;
        public bool showWFSChart = true;
        public bool showTravelChart = true;
        public bool allowMultipleInstances = false;
        public bool showInchingControls = true;
        /// <summary>
        /// A stored value of zero is replaced by 1.0 on restore.
        /// </summary>
        public float controlFontRatio = 1.0f;
        public bool arccfgAutoRestore = false;
        public bool StartWeldingKeyConfig = true;
        public bool ArcsDataSaveToText = false;
        public bool operationsOnly = false;
        /// <summary>
        /// Loads every setting from the per-user registry key in place, overwriting the current
        /// field values; it leaves the defaults untouched when the key is absent or holds too few
        /// values.
        /// </summary>
        public void RestoreFromRegistry()
        {
            // Any exception is swallowed, so fields read before a failing value keep their new
            // contents and the rest keep their previous ones.
            try
            {
                // Restore the current values from the registry.
                string registryKey = @"Software\Zalberix Electric\CommandCenter";
                // OpenSubKey gives null when the key does not exist, which skips the whole
                // restore.
                using (RegistryKey userKey = Registry.CurrentUser.OpenSubKey(registryKey))
                {
                    // A key holding five or fewer values is treated as not yet saved, and nothing
                    // is restored from it.
                    if (userKey != null && userKey.ValueCount > 5)
                    {
                        // SaveToRegistry writes bools, doubles and floats as strings and ints as
                        // numbers, and Convert parses them back; a value missing from the key
                        // reads as null, which Convert turns into false, 0 or an empty string.
                        passiveMode = Convert.ToBoolean(userKey.GetValue("passiveMode"));
                        showStartStop = Convert.ToBoolean(userKey.GetValue("showStartStop"));
                        showStartStopInd = Convert.ToBoolean(userKey.GetValue("showStartStopInd"));
                        stopAllWhenOneFaulted = Convert.ToBoolean(userKey.GetValue("stopAllWhenOneFaulted"));
                        remoteWatchdogTimeout = Convert.ToInt32(userKey.GetValue("remoteWatchdogTimeout"));
                        showTravelControls = Convert.ToBoolean(userKey.GetValue("showTravelControls"));
                        arcsDir = Convert.ToString(userKey.GetValue("arcsDir"));
                        configDir = Convert.ToString(userKey.GetValue("configDir"));
                        enableLogging = Convert.ToBoolean(userKey.GetValue("enableLogging"));
                        logDir = Convert.ToString(userKey.GetValue("logDir"));
                        logNumWelds = Convert.ToInt32(userKey.GetValue("logNumWelds"));
                        logNumPoints = Convert.ToInt32(userKey.GetValue("logNumPoints"));
                        // The stored integer is cast straight to LogStyle with no range check.
                        logStyle = (LogStyle)Convert.ToInt32(userKey.GetValue("logStyle"));
                        logFilePrefix = Convert.ToString(userKey.GetValue("logFilePrefix"));
                        logFilePipeID = Convert.ToBoolean(userKey.GetValue("logFilePipeID"));
                        logFileDate = Convert.ToBoolean(userKey.GetValue("logFileDate"));
                        logFileTime = Convert.ToBoolean(userKey.GetValue("logFileTime"));
                        pipeID = Convert.ToString(userKey.GetValue("pipeID"));
                        roundOffDisplays = Convert.ToBoolean(userKey.GetValue("roundOffDisplays"));
                        stateTimerSeconds = Convert.ToBoolean(userKey.GetValue("stateTimerSeconds"));
                        workpointIncrement = Convert.ToDouble(userKey.GetValue("workpointIncrement"));
                        trimIncrement = Convert.ToDouble(userKey.GetValue("trimIncrement"));
                        coldInchSpeed = Convert.ToInt32(userKey.GetValue("coldInchSpeed"));
                        coldInchFastSpeed = Convert.ToInt32(userKey.GetValue("coldInchFastSpeed"));
                        metric = Convert.ToBoolean(userKey.GetValue("metric"));
                        // The wire-size flag is derived from metric here, not read from the
                        // registry.
                        metric_wiresize = !metric;
                        metric_wiresize_converted = false;
                        showAmperageChart = Convert.ToBoolean(userKey.GetValue("showAmperageChart"));
                        showVoltageChart = Convert.ToBoolean(userKey.GetValue("showVoltageChart"));
                        showWFSChart = Convert.ToBoolean(userKey.GetValue("showWFSChart"));
                        showTravelChart = Convert.ToBoolean(userKey.GetValue("showTravelChart"));
                        // The registry name is "allowMultiple", not the field name; Main reads the
                        // same name before any form exists.
                        allowMultipleInstances = Convert.ToBoolean(userKey.GetValue("allowMultiple"));
                        controlFontRatio = Convert.ToSingle(userKey.GetValue("controlFontRatio"));
                        // A missing or zero ratio would make controls unusable in size, so it
                        // falls back to 1.0.
                        if (controlFontRatio == 0.0f)
                            controlFontRatio = 1.0f;

                        showInchingControls = Convert.ToBoolean(userKey.GetValue("showInchingControls"));

                        // These registry names differ from the field names and must match the
                        // names used in SaveToRegistry.
                        arccfgAutoRestore = Convert.ToBoolean(userKey.GetValue("ArccfgAutoResCheckState"));
                        StartWeldingKeyConfig = Convert.ToBoolean(userKey.GetValue("StartWeldKeyConfig"));
                        ArcsDataSaveToText = Convert.ToBoolean(userKey.GetValue("ArcsDataSaveToText"));
                        operationsOnly = Convert.ToBoolean(userKey.GetValue("OperationsOnly"));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes every setting except the two wire-size flags to the per-user key, creating the
        /// key when it is absent; any failure is swallowed silently.
        /// </summary>
        public void SaveToRegistry()
        {
            try
            {
                // Save the current values to the registry.
                string registryKey = @"Software\Zalberix Electric\CommandCenter";
                // CreateSubKey opens the key with write access, or creates it, so SetValue can
                // succeed on a first run.
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(registryKey))
                {
                    regKey.SetValue("passiveMode", passiveMode);
                    regKey.SetValue("showStartStop", showStartStop);
                    regKey.SetValue("showStartStopInd", showStartStopInd);
                    regKey.SetValue("stopAllWhenOneFaulted", stopAllWhenOneFaulted);
                    regKey.SetValue("remoteWatchdogTimeout", remoteWatchdogTimeout);
                    regKey.SetValue("showTravelControls", showTravelControls);
                    regKey.SetValue("arcsDir", arcsDir);
                    regKey.SetValue("configDir", configDir);
                    regKey.SetValue("enableLogging", enableLogging);
                    regKey.SetValue("logDir", logDir);
                    regKey.SetValue("logNumWelds", logNumWelds);
                    regKey.SetValue("logNumPoints", logNumPoints);
                    // Stored as an int so RestoreFromRegistry can cast it back to LogStyle.
                    regKey.SetValue("logStyle", (int)logStyle);
                    regKey.SetValue("logFilePrefix", logFilePrefix);
                    regKey.SetValue("logFilePipeID", logFilePipeID);
                    regKey.SetValue("logFileDate", logFileDate);
                    regKey.SetValue("logFileTime", logFileTime);
                    regKey.SetValue("pipeID", pipeID);
                    regKey.SetValue("roundOffDisplays", roundOffDisplays);
                    regKey.SetValue("stateTimerSeconds", stateTimerSeconds);
                    regKey.SetValue("workpointIncrement", workpointIncrement);
                    regKey.SetValue("trimIncrement", trimIncrement);
                    regKey.SetValue("coldInchSpeed", coldInchSpeed);
                    regKey.SetValue("coldInchFastSpeed", coldInchFastSpeed);
                    regKey.SetValue("metric", metric);
                    regKey.SetValue("showAmperageChart", showAmperageChart);
                    regKey.SetValue("showVoltageChart", showVoltageChart);
                    regKey.SetValue("showWFSChart", showWFSChart);
                    regKey.SetValue("showTravelChart", showTravelChart);
                    regKey.SetValue("allowMultiple", allowMultipleInstances);
                    // The float is written as a string and parsed back with Convert.ToSingle on
                    // restore.
                    regKey.SetValue("controlFontRatio", controlFontRatio);
                    regKey.SetValue("showInchingControls", showInchingControls);
                    regKey.SetValue("ArccfgAutoResCheckState", arccfgAutoRestore);
                    regKey.SetValue("StartWeldKeyConfig", StartWeldingKeyConfig);
                    regKey.SetValue("ArcsDataSaveToText", ArcsDataSaveToText);
                    regKey.SetValue("OperationsOnly", operationsOnly);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Joins the prefix, pipe ID, date and time with underscores, skipping each disabled part
        /// and adding no separator before the first non-empty part. With prefix "Run", pipe ID "P7"
        /// and all three options on, the result has the form Run_P7_yyyy-MM-dd_HH.mm.ss.arcdata;
        /// with an empty prefix and pipe ID off it starts directly with the date.
        /// </summary>
        public string GetLogFileName()
        {
            string fileName = "";

            fileName = logFilePrefix;
            if (logFilePipeID)
            {
                // Checks the name built so far, so an empty prefix gives no leading underscore.
                if (fileName != "")
                    fileName += "_";

                // An enabled but empty pipeID adds nothing, though a separator may already have
                // been appended.
                fileName += pipeID;
            }

            if (logFileDate)
            {
                if (fileName != "")
                    fileName += "_";

                // Uses local time at the moment of the call.
                fileName += DateTime.Now.ToString("yyyy-MM-dd");
            }
            if (logFileTime)
            {
                if (fileName != "")
                    fileName += "_";

                fileName += DateTime.Now.ToString("HH.mm.ss");
            }

            // With an empty prefix and all options off the whole name is just ".arcdata".
            fileName += ".arcdata";

            return fileName;
        }

        /// <summary>
        /// Converts a value from system units to display units. Under metric, inches are multiplied
        /// by 0.0254 and pounds by 0.4535924, while thousandths of an inch are multiplied by 25.4.
        /// Separately, when stateTimerSeconds is on, milliseconds are divided by 1000 whatever the
        /// metric setting. For example, 2 inches in metric mode gives 0.0508, and 1500 milliseconds
        /// with seconds display gives 1.5. Other units pass through unchanged.
        /// </summary>
        public double FromSystemToMaybeMetric(double sysValue, Units units)
        {
            double metricValue = sysValue;
            if (metric)
            {
                if (units == Units.Inches)
                {
                    metricValue *= 0.0254;
                }
                else if (units == Units.Pounds)
                {
                    metricValue *= 0.45359240;
                }
                else if (units == Units.ThousandthsInch)
                {
                    metricValue *= 25.4;
                }
            }

            // This test is independent of metric, so timers change scale even in imperial mode.
            if (stateTimerSeconds && units == Units.Milliseconds)
            {
                metricValue /= 1000.0;
            }
            return metricValue;
        }

        /// <summary>
        /// Inverse of the value overload above, using the reciprocal factors; 0.0508 in metric mode
        /// times 39.37008 gives about 2.0 inches. The factors are rounded, so a round trip can
        /// differ slightly in the last digits.
        /// </summary>
        public double FromMaybeMetricToSystem(double metricValue, Units units)
        {
            double sysValue = metricValue;
            if (metric)
            {
                if (units == Units.Inches)
                {
                    sysValue *= 39.37008;
                }
                else if (units == Units.Pounds)
                {
                    sysValue *= 2.2046226;
                }
                else if (units == Units.ThousandthsInch)
                {
                    sysValue *= 0.0393700787;
                }
            }

            // Seconds entered on screen become milliseconds, so 1.5 returns 1500.
            if (stateTimerSeconds && units == Units.Milliseconds)
            {
                sysValue *= 1000.0;
            }
            return sysValue;
        }

        // Convert units to be used for label names, etc.
        public Units FromSystemToMaybeMetric(Units units)
        {
            // Only inches and milliseconds get a new unit name. Pounds and thousandths of an inch
            // keep their system unit names here, even though the value overloads scale them.
            if (metric && units == Units.Inches)
            {
                return Units.Meters;
            }

            if (stateTimerSeconds && units == Units.Milliseconds)
            {
                return Units.Seconds;
            }

            return units;
        }
    }

    /// <summary>
    /// Entry point plus static helpers; the two strings below name the assembly and product version
    /// that Main checks before anything else runs.
    /// </summary>
    static class Program
    {
        // Change these strings to your local versions when referencing GARSAREX.NET in your application
        private static string AssemblyNameOfGARSAREX = "GARSAREX";
        private static string RequiredVersionOfGARSAREX = "2.1";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Kept outside the try so the catch block can stop outputs on a form that was already
            // created.
            Form1 frm1 = null;

            try
            {
                // Perform version check on GARSAREX.NET
                AssemblyMetadata AssemblyInfoOfGARSAREX = AssemblyMetadata.GetRequiredAssemblyInfo(AssemblyNameOfGARSAREX, RequiredVersionOfGARSAREX);
                // On a mismatch the version details go through DisplayMessage; a non-empty details
                // string selects the ErrorForm path, and the program exits before any mutex or
                // form is created.
                if (AssemblyInfoOfGARSAREX.IsProductVersionMismatch)
                {
                    string ErrorMessage = string.Format("You have the wrong version of {0}.", AssemblyInfoOfGARSAREX.AssemblyFileName);
                    string RequiredMessage = string.Format("Required product version {0}.", AssemblyInfoOfGARSAREX.RequiredVersion);
                    string ActualMessage = string.Format("Actual product version {0}.", AssemblyInfoOfGARSAREX.ProductVersion);
                    string Message1 = string.Format("{1}{0}{0}{2}{0}{3}", Environment.NewLine, ErrorMessage, RequiredMessage, ActualMessage);
                    string Message2 = string.Format("Update the version of {0} in the application folder \"{1}\".",
                        AssemblyInfoOfGARSAREX.AssemblyFileName, AssemblyInfoOfGARSAREX.ApplicationBasePath);
                    DisplayMessage(Message1, Message2, FormStartPosition.CenterParent, SystemIcons.Error);
                    return;
                }

                // Read straight from the registry because no preferences object exists yet; a
                // missing key makes OpenSubKey return null, the call on it throws, and the catch
                // leaves the value false.
                bool allowMultipleInstances = false;

                // Restore the current values from the registry.
                try
                {
                    string registryKey = @"Software\Zalberix Electric\CommandCenter";
                    using (RegistryKey userKey = Registry.CurrentUser.OpenSubKey(registryKey))
                    {
                        allowMultipleInstances = Convert.ToBoolean(userKey.GetValue("allowMultiple"));
                    }
                }
                catch
                {
                }


                const string appMutex = "CommandCenterMutex";
                bool mutexExisted;
                // The out value is true only when this process created the named mutex. False
                // means another process already holds it, and that blocks startup unless multiple
                // copies are allowed.
                Mutex appMutexObj = new Mutex(true, appMutex, out mutexExisted);
                if (!mutexExisted && !allowMultipleInstances)
                {
                    MessageBox.Show("Another instance of Command Center is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // All unhandled exceptions will be thrown to our exception handler
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);

                frm1 = new Form1();
                Application.Run(frm1);

                // Keeps the mutex object reachable until the message loop ends, so a running copy
                // stays detectable.
                if(mutexExisted)
                    GC.KeepAlive(appMutexObj);     // Ensure that the Mutex remains until we quit.
            }
            catch (System.Security.SecurityException ex)
            {
                // A SecurityException anywhere in startup or the form's run ends up in this fixed
                // network-drive message.
                MessageBox.Show("This application cannot be run from a network drive.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // The form exists only if the exception came after construction; its outputs are
                // stopped before the message is shown.
                if (frm1 != null)
                {
                    // Make sure any running outputs are stopped
                    frm1.StopAllOutputs();
                }
                MessageBox.Show("We're sorry, an unhandled exception has occurred, and the application must be closed.\n\n" +
                                ex.Message + "\n\n" + ex.StackTrace,
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses between two displays. A non-empty details string opens a modal ErrorForm with
        /// its details section visible. A null or empty details string uses a standard MessageBox.
        /// When no icon is passed, Error is used, except that an empty details string gives
        /// Exclamation. A null details string with no icon therefore shows a MessageBox with the
        /// Error icon.
        /// </summary>
        public static void DisplayMessage(string error,
                                            string details,
                                            FormStartPosition location,
                                            Icon icon = null)
        {
            bool showError = false;
            bool showDetails = false;
            if (!string.IsNullOrEmpty(details))
            {
                showError = true;
                showDetails = true;
            }

            if(icon == null)
            {
                icon = SystemIcons.Error;
                // Only an empty string, not null, selects Exclamation, and it only affects the
                // MessageBox path because showError is false here.
                if (details == "")
                {
                    icon = SystemIcons.Exclamation;
                    showDetails = false;
                }
            }

            // Send it to a custom message box - use default styling.
            if (showError == true)
            {
                Image defaultIcon = SystemIcons.WinLogo.ToBitmap();
                // The icon is matched with Equals against the SystemIcons values; any other icon
                // gives the form no image.
                if (icon == null)                               defaultIcon = null;
                else if (icon.Equals(SystemIcons.Error))        defaultIcon = SystemIcons.Error.ToBitmap();
                else if (icon.Equals(SystemIcons.Exclamation))  defaultIcon = SystemIcons.Exclamation.ToBitmap();
                else if (icon.Equals(SystemIcons.Information))  defaultIcon = SystemIcons.Information.ToBitmap();
                else if (icon.Equals(SystemIcons.Question))     defaultIcon = SystemIcons.Question.ToBitmap();
                else if (icon.Equals(SystemIcons.Warning))      defaultIcon = SystemIcons.Warning.ToBitmap();
                else if (icon.Equals(SystemIcons.Hand))         defaultIcon = SystemIcons.Hand.ToBitmap();
                else                                            defaultIcon = null;

                // The form always centers on screen and stays topmost, whatever position the
                // caller passed.
                ErrorForm errorForm = new ErrorForm(Application.ProductName, error, details);
                errorForm.StartPosition = FormStartPosition.CenterScreen;
                errorForm.BringToFront();
                errorForm.TopMost = true;
                errorForm.ShowInTaskbar = true;

                errorForm.ShowDetails(showDetails);
                errorForm.SetErrorImage(defaultIcon);
                errorForm.ShowDialog();
                return;
            }
            else if (details == null || details.Length == 0)
            {
                // The same Equals matching maps the icon to a MessageBoxIcon; an unmatched icon
                // shows none.
                MessageBoxIcon defaultIcon;
                if (icon == null)                               defaultIcon = MessageBoxIcon.None;
                else if (icon.Equals(SystemIcons.Error))        defaultIcon = MessageBoxIcon.Error;
                else if (icon.Equals(SystemIcons.Exclamation))  defaultIcon = MessageBoxIcon.Exclamation;
                else if (icon.Equals(SystemIcons.Information))  defaultIcon = MessageBoxIcon.Information;
                else if (icon.Equals(SystemIcons.Question))     defaultIcon = MessageBoxIcon.Question;
                else if (icon.Equals(SystemIcons.Warning))      defaultIcon = MessageBoxIcon.Warning;
                else if (icon.Equals(SystemIcons.Hand))         defaultIcon = MessageBoxIcon.Hand;
                else                                            defaultIcon = MessageBoxIcon.None;

                MessageBox.Show(error, Application.ProductName, MessageBoxButtons.OK, defaultIcon);
                return;
            }
        }

        /// <summary>
        /// Builds a localized message for an attribute error and stores it in ex.customMessage,
        /// passed by reference so the caller sees it. It returns false only when ignoreFailure is
        /// set and the error is AttributeNotFound or not an attribute error; every other case
        /// returns true. For AttributeHighLimit with label "Voltage", value 35 and limits 10 and
        /// 30, the text is the localized error prefix and high-limit line, a blank line, "Voltage :
        /// 35", a blank line, then "Please enter a value between 10 and 30." when no localized
        /// wording exists.
        /// </summary>
        public static bool HandleAttributeError(ref ArcLinkError ex, string label, decimal value, decimal lowLimit, decimal highLimit, bool ignoreFailure = false, bool ignoreHighLowLimit = false)
        {
            string text;
            // An empty lookup result means no translation, so the English prefix is used.
            if (Localizer.GetLocalizedUIString("msg_error") != "")
                text = Localizer.GetLocalizedUIString("msg_error") + " - ";
            else
                text = "Error - ";

            // Add the prefix for a custom error message.
            switch(ex.error)
            {
                case ErrorCode.AttributeNotFound:
                    if (ignoreFailure) return false;
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeNotFound") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    text = text + label + " : " + value.ToString();
                    text += Environment.NewLine;
                    break;

                case ErrorCode.AttributeHighLimit:
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeHighLimit") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    // With ignoreHighLowLimit only the label is appended, without the value or the
                    // allowed range.
                    if (!ignoreHighLowLimit)
                    {
                        text = text + label + " : " + value.ToString();
                        text = text + Environment.NewLine + Environment.NewLine;
                        if (Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits") != "")
                            text += string.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                        else
                            text += string.Format("Please enter a value between {0} and {1}.", lowLimit, highLimit);
                    }
                    else
                    {
                        text += label;
                    }
                    text += Environment.NewLine;
                    break;

                case ErrorCode.AttributeLowLimit:
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeLowLimit") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    if (!ignoreHighLowLimit)
                    {
                        text = text + label + " : " + value.ToString();
                        text += string.Format(Environment.NewLine + Environment.NewLine);
                        if (Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits") != "")
                            text += string.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                        else
                            text += string.Format("Please enter a value between {0} and {1}.", lowLimit, highLimit);
                    }
                    else
                    {
                        text += label;
                    }
                    text += Environment.NewLine;
                    break;

                case ErrorCode.AttributeLimitError:
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeLimitError") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    if (!ignoreHighLowLimit)
                    {
                        text = text + label + " : " + value.ToString();
                        text += string.Format(Environment.NewLine + Environment.NewLine);
                        if (Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits") != "")
                            text += string.Format(Localizer.GetLocalizedUIString("msg_PleaseEnteraValueBetweenLimits"), lowLimit, highLimit);
                        else
                            text += string.Format("Please enter a value between {0} and {1}.", lowLimit, highLimit);
                    }
                    else
                    {
                        text += label;
                    }
                    text += Environment.NewLine;
                    break;

                case ErrorCode.AttributeReadOnly:
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeReadOnly") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    text = text + label + " : " + value.ToString();
                    text += Environment.NewLine;
                    break;

                case ErrorCode.AttributeTypeInvalid:
                    text += string.Format(Localizer.GetLocalizedUIString("ErrorCode_AttributeTypeInvalid") + Environment.NewLine);
                    text += string.Format(Environment.NewLine);
                    text = text + label + " : " + value.ToString();
                    text += Environment.NewLine;
                    break;

                // Errors outside the attribute set leave customMessage unchanged because the text
                // is cleared.
                default:
                    if (ignoreFailure)
                        return false;
                    text = string.Empty;
                    break;
            }

            // Apply the custom message if we have one.
            if (text != string.Empty)
                ex.customMessage = text;

            return true;
        }

        /// <summary>
        /// Returns true for exactly the six codes that HandleAttributeError words specially.
        /// </summary>
        public static bool isAttributeError(ArcLinkError ex)
        {
            switch (ex.error)
            {
                case ErrorCode.AttributeNotFound:
                    return true;
                case ErrorCode.AttributeHighLimit:
                    return true;
                case ErrorCode.AttributeLowLimit:
                    return true;
                case ErrorCode.AttributeLimitError:
                    return true;
                case ErrorCode.AttributeReadOnly:
                    return true;
                case ErrorCode.AttributeTypeInvalid:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// False means the machine reports non-UTC time or that the read failed for any reason;
        /// callers cannot tell these apart.
        /// </summary>
        public static bool IsMachineOnUtcTime(GARSAREX_Connection cnx, int ethernetObj)
        {
            try
            {
                return cnx.ReadBooleanAttribute(ethernetObj, Attributes.Ethernet.MachineIsOnUTCTime);
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Splits a count of seconds using fixed units of 60 seconds, 60 minutes, 24 hours, 30-day
        /// months and 12-month years, so a year counts as 360 days. Hours, minutes and seconds
        /// always appear, even at zero; days, months and years appear only when non-zero. For
        /// example, 90061 gives 1 second, 1 minute, 1 hour and 1 day, producing "1 Days,  1 Hours,
        /// 1 Minutes, 1 Seconds", with a double space because the day part already ends in a space.
        /// </summary>
        public static string GetLengthOfTime(uint timestamp)
        {
            string
                allTime = "",
                dateTime = "";

            uint ckTime = timestamp;

            // Formatting with "00" and parsing back yields the same number, so each part is simply
            // the remainder.
            ushort seconds = Convert.ToUInt16((ckTime % 60).ToString("00"));
            allTime = seconds.ToString() + " Seconds";

            ckTime /= 60;
            ushort minutes = Convert.ToUInt16((ckTime % 60).ToString("00"));
            allTime = minutes.ToString() + " Minutes, " + allTime;

            ckTime /= 60;
            ushort hours = Convert.ToUInt16((ckTime % 24).ToString("00"));
            allTime = hours.ToString() + " Hours, " + allTime;

            ckTime /= 24;
            ushort days = Convert.ToUInt16((ckTime % 30).ToString("00"));
            if (days > 0)
                dateTime = days.ToString() + " Days, ";

            ckTime /= 30;
            ushort months = Convert.ToUInt16((ckTime % 12).ToString("00"));
            if (months > 0)
                dateTime = months.ToString() + " Months, " + dateTime;

            ckTime /= 12;
            // Whatever remains after whole 12-month blocks counts as years; even the largest uint
            // gives about 138, which fits a ushort.
            ushort years = Convert.ToUInt16((ckTime).ToString("00"));
            if (years > 0)
                dateTime = years.ToString() + " Years, " + dateTime;

            string lengthOfTime = "";

            // With no days, months or years, only the hours, minutes and seconds text is returned.
            if (string.IsNullOrEmpty(dateTime))
                lengthOfTime = allTime;
            else
                lengthOfTime = dateTime + " " + allTime;

            return lengthOfTime;
        }


    }
}
