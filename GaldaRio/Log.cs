/*
 * Appends timestamped lines to per-name text files in a Log folder under the application base
 * directory, and does so only while WriteNetworkLog is true. WriteLog picks the file from its name
 * argument. When that file is over FileSize, WriteLog moves it aside through MakeCopy and starts a
 * new one. Errors raised while writing are caught and discarded. ErrorLog sends messages to a file
 * named after a LogType member.
 */
using System;
using System.IO;
using System.Security;

namespace GaldaRio
{
    public static class Log
    {
        private static string DirectoryName = "Log";
        private static string ApplicationBasePath = AppDomain.CurrentDomain.BaseDirectory + "\\";
        private static long FileSize = 1048576;//1MB

        /// <summary>
        /// Master switch, false at start: WriteLog returns at once while it is false, so nothing is
        /// logged until some code sets it.
        /// </summary>
        public static bool WriteNetworkLog = false;
        public static void WriteLog(string xiFileName, string xiDataToWrite)
        {
            
            WriteLog( xiFileName, "Unknown", xiDataToWrite);
        }
        public static void WriteLog(string xiFileName, string xiClientName, string xiDataToWrite)
        {
            if (!WriteNetworkLog) return;
            // Null or empty data writes nothing, and a null client name is logged as empty text.
            if (xiDataToWrite == null || xiDataToWrite.Length == 0) return;
            if (xiClientName == null) xiClientName = string.Empty;

            FileStream       lFileStream			= null;
            StreamWriter	 lStreamWriter		= null;

            try
            {
                string lStrDirPath = ApplicationBasePath + "\\" + DirectoryName + "\\";

                if (!Directory.Exists(lStrDirPath))
                {
                    Directory.CreateDirectory(lStrDirPath);
                }
                    
                string lStrLogFilePath = lStrDirPath + xiFileName + ".txt";

                bool createNew = false;

                if(!File.Exists(lStrLogFilePath))
                {
                    createNew = true;
                }
                else
                {
                    createNew = false;

                    FileInfo lFileInfo = new FileInfo(lStrLogFilePath);

                    // Size is checked before writing, so a file can pass 1 MiB by one line before
                    // it is moved aside. If the move fails, the current line is dropped.
                    if(lFileInfo.Length > FileSize)
                    {
                        var lBoolResult = MakeCopy(xiFileName);
                        if(!lBoolResult) return;

                        createNew = true;
                    }
                    else
                    {
                        createNew = false;
                    }
                }

                if (createNew)
                {
                    // FileShare.ReadWrite lets others open the file for reading or writing while
                    // it is held here.
                    lFileStream = new FileStream(lStrLogFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    lFileStream = new FileStream(lStrLogFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                }

                if (lFileStream != null)
                {
                    lStreamWriter		= new StreamWriter(lFileStream);

                    lStreamWriter.WriteLine(DateTime.Now + " --> " + xiClientName + " --> " + xiDataToWrite);

                    lStreamWriter.Flush();
                    lStreamWriter.Close();
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if(lFileStream != null)
                    lFileStream.Close();
                if (lStreamWriter != null)
                    lStreamWriter.Close();
            }
        }

        /// <summary>
        /// Renames the current file to name_date_time.txt, using the current culture's long date
        /// and long time text with commas, spaces and colons removed. File.Move throws when the
        /// target already exists, for example on a second rotation within the same second, and
        /// false is then returned.
        /// </summary>
        private static bool MakeCopy(string xiFileName)
        {
            bool lBoolRetVal = true;

            try
            {
                DateTime lDate = DateTime.Now;
                string lStrDate = lDate.ToLongDateString();
                string lStrTime = lDate.ToLongTimeString();

                lStrDate = lStrDate.Replace(",", "");
                lStrDate = lStrDate.Replace(" ", "");

                lStrTime = lStrTime.Replace(":", "");
                lStrTime = lStrTime.Replace(" ", "");


                string lStrDirPath = ApplicationBasePath + "\\" + DirectoryName + "\\";
                string lStrSourcePath = lStrDirPath + xiFileName + ".txt";
                
                string lStrDestinationFile = xiFileName + "_" + lStrDate + "_" + lStrTime + ".txt";
                string lStrDestinationPath = lStrDirPath + lStrDestinationFile;

                File.Move(lStrSourcePath, lStrDestinationPath);
            }
            catch
            {
                lBoolRetVal = false;
            }

            return lBoolRetVal;
        }

        /// <summary>
        /// ErrorLog puts a member's ToString() text into the file name, so renaming a member
        /// changes which file its messages reach.
        /// </summary>
        public enum LogType
        { CCMUI,CCMBusiness,CCMDAL,CCMCommunication,CCMService,CCMNetwork,GarriVan,GaldaRio,
          // The names the other parts use; a name in other case writes to the same file.
          Business, DATABASE, Error, ERROR = Error, ErrorLog, Exception, File, FILE = File, FULL, Both, General, INFO, Log, Minor, OtherLog, Warning}

        public static void ErrorLog(string xiClassName, string xiFunctionName, string xiErrorMessage)
        {
            // Messages with no type go to ErrorLog_CCMUI.txt.
            ErrorLog(xiClassName, xiFunctionName, xiErrorMessage, LogType.CCMUI);
        }

        public static void ErrorLog(string xiClassName, string xiFunctionName, string xiErrorMessage, LogType xiLogtype)
        {
            try
            {
                // The class and function names fill the client field. ErrorLog("Orders", "Save",
                // "timeout", LogType.DATABASE) writes "<now> --> Orders-->Save --> timeout" to
                // Log\ErrorLog_DATABASE.txt.
                Log.WriteLog(
           "ErrorLog_" + xiLogtype.ToString(), string.Format("{0}-->{1}", xiClassName, xiFunctionName), xiErrorMessage);
            }
            catch(Exception ex)
            {
            }
        }
    }
}
