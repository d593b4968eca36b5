/*
 * Sets up NLog so that messages at or above a level read from app settings go to syslog.txt in the
 * save directory, rolling into numbered daily archives by size, and publishes that file's path
 * through LogFile. A static helper also shortens the file paths in a stack trace down to their
 * last segment.
 */
using GARSAREX;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.Configuration;
using System.Text;
using System.Text.RegularExpressions;

namespace PowerWaveManager.BusinessLogic

{
    public class Logging
    {
        private static LoggingConfiguration logConfig = new LoggingConfiguration();

        public static string LogFile { get; private set; }
        public static void ConfigureLogTargets()
        {
            var minimumLoggingLevel = LogLevel.FromString(ConfigurationManager.AppSettings["LoggerMessageLevel"] ?? "Error");
            // The directory is joined to file names without a separator, so it must already end
            // with one.
            var logRootDirectory = CommonHelpers.GetSaveDirectory();

            LogFile = logRootDirectory + @"syslog.txt";

            // Above 1,000,000 bytes the file is archived as syslog_{date}.NNNNN.txt, and at most
            // nine archives are kept.
            var logFileWriter = new FileTarget
            {
                Name = "file",
                FileName = logRootDirectory + @"syslog.txt",
                KeepFileOpen = false,
                Layout = "${longdate}|${level:uppercase=true}|${callsite:filename=true:includesourcepath=false:includeNamespace=false:className=false}| ${message}",
                ArchiveFileName = logRootDirectory + @"syslog_${shortdate}.{#####}.txt",
                ArchiveAboveSize = 1000000,
                MaxArchiveFiles = 9

            };

            // The rule covers every level from the configured minimum up to Fatal.
            logConfig.AddRule(minimumLoggingLevel, LogLevel.Fatal, logFileWriter);

            NLog.LogManager.Configuration = logConfig;
        }

        [Obsolete("Leaving here for possible use in future")]
        public static string RemovePathsFromTrace(string stackTrace)
        {
            string[] stackTraceDetails = stackTrace.Split(new[] { "at" }, StringSplitOptions.None);
            Regex labelMatch = new Regex(@"([^\\]+$)");
            int iCnt = 0;
            string[] sRetVal = new string[stackTraceDetails.Length];
            string[] sLabelTag = new string[stackTraceDetails.Length];
            var sb = new StringBuilder();

            foreach (string Info in stackTraceDetails)
            {
                Match match;
                match = Regex.Match(Info, @"\b[a-z]\:.*", RegexOptions.IgnoreCase);
                sRetVal[iCnt] = (match.Value.Trim() == string.Empty) ? string.Empty : match.Value;

                match = labelMatch.Match(match.Value);
                sLabelTag[iCnt] = match.Value;

                if (sRetVal[iCnt] != string.Empty)
                {
                    // The trace is copied in only when the first path is found, so a trace with no
                    // drive path returns an empty string.
                    if (sb.Length == 0)
                    {
                        sb.Append(stackTrace);
                    }
                    sb.Replace(sRetVal[iCnt], sLabelTag[iCnt]);
                }

                iCnt++;
            }

            return sb.ToString();
        }
    }
}
