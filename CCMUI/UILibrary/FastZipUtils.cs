using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;
using System.Runtime.CompilerServices;

using System.Threading;

namespace CCMUI.UILibrary
{
	/// <summary>
	/// Zip and Unzip files/folders utilities
	/// </summary>
	public class FastZipUtils
	{

		/// <summary>
		/// A delegate for Async Call
		/// </summary>
		public delegate void CompletedDelegate(GaldaRio.CProcessingStatus xiProcessingStatusObject);

		/// <summary>
		/// Handlers for the background extract; cleared after the first completion, so subscribers
		/// must re-attach before each async call.
		/// </summary>
		private CompletedDelegate extractCompletedDelegate;

		public event CompletedDelegate ExtractingCompleted
		{
			// Synchronized accessors lock the instance while adding or removing handlers, but the
			// monitor threads read and clear the field without that lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { extractCompletedDelegate += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { extractCompletedDelegate -= value; }
		} 

		
		private CompletedDelegate zipCompletedDelegate;

		public event CompletedDelegate ZipCompleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { zipCompletedDelegate += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { zipCompletedDelegate -= value; }
		}

		/// <summary>
		/// Zip a folder
		/// </summary>
		/// <param name="xiZipFileName">Zip File Name</param>
		/// <param name="xiSourceDirectory">Source Directory</param>
		///  <returns>Processing Status</returns>
		/// <example>ZipFolder("d:\\test\\rep.zip", "d:\\test\\rep");</example>
		public GaldaRio.CProcessingStatus ZipFolder(string xiZipFileName, string xiSourceDirectory)
		{
			return ZipFolder(xiZipFileName, xiSourceDirectory, true, String.Empty, String.Empty);
		}

		/// <summary>
		/// Zip a folder
		/// </summary>
		/// <param name="xiZipFileName">Zip File Name</param>
		/// <param name="xiSourceDirectory">Source Directory</param>
		/// <param name="xiRecursive">Recursive or not( search down within subdirectories).</param>
		///  <returns>Processing Status</returns>
		/// <example>ZipFolder("d:\\test\\rep.zip", "d:\\test\\rep",true);</example>
		public GaldaRio.CProcessingStatus ZipFolder(string xiZipFileName, string xiSourceDirectory, bool xiRecursive)
		{
			return ZipFolder(xiZipFileName, xiSourceDirectory, xiRecursive, String.Empty, String.Empty);
		}

		/// <summary>
		/// Zip a folder
		/// </summary>
		/// <param name="xiZipFileName">Zip File Name</param>
		/// <param name="xiSourceDirectory">Source Directory</param>
		/// <param name="xiFileFilter">A filter to evaluate when adding files, example .xml ; .rep</param>
		/// <param name="xiDirectoryFilter">A filter to evaluate when adding directories.</param>
		///  <returns>Processing Status</returns>
		/// <example> ZipFolder("d:\\test\\rep.zip", "d:\\test\\rep.xml",".xml",String.Empty);</example>
		public GaldaRio.CProcessingStatus ZipFolder(string xiZipFileName, string xiSourceDirectory, string xiFileFilter, string xiDirectoryFilter)
		{
			return ZipFolder(xiZipFileName, xiSourceDirectory, true, xiFileFilter, xiDirectoryFilter);
		}

		/// <summary>
		/// Zip a folder
		/// </summary>
		/// <param name="xiZipFileName">Zip File Name</param>
		/// <param name="xiSourceDirectory">Source Directory</param>
		/// <param name="xiRecursive">Recursive or not( search down within subdirectories).</param>
		/// <param name="xiFileFilter">A filter to evaluate when adding files, example .xml ; .rep</param>
		/// <param name="xiDirectoryFilter">A filter to evaluate when adding directories.</param>
		///  <returns>Processing Status</returns>
		/// <example> ZipFolder("d:\\test\\rep.zip", "d:\\test\\rep",true,".xml",String.Empty);</example>
		public GaldaRio.CProcessingStatus ZipFolder(string xiZipFileName, string xiSourceDirectory, bool xiRecursive, string xiFileFilter, string xiDirectoryFilter)
		{
			GaldaRio.CProcessingStatus processingStatusObject = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.OK);
			try
			{
				// A missing or empty source folder is reported as FAIL with an
				// ArgumentNullException rather than letting FastZip create an empty archive.
				if (xiSourceDirectory == null || xiSourceDirectory.Length == 0 || !System.IO.Directory.Exists(xiSourceDirectory))
				{
					processingStatusObject.Exception = new ArgumentNullException();
					processingStatusObject.ProcessingStatus = GaldaRio.CProcessingStatus.Status.FAIL;
					return processingStatusObject;
				}
				FastZip fastZip = new FastZip();
				// The filters are passed as FastZip filter expressions; String.Empty means no
				// filtering.
				fastZip.CreateZip(xiZipFileName, xiSourceDirectory, xiRecursive, xiFileFilter, xiDirectoryFilter);
			}
			catch (Exception ex)
			{
				// Every failure is returned in the status object rather than thrown, so callers
				// must check ProcessingStatus.
				processingStatusObject.Exception = ex;
				processingStatusObject.ProcessingStatus = GaldaRio.CProcessingStatus.Status.FAIL;
			}
			return processingStatusObject;

		}

		/// <summary>
		/// Zip a folder Asyn
		/// </summary>
		/// <param name="xiZipFileName">Zip File Name</param>
		/// <param name="xiSourceDirectory">Source Directory</param>
		/// <param name="xiFileFilter">A filter to evaluate when adding files, example .xml ; .rep</param>
		/// <param name="xiDirectoryFilter">A filter to evaluate when adding directories.</param>
		/// <example> ZipFolder("d:\\test\\rep.zip", "d:\\test\\rep.xml",".xml",String.Empty);</example>
		public void ZipFolderAsyn(string xiZipFileName, string xiSourceDirectory, string xiFileFilter, string xiDirectoryFilter)
		{
			ArrayList paramList = new ArrayList(4);
			paramList.Add(xiZipFileName);
			paramList.Add(xiSourceDirectory);
			paramList.Add(xiFileFilter);
			paramList.Add(xiDirectoryFilter);
			// The four parameters travel in a fixed order (zip name, source, file filter,
			// directory filter) that MonitorZipThread reads by index.
			Thread zipThread = new Thread(new ParameterizedThreadStart(MonitorZipThread));
			// As a background thread it does not keep the process alive; closing the application
			// can stop a zip midway without raising ZipCompleted.
			zipThread.IsBackground = true;
			zipThread.Start(paramList);
		}

		/// <summary>
		/// Extract a folder
		/// </summary>
		/// <param name="xiZipFilePathAndName">Zip File Path and Name</param>
		/// <param name="xiDestinationFolder">Destination Folder</param>
		/// <returns>Processing Status</returns>
		/// <example>
		/// ExtractZipFolder("d:\\test\\rep.zip", "d:\\test");
		/// </example>
		public GaldaRio.CProcessingStatus ExtractZipFolder(string xiZipFilePathAndName, string xiDestinationFolder)
		{
			GaldaRio.CProcessingStatus processingStatusObject = new GaldaRio.CProcessingStatus(GaldaRio.CProcessingStatus.Status.OK);
			try
			{
				FastZip fastZip = new FastZip();
				// Existing files are always overwritten, and the final true tells FastZip to
				// restore empty directories too.
				fastZip.ExtractZip(xiZipFilePathAndName, xiDestinationFolder, FastZip.Overwrite.Always,
					null, String.Empty, String.Empty, true);
			}
			catch (Exception ex)
			{
				processingStatusObject.Exception = ex;
				processingStatusObject.ProcessingStatus = GaldaRio.CProcessingStatus.Status.FAIL;
			}
			return processingStatusObject;
		}

		/// <summary>
		/// Extract a folder Asyn
		/// </summary>
		/// <param name="xiZipFilePathAndName">Zip File Path and Name</param>
		/// <param name="xiDestinationFolder">Destination Folder</param>
		/// <example>
		/// ExtractZipFolder("d:\\test\\rep.zip", "d:\\test");
		/// </example>
		public void ExtractZipFolderAsyn(string xiZipFilePathAndName, string xiDestinationFolder)
		{
			// The order (archive, destination) must match the indexes read in
			// MonitorExtractThread.
			ArrayList paramList = new ArrayList(2);
			paramList.Add(xiZipFilePathAndName);
			paramList.Add(xiDestinationFolder);
			Thread zipThread = new Thread(new ParameterizedThreadStart(MonitorExtractThread));
			zipThread.IsBackground = true;
			zipThread.Start(paramList);
		}

		/// <summary>
		/// Check whether backup file exists
		/// </summary>
		/// <param name="xiFileNameAndPath">File Name and Path</param>
		/// <returns></returns>
		public bool BackupFileExists(string xiFileNameAndPath)
		{
			return (System.IO.File.Exists(xiFileNameAndPath));          
		}

		/// <summary>
		/// Delete backup file
		/// </summary>
		/// <param name="xiFileNameAndPath">File Name and Path</param>
		public void DeleteBackupFile(string xiFileNameAndPath)
		{
			try
			{
				if (BackupFileExists(xiFileNameAndPath))
				{
					// Any delete failure, such as a locked file or missing permission, is ignored,
					// so the file can still exist afterwards.
					System.IO.File.Delete(xiFileNameAndPath); 
				}
			}
			catch { }
		}

		private void MonitorZipThread(Object xiObject)
		{
			ArrayList param = (ArrayList)xiObject;
			// ToString on each item throws if a null argument was queued, and that exception
			// escapes the worker thread; the recursive flag is always true through this overload.
			GaldaRio.CProcessingStatus processingStatusObject = ZipFolder(param[0].ToString(), param[1].ToString(), param[2].ToString(), param[3].ToString());

			if (zipCompletedDelegate != null)
			{
				// The handler runs on the worker thread, so Windows Forms subscribers must marshal
				// to the UI thread before touching controls.
				zipCompletedDelegate(processingStatusObject);
				// Clearing makes the subscription one-shot; two overlapping async zips share this
				// field, so the second may find no handler.
				zipCompletedDelegate = null;
			}
		}

		private void MonitorExtractThread(Object xiObject)
		{
			ArrayList param = (ArrayList)xiObject;

			GaldaRio.CProcessingStatus processingStatusObject = ExtractZipFolder(param[0].ToString(), param[1].ToString());

			if (extractCompletedDelegate != null)
			{
				extractCompletedDelegate(processingStatusObject);

				// Same one-shot rule as the zip event: later extracts notify nobody unless
				// handlers are added again.
				extractCompletedDelegate = null;
			}
		}


	}
}
