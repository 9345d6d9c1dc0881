/*
 * Copies a database file to backup locations and decides when a scheduled backup is due.
 * GetDataForScheduleBackup loads the settings into static fields, and ScheduledAutoBackup reads
 * them, so it must run first. ScheduledAutoBackup does not copy anything itself. When a backup is
 * due, it prunes old zip copies and raises ScheduledBackupEvent with the backup folder, and the
 * subscribers do the backup. DeleteOldDatabaseFiles and CompareFileInfoEntries remove the oldest
 * files by creation time, keeping a set number of copies.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using GaldaRio;
using GaldaRio.DataType;
using CCMService;
using CCMEntities;
using CCMDAL;

namespace CCMBusiness.DatabaseBackup
{
  public static class DataBaseBackupBO
  {
    #region Event declaration

    /// <summary>
    /// Subscribers receive ScheduleBackupPath and do the actual backup. No backup or pruning
    /// happens while nothing is subscribed.
    /// </summary>
    public delegate void ScheduledBackupHandler(string xiBackupPath);
    public static event ScheduledBackupHandler ScheduledBackupEvent;

    #endregion

    #region Public objects for CCM Configuration

    /// <summary>
    /// Setting keys passed to ApplicationSettingBO.GetApplicationSettingsValue when the public
    /// fields below are loaded.
    /// </summary>
    public const string strLastScheduledBackupDate = "LastScheduledBackupDate";
    public const string strTakeBackupAfterDays     = "TakeBackupAfterDays";
    public const string strTakeBackupBetweenTime   = "TakeBackupBetweenTime";
    public const string strScheduleBackupPath      = "ScheduleBackupPath";
    public const string strLatestBackupPath        = "LatestBackupPath";
    public const string strIsScheduledBackupSet    = "IsScheduledBackupSet";
    public const string strBackupDateDifference    = "BackupDateDifference";
    public const string strLatestBackupDate        = "LatestBackupDate";
    public const string strKeepLastScheduleBackupCopies = "KeepLastScheduleBackupCopies";
    public const string strKeepLastAutoBackupCopies = "KeepLastAutoBackupCopies";
    public const string strIsAutoBackupSet = "IsAutoBackupSet";
    public const string strAutoBackupPath = "AutoBackupPath";

    #endregion
    
    #region Public Variables
    
    public static string ScheduleBackupPath = string.Empty;    
    public static string TakeBackupBetweenTime = string.Empty;
    /// <summary>
    /// int.MinValue marks a value not loaded yet. ScheduledAutoBackup returns early while
    /// TakeBackupAfterDays still holds it.
    /// </summary>
    public static int TakeBackupAfterDays = int.MinValue;
    public static DateTime LastScheduledBackupDate = DateTime.MinValue;
    public static string DatabaseSourcePath = string.Empty;
    public static DateTime LatestBackupDate = DateTime.MinValue;
    public static int BackupDateDifference = int.MinValue;
    public static bool IsScheduledBackupSet = false;
    public static int KeepLastScheduleBackupCopies = int.MinValue;

    public static int KeepLastAutoBackupCopies = int.MinValue;
    public static bool IsAutoBackupSet = false;
    public static string AutoBackupPath = string.Empty;
       
    public static bool isAccessToPath = true;
    public const string ZIPFILENAME_SCHEDULE = "iCMServerScheduleBackup";

    #endregion

    #region Public Methods

    /// <summary>
    /// Failures never propagate. They are logged, and the status returns Exception with the stack
    /// trace as its message.
    /// </summary>
    public static CProcessingStatus BackupDatabase(string xisrcPath, string xidstPath, bool xiOverwrite)
    {
      CProcessingStatus processingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);

      try
      {
        // Clearing the attributes first lets an existing read-only target be overwritten when
        // xiOverwrite is true.
        if (File.Exists(xidstPath))
          File.SetAttributes(xidstPath, FileAttributes.Normal);

        File.Copy(xisrcPath, xidstPath, xiOverwrite);
      }
      catch (Exception ex)
      {
        processingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
        EWSBO.RealTimeSaveErrorAsync(ex, "BackupDatabase(string xisrcPath, string xidstPath, bool xiOverwrite)", "CCMBusiness.DataBaseBackupBO");
        processingStatus.ProcessingMessage = ex.StackTrace;
        processingStatus.Exception = ex;
      }
      return processingStatus;
    }

    /// <summary>
    /// Copies the source into xidstPath under a name built from today's month, day and year plus
    /// the c3m extension.
    /// </summary>
    public static CProcessingStatus ExecuteAutoBackup(string xisrcPath, string xidstPath, bool xiOverwrite)
    {
      CProcessingStatus processingStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
      try
      {
        // Pruning keeps the three newest *.c3m files before the new copy is added, so four can
        // exist afterwards. A pruning failure does not stop the copy.
        try
        {
          //Delete Old copies
          DeleteOldDatabaseFiles(xidstPath, 3, "*.c3m");
        }
        catch { }
        string destPathName = null;

        // The folder and file name are joined with no separator, so xidstPath must already end
        // with one.
        destPathName = xidstPath + LatestBackupFilename() + ConnectionStrings.c3mExtension;

        if (File.Exists(destPathName))
          File.SetAttributes(destPathName, FileAttributes.Normal);

        // If a backup from the same day exists and xiOverwrite is false, File.Copy throws and the
        // status becomes Exception.
        File.Copy(xisrcPath, destPathName, xiOverwrite);
      }
      catch (Exception ex)
      {
        processingStatus.ProcessingStatus = CProcessingStatus.Status.Exception;
        EWSBO.RealTimeSaveErrorAsync(ex, "ExecuteAutoBackup()", "CCMBusiness.DataBaseBackupBO");
        processingStatus.ProcessingMessage = ex.StackTrace;
        processingStatus.Exception = ex;
      }
      return processingStatus;
    }

    /// <summary>
    /// The enabled flag is read fresh from settings, but the path, time and interval come from the
    /// static fields loaded by GetDataForScheduleBackup.
    /// </summary>
    public static void ScheduledAutoBackup(string xisrcPath, string xidstPath)
    {
      try
      {
        string isScheduledBackup = ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strIsScheduledBackupSet);
        Boolean IsScheduledBackupSet = StringUtils.ObjectToBool(isScheduledBackup);

        if (!IsScheduledBackupSet)
          return;

        if (ScheduleBackupPath == null || ScheduleBackupPath.Length == 0)
          return;

        if (TakeBackupBetweenTime == string.Empty)
          return;

        if (TakeBackupAfterDays == int.MinValue)
          return;

        //Verify whether backup path exists. If not, create it.
        try
        {
          if (!Directory.Exists(ScheduleBackupPath))
          {
            Directory.CreateDirectory(ScheduleBackupPath);
          }
        }
        catch { }

        // Both dates go through StringUtils.ObjectToDate before subtracting, and only whole days
        // of the difference are compared.
        DateTime currentDate = StringUtils.ObjectToDate(DateTime.Now);
        DateTime comparableLastDate = StringUtils.ObjectToDate(LastScheduledBackupDate);

        TimeSpan ts = currentDate.Subtract(comparableLastDate);
        // Example with TakeBackupAfterDays 7: after 6 days it returns; after 8 days it fires on
        // the next call; after exactly 7 days it fires only at the minute matching
        // TakeBackupBetweenTime.
        if (ts.Days < TakeBackupAfterDays)
        {
          return;
        }
        else if (ts.Days > TakeBackupAfterDays)
        {
          if (ScheduledBackupEvent != null)
          {
            //Delete Old copies
            try
            {
              // Removes older scheduled zip files, keeping KeepLastScheduleBackupCopies, before
              // the event creates a new one.
              DeleteOldDatabaseFiles(ScheduleBackupPath, KeepLastScheduleBackupCopies, "*" + ZIPFILENAME_SCHEDULE + "*.zip");
            }
            catch { }

            ScheduledBackupEvent(ScheduleBackupPath);
          }
        }
        else
        {
          // The clock is written as Schedule Backup writes the picked time (the language's short time pattern).
          if (string.Compare(DateTime.Now.ToString(ZalrodexConstants.ShortTimeFormat, DateTimeFormatInfo.InvariantInfo), TakeBackupBetweenTime, true) != 0)
            return;

          if (ScheduledBackupEvent != null)
          {
            //Delete Old copies
            try
            {
              DeleteOldDatabaseFiles(ScheduleBackupPath, KeepLastScheduleBackupCopies, "*" + ZIPFILENAME_SCHEDULE + "*.zip");
            }
            catch { }

            ScheduledBackupEvent(ScheduleBackupPath);
          }
        }
      }
      catch (Exception ex)
      {
        // All failures are logged and swallowed, so a caller such as a timer keeps running.
        EWSBO.SaveError(ex, "ScheduledAutoBackup()", "DataBaseBackupBO.cs");
      }
    }

    /// <summary>
    /// The parts are not zero-padded: month 3, day 5 gives "35" followed by the four-digit year.
    /// </summary>
    public static string LatestBackupFilename()
    {
      string month = DateTime.Now.Month.ToString();
      string day = DateTime.Now.Day.ToString();
      string year = DateTime.Now.Year.ToString();

      string fileName = month + day + year;

      return fileName;
    }

    /// <summary>
    /// Each value is converted by StringUtils. If any read throws, the fields after it keep their
    /// previous values.
    /// </summary>
    public static void GetDataForScheduleBackup()
    {
      try
      {
        ScheduleBackupPath = ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strScheduleBackupPath);

        LastScheduledBackupDate = StringUtils.ObjectToDateTime(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strLastScheduledBackupDate));
        TakeBackupAfterDays = StringUtils.ObjectToInteger(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strTakeBackupAfterDays));
        TakeBackupBetweenTime = ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strTakeBackupBetweenTime);
        LatestBackupDate = StringUtils.ObjectToDateTime(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strLatestBackupDate));
        BackupDateDifference = StringUtils.ObjectToInteger(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strBackupDateDifference));
        IsScheduledBackupSet = StringUtils.ObjectToBool(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strIsScheduledBackupSet));
        KeepLastScheduleBackupCopies = StringUtils.ObjectToInteger(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strKeepLastScheduleBackupCopies));

        IsAutoBackupSet = StringUtils.ObjectToBool(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strIsAutoBackupSet));
        AutoBackupPath = ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strAutoBackupPath);
        KeepLastAutoBackupCopies = StringUtils.ObjectToInteger(ApplicationSettingBO.GetApplicationSettingsValue(DataBaseBackupBO.strKeepLastAutoBackupCopies));
      }
      catch (Exception ex)
      {
        EWSBO.SaveError(ex, "GetDataForScheduleBackup()", "DataBaseBackupBO.cs");
      }
    }

    #endregion

    #region Public Helper Methods

    public static bool IsEventHandleRegistered()
    {
      return !(ScheduledBackupEvent == null);
    }

    /// <summary>
    /// Sorts matching files oldest first and deletes all but the newest xiKeepLastBackupCopies.
    /// </summary>
    public static void DeleteOldDatabaseFiles(string xiPath, int xiKeepLastBackupCopies, string xiFilter)
    {
      if (Directory.Exists(xiPath))
        File.SetAttributes(xiPath, FileAttributes.Normal);

      TimeSpan latestSpan = TimeSpan.MinValue;
      DateTime curDateTime = StringUtils.ObjectToDate(DateTime.Now);

      DirectoryInfo diSource = new DirectoryInfo(xiPath);
      FileInfo[] backupFiles = null;
      if (xiFilter == "*.c3m")
      {
        backupFiles = diSource.GetFiles(xiFilter);
      }
      else
      {
        backupFiles = diSource.GetFiles(xiFilter);
      }
      // Nothing is deleted unless the file count exceeds the number to keep.
      if (backupFiles.Length > xiKeepLastBackupCopies)
      {
        Array.Sort(backupFiles, new CompareFileInfoEntries());
        // Example: five files with three to keep, so i runs from 1 down to 0 and the two oldest
        // are deleted. With zero to keep, every match is deleted.
        for (int i = (backupFiles.Length - xiKeepLastBackupCopies - 1); i >= 0; i--)
        {
          try
          {
            // A file that cannot be deleted is skipped, and the loop continues with the rest.
            backupFiles[i].Attributes = FileAttributes.Normal;
            backupFiles[i].Delete();
          }
          catch (Exception) { }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Orders FileInfo objects by ascending CreationTime, so the oldest file sorts first.
  /// </summary>
  public class CompareFileInfoEntries : System.Collections.IComparer
  {
    public int Compare(object x, object y)
    {
      FileInfo fileX = (FileInfo)x;
      FileInfo fileY = (FileInfo)y;
      return DateTime.Compare(fileX.CreationTime, fileY.CreationTime);
    }
  }
}
