/*
 * Reads the active customer type rows through an OleDb helper and returns them as a DataTable,
 * reporting failure through a status object instead of throwing. Callers can read the returned
 * table's columns through the name constants.
 */
using System;
using System.Data;
using GaldaRio;
using GaldaRio.Data;
using CCMEntities;
	
namespace CCMBusiness
{
	public static class MCustomerTypeBO 
	{
		#region Constants
		/// <summary>
		/// Only rows whose Active flag is true are selected.
		/// </summary>
		private const string QUERY_SELECT =
            " SELECT " +
            "CustomerTypeId, " +
            "CustomerType, " +
            "MS_CustomerType, " +
            "SubmitDt, " +
            "Active " +
            " FROM " +
            "tMCustomerType where tMCustomerType.Active=true";

		//Table Name	
		public const string TableName = "tMCustomerType";
		
		//Field & Parameter
		public const string Column_CustomerTypeId = "CustomerTypeId"; 		
		public const string Column_CustomerTypeValue = "CustomerType";
        public const string Column_SubmitDt = "SubmitDt";
        public const string Column_Active = "Active";
        public const string Column_MS_CustomerType = "MS_CustomerType";
		
		#endregion
		public static CProcessingStatus GetCustomerType(out  DataTable oDatatable)
		{
			
			CProcessingStatus objProceesingStatus = new CProcessingStatus(CProcessingStatus.Status.Successfull); 
			// Assigned before the try so the out parameter is set on every path; if the query
			// throws, callers receive null with an UnSuccessfull status.
			oDatatable=null;

				try
				{
					COleDbHelper objCOleDbHelper = new COleDbHelper();
					oDatatable =objCOleDbHelper.ExecuteDataTable(QUERY_SELECT);
					
				}
				catch(Exception objException)
				{
					// The exception is logged and swallowed, so callers must check the returned
					// status before using the table.
					objProceesingStatus.ProcessingStatus = CProcessingStatus.Status.UnSuccessfull;
					//Log the exception
					Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, 
						System.Reflection.MethodBase.GetCurrentMethod().Name, 
						objException.Message, 
						Log.LogType.Business);
				}
				return (objProceesingStatus);
		}
		
	}
}
