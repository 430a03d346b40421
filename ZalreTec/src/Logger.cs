/*
 * Writes the program's diagnostic log. Each Log* call first asks LogDesired whether the configured
 * LogFilter allows the entry's LogCategory, then prefixes a fixed-width stamp from LogStart and
 * passes the line to WriteToLogFile. Under a lock on the shared LogCache, WriteToLogFile either
 * writes at once (Debug filter) or queues lines and writes them 50 at a time.
 * ActuallyWriteToLogFile appends to the file at LogPath and halves that file once it exceeds
 * LogFileMaxSize megabytes. Text that failed to parse can be saved to a LogOutput folder, which is
 * pruned when it fills.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SecurityException = System.Security.SecurityException;
using UnauthorizedAccessException = System.UnauthorizedAccessException;
#pragma warning disable 1591

namespace ZalreTec
{
    // ReSharper disable InconsistentNaming
    [Flags]
    public enum LogFilter { None = 0x01, Maximum = 0x02, Minimal = 0x04, Debug = 0x20 }
    // ReSharper restore InconsistentNaming

    internal class Logger
    {
        #region Constants

        /// <summary>
        /// Under any filter other than None, Maximum or Debug, only these categories pass.
        /// LogWarning always ORs in Failure, which is in this set, so warnings pass under every
        /// filter except None.
        /// </summary>
        private static readonly LogCategory _importantEvents = LogCategory.Failure | LogCategory.MassAdd |
                                                               LogCategory.Bid | LogCategory.TimeSynch |
                                                               LogCategory.SentryLogin | LogCategory.ProgramError | 
                                                               LogCategory.SentryAccountSetup | LogCategory.ApplyingOptions |
                                                               LogCategory.EBayLogin | LogCategory.SettingUpBid | LogCategory.ItemsToDriveDal;
        /// <summary>
        /// Lines waiting to be written, shared by all threads and guarded by locking on this queue.
        /// The 50 here is only the initial capacity; the flush threshold is checked separately in
        /// WriteToLogFile.
        /// </summary>
        private static readonly Queue<string> LogCache = new Queue<string>(50);

        #endregion

        #region Event Logging

        /// <summary>
        /// The Startup category passes every filter except None. The time-zone line names the
        /// daylight or standard zone, depending on whether ComputerTime falls in daylight saving
        /// time.
        /// </summary>
        public static void LogStartupInformation()
        {
            MethodBase curMethod = MethodBase.GetCurrentMethod();
            LogInformation(curMethod, "###############################################", LogCategory.Startup);
            string versionMessage = "# " + Application.ProductName.ToUpper() +
                                    " STARTING (version " + Application.ProductVersion + ") #";
            LogInformation(curMethod, versionMessage, LogCategory.Startup);

            string curDST = TimeZoneInfo.Local.IsDaylightSavingTime(TimeSynchronizer.ComputerTime) ?
                TimeZoneInfo.Local.DaylightName : TimeZoneInfo.Local.StandardName;

            LogInformation(curMethod, "# Operating System: '" + Environment.OSVersion.VersionString + "'", LogCategory.Startup);
            LogInformation(curMethod, "# Processor Type: '" + ModMain.CpuArchitecture + "'", LogCategory.Startup);
            LogInformation(curMethod, "# Culture: '" + CultureInfo.CurrentCulture + "'", LogCategory.Startup);
            LogInformation(curMethod, "# Time Zone: '" + curDST + "'", LogCategory.Startup);
            LogInformation(curMethod, "###############################################", LogCategory.Startup);
        }

        /// <summary>
        /// Passes an empty line with clearCache set, so that empty line also goes through and the
        /// whole queue is written immediately.
        /// </summary>
        public static void ClearCache()
        { WriteToLogFile("", true); }

        public static void LogError(MethodBase curMethod, Exception exception)
        { LogError(curMethod, exception, ""); }

        /// <summary>
        /// The message and the exception are joined with a space; the exception's ToString adds its
        /// type, message and stack trace.
        /// </summary>
        public static void LogError(MethodBase curMethod, Exception exception, string message)
        {
            if (LogDesired(LogCategory.ProgramError))
                WriteToLogFile(LogStart(curMethod) + 
                               message + " " + exception, false);
        }

        public static void LogError(MethodBase curMethod, string strErrorMessage)
        { if (LogDesired(LogCategory.ProgramError))WriteToLogFile(LogStart(curMethod) + " Error: " + strErrorMessage, false); }

        /// <summary>
        /// ProgramError is an important event, so this passes under every filter except None.
        /// </summary>
        public static void LogParsingError(MethodBase curMethod, string strErrorMessage)
        { if (LogDesired(LogCategory.ItemRefresh | LogCategory.ProgramError))WriteToLogFile(LogStart(curMethod) + " Parse Error: " + strErrorMessage, false); }

        /// <summary>
        /// Also saves the unparsed text to LogOutput and puts the saved path into the log line.
        /// </summary>
        public static void LogParsingError(MethodBase curMethod, string strErrorMessage, string parseAttemptSubject,
                                           string fileEnding)
        {
            if (LogDesired(LogCategory.ItemRefresh | LogCategory.ProgramError))
            {
                string errorFilePath;
                bool logFileWritten = WriteOutputFile(parseAttemptSubject, fileEnding, out errorFilePath);
                WriteToLogFile(LogStart(curMethod) + " Parse Error: " + strErrorMessage
                               +
                               (logFileWritten
                                    ? " File that was attempted to parse stored here: " + errorFilePath
                                    : "Parsed file could not be saved"), false);
            }
        }

        /// <summary>
        /// Sort comparison that orders files newest first by comparing y to x, so the oldest file
        /// ends up at the end of the list.
        /// </summary>
        private static int CompareWriteDateDesc(string fileX, string fileY)
        {
            DateTime fileXDate = File.GetLastWriteTime(fileX);
            DateTime fileYDate = File.GetLastWriteTime(fileY);
            return fileYDate.CompareTo(fileXDate);
        }

        internal static void LogInformation(MethodBase curMethod, string message, LogCategory category)
        { if (LogDesired(category)) WriteToLogFile(LogStart(curMethod) + " Info: " + message, false); }

        internal static void LogWarning(MethodBase curMethod, string message)
        { LogWarning(curMethod, message, LogCategory.Failure); }

        /// <summary>
        /// Failure is ORed into the category, so the warning passes whenever Failure does.
        /// </summary>
        internal static void LogWarning(MethodBase curMethod, string message, LogCategory category)
        { if (LogDesired(LogCategory.Failure | category))WriteToLogFile(LogStart(curMethod) + " Warning: " + message, false); }

        /// <summary>
        /// Saves warningFile's text to LogOutput and logs its path, gated only by the Failure
        /// category.
        /// </summary>
        public static void LogWarning(MethodBase curMethod, string message, string warningFile, string fileEnding)
        {
            if (LogDesired(LogCategory.Failure))
            {
                string warnFilePath;
                bool logFileWritten = WriteOutputFile(warningFile, fileEnding, out warnFilePath);
                WriteToLogFile(LogStart(curMethod) + " Warning: " + message +
                               (logFileWritten
                                    ? " File that was attempted to parse stored here: " + warnFilePath
                                    : "Parsed file could not be saved"), false);
            }
        }

        /// <summary>
        /// Saves fileContent under LogOutput in the log directory, named by EbayTime as
        /// M-d-yy_H-m-s plus fileEnding, so two saves in the same second get the same path. It
        /// returns WriteFile's result. On any exception it returns false with an empty path.
        /// </summary>
        private static bool WriteOutputFile(string fileContent, string fileEnding,
                                            out string filePath)
        {
            bool success = false;

            if (!Directory.Exists(Properties.Settings.Default.LogDirectory.LocalPath + "LogOutput"))
            {
                try
                {
                    Directory.CreateDirectory(Properties.Settings.Default.LogDirectory.LocalPath + "LogOutput");

                    filePath = Properties.Settings.Default.LogDirectory.LocalPath + "LogOutput\\" +
                               TimeSynchronizer.EbayTime.ToString("M-d-yy_H-m-s") + fileEnding;
                    success = ModMain.WriteFile(filePath, fileContent);
                }
                catch (SecurityException exc)
                {
                    LogWarning(MethodBase.GetCurrentMethod(), exc.Message);
                    filePath = "";
                }
                catch (UnauthorizedAccessException exc)
                {
                    LogWarning(MethodBase.GetCurrentMethod(), exc.Message);
                    filePath = "";
                }
                catch
                {
                    filePath = "";
                }
            }
            else
            {
                try
                { 
                    filePath = Properties.Settings.Default.LogDirectory.LocalPath + "LogOutput\\" +
                               TimeSynchronizer.EbayTime.ToString("M-d-yy_H-m-s") + fileEnding;

                    success = ModMain.WriteFile(filePath, fileContent);

                    var logOutputFiles = Directory.EnumerateFiles(
                        Properties.Settings.Default.LogDirectory.LocalPath + "LogOutput\\");

                    // Pruning runs only when the folder already existed and now holds at least
                    // LogErrorFilesMaxCount files. It deletes the oldest files until half the
                    // maximum remains, using integer division; for example, a maximum of 21 with
                    // 21 files keeps 10.
                    if (logOutputFiles.Count() >= Properties.Settings.Default.LogErrorFilesMaxCount)
                    {
                        // see if we can delete some
                        LogInformation(MethodBase.GetCurrentMethod(), "Moderating LogOutput folder", LogCategory.Logging);

                        // get a sortable list of the files
                        var files = new List<string>(logOutputFiles.Count());
                        foreach (var file in logOutputFiles)
                        {
                            files.Add(file);
                        }
                        files.Sort(CompareWriteDateDesc);

                        // delete files here based on write time - want to keep the most recent
                        bool failed = false;
                        // If a delete throws, RemoveAt is skipped and the same file would be
                        // retried forever, so the flag stops the loop at the first failure.
                        while (files.Count > (Properties.Settings.Default.LogErrorFilesMaxCount / 2) && !failed)
                        {
                            try
                            {
                                File.Delete(files[files.Count - 1]);
                                files.RemoveAt(files.Count - 1);
                            }
                            catch (Exception ex)
                            {
                                failed = true;
                                LogWarning(MethodBase.GetCurrentMethod(), "Failed to moderate LogOutput folder, exception: " + ex.Message);                                
                            }
                        }
                    }                    
                }
                catch (SecurityException exc)
                {
                    LogWarning(MethodBase.GetCurrentMethod(), exc.Message);
                    filePath = "";
                }
                catch (UnauthorizedAccessException exc)
                {
                    LogWarning(MethodBase.GetCurrentMethod(), exc.Message);
                    filePath = "";
                }
                catch
                {
                    filePath = "";
                }
            }

            return success;
        }

        /**
         * Create a string that will begin each log entry in the standard timestamp-thread-exec.method format
         */
        private static string LogStart(MethodBase curMethod, DateTime occurance)
        {
            // The offset form is used only when StoreOffsetWhenSynchronizing is set and the int
            // cast of ComputerSecondsAhead is nonzero; for example, 0.7 seconds truncates to 0 and
            // gives the plain form. The 60 trailing spaces make the string at least 60 characters
            // long before Substring2(0, 55).
            string logStart = Properties.Settings.Default.StoreOffsetWhenSynchronizing && (int)TimeSynchronizer.ComputerSecondsAhead != 0 ?
                occurance.ToString("M-d H:mm:ss ") + (int)TimeSynchronizer.ComputerSecondsAhead + " | " 
                    + Thread.CurrentThread.ManagedThreadId.ToString().Substring2(0,3) + curMethod.DeclaringType.Name + "." + curMethod.Name + string.Empty.PadLeft(60) :
                occurance.ToString("M-d H:mm:ss ") + "| " 
                    + Thread.CurrentThread.ManagedThreadId.ToString().Substring2(0, 3) + curMethod.DeclaringType.Name + "." + curMethod.Name + string.Empty.PadLeft(60);
                 
            return logStart.Substring2(0, 55);
        }

        /// <summary>
        /// Stamps entries with TimeSynchronizer.ComputerTime, while output file names use EbayTime.
        /// </summary>
        private static string LogStart(MethodBase curMethod)
        { return LogStart(curMethod, TimeSynchronizer.ComputerTime); }

        /// <summary>
        /// Logs an event to the diagnostic file
        /// </summary>
        /// <param name="pstrLogLine">The single line entry to the log file</param>
        /// <param name="clearCache">Write any held logs to the file</param>
        /// <returns>Success</returns>
        /// <remarks>IMPORTANT! Do not raise any events in this module - will lead to deadlock!</remarks>
        private static bool WriteToLogFile(string pstrLogLine, bool clearCache)
        {
            // One lock covers both modes, so lines from different threads keep their order and a
            // flush cannot interleave with an enqueue.
            lock ((LogCache))
            {
                // Debug log files are set to be written to immediately
                if (Properties.Settings.Default.LogFilter == (uint) LogFilter.Debug)
                {
                    // catch the case where in debug mode flag has just been changed,
                    // need to clear out the cache
                    if (LogCache.Count > 0 || clearCache)
                    {
                        // When the filter has just switched to Debug, lines queued earlier are
                        // written before the new one, which keeps the file in order.
                        StringBuilder newOutput = new StringBuilder();

                        while (LogCache.Count > 0)
                        {
                            newOutput.AppendLine(LogCache.Dequeue());
                        }

                        ActuallyWriteToLogFile(newOutput.ToString());
                    }
                        
                    ActuallyWriteToLogFile(pstrLogLine);
                    return true;
                }

                // cache the log entry and kick it out when the threshold is hit
                LogCache.Enqueue(pstrLogLine);

                // Outside Debug, lines stay in memory until 50 are queued or a flush is requested.
                // The method returns true even if ActuallyWriteToLogFile fails.
                if (LogCache.Count >= 50 || clearCache)
                {
                    StringBuilder outputLog = new StringBuilder();

                    while (LogCache.Count > 0)
                    {
                        outputLog.AppendLine(LogCache.Dequeue());
                    }

                    ActuallyWriteToLogFile(outputLog.ToString());
                }
            }

            return true;
        }

        /// <summary>
        /// Any exception during the check, truncation or write makes this return false.
        /// </summary>
        private static bool ActuallyWriteToLogFile(string output)
        {
            try
            {
                // check for the existence of the log file; create it if it does not exist
                string strFileName = Properties.Settings.Default.LogPath.LocalPath;

                if (File.Exists(strFileName) == false)
                {
                    File.Create(strFileName).Dispose();
                }

                // Now that we know the file exists, check the file size...
                FileInfo objFileInfo = new FileInfo(strFileName);

                // The limit is LogFileMaxSize times 1048576 bytes. When it is exceeded, the first
                // half of the text is dropped and the newer half is rewritten; for example, a 6 MB
                // file over a 5 MB limit keeps about its last 3 MB. The check runs before the
                // write, so the file can pass the limit by one batch.
                if (objFileInfo.Length >
                    (Properties.Settings.Default.LogFileMaxSize * 1048576))
                {
                    StringBuilder strbNewLog = new StringBuilder();

                    using (var backupReader =
                        new StreamReader(new FileStream(strFileName,
                                                        FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        strbNewLog.Append(backupReader.ReadToEnd());
                    }

                    strbNewLog.Remove(0, strbNewLog.Length / 2);

                    objFileInfo.Delete();

                    // Write the newly truncated string
                    using (var newLog =
                        new StreamWriter(new FileStream(strFileName, FileMode.Create, FileAccess.Write, FileShare.Read)))
                    {
                        newLog.Write(strbNewLog.ToString());
                        newLog.WriteLine();
                    }
                }

                // Perform the actual write to the log file
                return (ModMain.WriteFile(strFileName, output, FileMode.Append, FileShare.ReadWrite, true));
            }
            catch
            { return false; }            
        }

        /// <summary>
        /// Returns Whether a log should be written for a given parameter
        /// </summary>
        /// <param name="category">The section of code for the log</param>
        /// <returns>If the given log should be written</returns>
        private static bool LogDesired(LogCategory category)
        {
            // The order matters. None blocks everything, even Startup; Startup then passes under
            // any other filter; Maximum and Debug pass everything. The checks use equality, so a
            // combined value such as Minimal | Debug falls through to the important-events test.
            if (Properties.Settings.Default.LogFilter == (uint) LogFilter.None)
                return false;

            // always allow startup logging
            if ((category & LogCategory.Startup) > 0) 
                return true;

            // basically no filtering
            if (Properties.Settings.Default.LogFilter == (uint) LogFilter.Maximum ||
                Properties.Settings.Default.LogFilter == (uint) LogFilter.Debug)
                return true;

            if ((category & _importantEvents) > 0)
                return true;

            //By default, don't log
            return false;
        }

        #endregion
    }
}
