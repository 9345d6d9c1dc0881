/*
 * Reports application errors to a remote HTTP endpoint without blocking the caller.
 * RealTimeDataErrorAsync packs the message, module and function names into a list and starts a
 * background thread. That thread calls RealTimeDatabaseError, which URL-encodes the fields with
 * the shared CafeCodeString into a form body. Transaction then POSTs the body and returns the
 * response text. Failures are caught as a Failed status, which the thread discards.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.IO;
using System.Web;


namespace GaldaRio
{
	public class ErrorLogServices
	{
        /// <summary>
        /// Set this before reporting: while it is null or empty, RealTimeDataErrorAsync sends
        /// nothing. Its value goes out as the CafeCode field.
        /// </summary>
        public static string CafeCodeString = string.Empty;
		public static HttpWebResponse HttpWebResponse = null;
		public static Stream streamResponse = null;
		public static HttpRuntime HttpRuntime = null;

		
		/// <summary>
		/// Any network or HTTP error from GetRequestStream or GetResponse reaches the caller, so
		/// RealTimeDatabaseError can record it.
		/// </summary>
		private static string Transaction(string xiRequestQuery)
		{
			string endResponse = string.Empty;
			ASCIIEncoding encoding = new ASCIIEncoding();

			if(xiRequestQuery.Length > 0)
				xiRequestQuery = xiRequestQuery.Substring(0, xiRequestQuery.Length);
						
			// Convert POST data to a byte array
			byte[] byte1 = Encoding.UTF8.GetBytes(xiRequestQuery);

			// creating time stamp
			string timeStamp = DateTime.Now.Month.ToString() +
				DateTime.Now.Day.ToString()+ DateTime.Now.Year.ToString()+
				DateTime.Now.Hour.ToString()+DateTime.Now.Minute.ToString()+
				DateTime.Now.Second.ToString()+DateTime.Now.Millisecond.ToString();

			// Create and initialize WebRequest object
			HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create("http://203.0.113.252/CCMDev/RealTimeEWS.aspx?Dt=" + timeStamp);
			webrequest.Method="POST";			
			// Each report opens its own connection and closes it afterwards.
			webrequest.KeepAlive=false;
			webrequest.ContentType="application/x-www-form-urlencoded"; 

			// Set length of request data
			webrequest.ContentLength = byte1.Length;

			// ContentLength is set above, before GetRequestStream, because the length cannot
			// change once the body stream is opened.
			Stream newStream = null;
			HttpWebResponse HttpWebResponse = null;
			Stream streamResponse = null;

			try 
			{
				//-----------------------------------------
				// POST the values to the server.
				//-----------------------------------------
				
				newStream=webrequest.GetRequestStream();
				// Send the data.
				newStream.Write(byte1,0,byte1.Length);
				// The request stream is closed before GetResponse so the body is complete when the
				// response is requested.
				newStream.Close();

				//-----------------------------------------
				// Return response
				//-----------------------------------------
				HttpWebResponse =(HttpWebResponse)webrequest.GetResponse();
				// The response and its stream are kept in locals, so each report
				// reads and closes only its own response.
				streamResponse = HttpWebResponse.GetResponseStream();
			}
			catch(Exception e)
			{
				throw e;
			}

			//---------------------------------------------
			// Read the HTTP results from the response.
			//---------------------------------------------
			StreamReader streamRead = new StreamReader(streamResponse);
			Char[] readBuff = new Char[1000];

			// The whole response body is read as text and returned, though the current caller
			// ignores it.
			endResponse = streamRead.ReadToEnd();

			streamRead.Close();

			if(streamResponse!=null)
				streamResponse.Close();

			// Closing the response releases its connection.
			HttpWebResponse.Close();
			return endResponse;
		}

		/// <summary>
		/// Sends four fields in the form
		/// CafeCode=...&amp;Message=...&amp;ModuleName=...&amp;FunctionName=..., each URL-encoded.
		/// Any exception becomes a Failed status holding the exception and its stack trace.
		/// </summary>
		private static CProcessingStatus RealTimeDatabaseError(string xiMessage,string xiModuleName,string xiFunctionName)
        {
            // The status stays Success unless the catch block below changes it.
            CProcessingStatus tempStatus = new CProcessingStatus(CProcessingStatus.Status.Success);
        
			// Call the web service here for error of realtime database
			try
			{
				StringBuilder DataString = new StringBuilder();
				DataString.Append("CafeCode=");
				DataString.Append(HttpUtility.UrlEncode(CafeCodeString));
				DataString.Append("&Message=");
				DataString.Append(HttpUtility.UrlEncode(xiMessage));
				DataString.Append("&ModuleName=");
				DataString.Append(HttpUtility.UrlEncode(xiModuleName));
				DataString.Append("&FunctionName="); 
				DataString.Append(HttpUtility.UrlEncode(xiFunctionName));		
		
				string res = Transaction(DataString.ToString());
			}
			catch(Exception ex)
			{
				tempStatus.ProcessingStatus = CProcessingStatus.Status.Failed;
				tempStatus.ProcessingMessage = ex.StackTrace;
				tempStatus.Exception = ex;
			}
			return tempStatus;			
		}
		

		public static void RealTimeDataErrorAsync(string xiMessages,string xiFunction,string xiModule)
		{		
			if(!string.IsNullOrEmpty(CafeCodeString))
			{
				// The list holds message, module, function in that order, which is the argument
				// order that RealTimeDatabaseError expects.
				ArrayList arrayListObject = new ArrayList(3);
				arrayListObject.Add(xiMessages);
				arrayListObject.Add(xiModule);
				arrayListObject.Add(xiFunction);			
						
				System.Threading.Thread monitorThread = new System.Threading.Thread (new System.Threading.ParameterizedThreadStart(RealTimeDataErrorMonitorThread));

				// A background thread does not keep the process alive, so a report still pending
				// at shutdown is dropped.
				monitorThread.IsBackground = true;
				//Call method to send data into server
				monitorThread.Start(arrayListObject);				
			}
		}

		private static void RealTimeDataErrorMonitorThread(object xiObject)
		{			
			// Each report waits half a second before it is sent.
			System.Threading.Thread.Sleep(500);

			// Unboxing parameter method and parse it to Parameters
			ArrayList arrayListParameters = (ArrayList)xiObject;

			// The returned status is not used, so a failed report is never surfaced.
			CProcessingStatus tempStatus = RealTimeDatabaseError(Convert.ToString(arrayListParameters[0]), Convert.ToString(arrayListParameters[1]), Convert.ToString(arrayListParameters[2]));			
		}
	}
}
