/*
 * Asks a remote cafe-status service about one cafe code and hands the parsed reply back through
 * out parameters. The returned status object reports SUCCESS or FAIL. The request body is a single
 * "CafeCode=<code>" pair. Each reply field is looked up in the response text under its key. Any
 * exception during the call or parsing is logged and turns the result into FAIL.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using GaldaRio;
using GaldaRio;
using CCMService.Helper;
using System.Runtime.Serialization.Json;

namespace CCMService.CafeRegistration
{
    public static class GetCafeCodeStatus
    {
        public static CProcessingStatus CheckCafeCodeStatus(string xiCafeCode, 
                                                            out string xoNewCafeCode, 
                                                            out string xoCafeStatus,
                                                            out int xoDays, 
                                                            out string xoRegStatus, 
                                                            out string xoIsEmailActivation)
        {
            CProcessingStatus _cTrxnProcStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            // Outputs get defaults before the try block, so they are assigned even on failure;
            // fields parsed before an exception keep their values.
            xoNewCafeCode = string.Empty;
            xoCafeStatus = string.Empty;
            xoDays = 0;
            xoRegStatus = string.Empty;
            xoIsEmailActivation = string.Empty;
            try
            {
                StringBuilder _lSB = new StringBuilder();
                _lSB.Append("CafeCode");
                _lSB.Append("=");
                _lSB.Append(xiCafeCode);

                string _lsResponse = Service.RequestService.CMSService(_lSB.ToString(), Service.RequestService.CMSLiveURL.GetCafeStatus);
                xoNewCafeCode = ConcatClass.StringValue(_lsResponse, "NewCafeCode");
                xoCafeStatus = ConcatClass.StringValue(_lsResponse, "CafeStatus");
                // Convert.ToInt32 turns "12" into 12, but a non-numeric or empty value throws,
                // which sends control to the FAIL path.
                xoDays = Convert.ToInt32(ConcatClass.StringValue(_lsResponse, "DaysRemaining"));
                xoRegStatus = ConcatClass.StringValue(_lsResponse, "RegistrationStatus");
                xoIsEmailActivation = ConcatClass.StringValue(_lsResponse, "IsEmailActivation");

            }
            catch (Exception _lException)
            {
                _cTrxnProcStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, _lException.Message);
                // The log records only the exception message, while the caller receives the stack
                // trace here and the full exception below.
                _cTrxnProcStatus.ProcessingMessage = _lException.StackTrace;
                _cTrxnProcStatus.Exception = _lException;
            }
            return _cTrxnProcStatus;
        }
    }
}
