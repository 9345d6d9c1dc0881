/*
 * Reads secret questions from tMSecretQuestion and serves the forgot-password flow, answering
 * callers with CCMMessage objects. The question list is loaded through selectEntities, which runs
 * the query built by getSelectQuery. MasterpopulateKeyValues then swaps each question's stored
 * text for its resource message. GetSecretQuestion joins the customer and login tables for one
 * login and picks a reply by customer status. It returns either the stored question, a call to the
 * external forgot-password service followed by a push to the requesting terminal, or an error
 * message. The string constants are fragments joined into the SQL text.
 */
using System;
using System.Data;
using GaldaRio;
using GaldaRio.DataType;
using GaldaRio.Data;
using CCMCommunication.SerializeClass;
using CCMCommunication;
using CCMService.UserData;
using CCMService.ValueTypeClasses;
using CCMBusiness.SystemMatrixBO;

namespace CCMBusiness
{
    public static class SecretQuestionBO
    {
        /// <summary>
        /// This query has no WHERE clause; getSelectQuery(string) appends one only when a condition
        /// is given.
        /// </summary>
        private const string QUERY_SELECT = " SELECT SecretQuestionId, SecretQuestion, Active, MS_SecretQuestion " +
                                           " FROM " + TableName;
        /// <summary>
        /// This query ends with "WHERE ", so the condition must be appended directly after it, as
        /// GetSecretQuestion does.
        /// </summary>
        private const string QUERY_SELECT_SECRET_QUESTION = " SELECT tCustomer.CustomerId, tCustomer.CustomerName, tCustomer.IsBlockCustomer, " +
                                                            "tCustomer.CustomerTypeId, tCustomer.CustomerTypeStatus, tCustomer.IsVerified, " +
                                                            "tCustomerLogin.SecretQuestion, tCustomerLogin.FirstTimeUpdate, tCustomerLogin.CustomerLoginId, tCustomerLogin.LiveCustomerID, tCustomerLogin.UserId, tCustomerLogin.Pwd, " +
                                                            "tCustomer.Email " +
                                                            "FROM (tCustomer INNER JOIN tCustomerLogin ON tCustomer.CustomerId = tCustomerLogin.CustomerId) " +
                                                            "WHERE ";
        private const string WhereClause = " WHERE ";
        private const string ParameterCondition = "{0} = {1}";
        /// <summary>
        /// Placeholder {1} appears twice, so one value is compared against two columns. For
        /// example, the arguments "tCustomerLogin.UserId", X, "tCustomer.Email",
        /// "tCustomer.CustomerTypeStatus" and "tCustomerLogin.IsEmailSend" give
        /// "(tCustomerLogin.UserId = X OR (tCustomer.Email = X AND tCustomer.CustomerTypeStatus =
        /// true AND tCustomerLogin.IsEmailSend = true))".
        /// </summary>
        private const string ParameterCondition_SixParameters = "({0} = {1} OR ({2} = {1} AND {3} = true AND {4} = true))";
        private const string Dot = ".";
        private const string AndCondition = " AND ";
        private const string EqualsTrue = " = true";
        private const string NotEqual = " <> ";
        private const string SecretQuestionnotfound = "Secret Question not found";
        
        public const string TableName = "tMSecretQuestion";
        public const string Column_QuestionId = "SecretQuestionId";
        public const string Column_QuestionText = "SecretQuestion";
        public const string Column_Active = "Active";
        public const string Column_MS_SecretQuestion = "MS_SecretQuestion";

        /// <summary>
        /// Puts the entity back to the same defaults as the field initializers in SecretQuestion.
        /// </summary>
        public static void clear(SecretQuestion xiSecretQuestion)
        {
            initialization(xiSecretQuestion);
        }

        public static string getSelectQuery()
        {
            String selectQuery = QUERY_SELECT;
            return selectQuery;            
        }
        /// <summary>
        /// A null or empty condition returns the bare select. Otherwise " WHERE " and the condition
        /// are appended; for example, "Active = True" gives "... FROM tMSecretQuestion WHERE Active
        /// = True".
        /// </summary>
        public static string getSelectQuery(string xiCondition)
        {
            string selectQuery = string.Empty;
            try
            {
                selectQuery += getSelectQuery();
                if (!string.IsNullOrEmpty(xiCondition))
                {
                    selectQuery += WhereClause + xiCondition;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return selectQuery.ToString();
        }

        
        /// <summary>
        /// oxdtResult is set to null before the try, so the out value is defined on failure. Any
        /// exception is logged with the class and method names and turned into a FAIL status
        /// instead of being thrown.
        /// </summary>
        public static CProcessingStatus selectEntities(string xiCondition, out DataTable oxdtResult)
        {
            CProcessingStatus processingStatus = new CProcessingStatus(CProcessingStatus.Status.SUCCESS);
            oxdtResult = null;

            try
            {
                string selectQuery = getSelectQuery(xiCondition);
                COleDbHelper oleDbHelper = new COleDbHelper();
                oxdtResult = oleDbHelper.ExecuteDataTable(selectQuery);
                oleDbHelper = null;
            }
            catch (Exception err)
            {
                processingStatus.ProcessingStatus = CProcessingStatus.Status.FAIL;
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                            System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message, Log.LogType.DATABASE);
            }

            return processingStatus;
        }

        /// <summary>
        /// These values must stay in step with the field initializers of SecretQuestion, or clear
        /// would leave an entity that differs from a new one.
        /// </summary>
        private static void initialization(SecretQuestion xiSecretQuestion)
        {
            xiSecretQuestion.QuestionId = int.MinValue;
            xiSecretQuestion.QuestionText = null;
            xiSecretQuestion.Active = true;
        }

        #region BO Methods

        /// <summary>
        /// Fills the caller's list with active questions and always returns xiListObject, never
        /// null. The filter comes from formatting a bool, so it reads "Active = True". Each entry
        /// takes its id from SecretQuestionId and its text from MS_SecretQuestion after the
        /// resource lookup. The Active column is not copied. A failed query, a null table or zero
        /// rows all leave ccmMessage null, which leads to the placeholder below.
        /// </summary>
        public static CCMMessage GetSecretQuestionList(CCMList xiListObject)
        {
            CCMMessage ccmMessage = null;
            DataTable dataTable = null;

            string Condition = String.Format(ParameterCondition, Column_Active, true);

            CProcessingStatus processingStatus = selectEntities(Condition, out dataTable);
            if (processingStatus.ProcessingStatus == CProcessingStatus.Status.SUCCESS)
            {
                if (dataTable != null)
                {
                    // The key and value columns are the same, so each MS_SecretQuestion cell is
                    // replaced in place by its resource message where one is found.
                    dataTable = MasterpopulateKeyValues(Column_MS_SecretQuestion, Column_MS_SecretQuestion, dataTable);

                    if (dataTable.Rows.Count == 0)
                    {
                        Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                    System.Reflection.MethodBase.GetCurrentMethod().Name, SecretQuestionnotfound, Log.LogType.DATABASE);
                    }
                    else
                    {
                        // The array is sized to the row count, so the array index rowId lines up
                        // with the row index.
                        xiListObject.SecretQuestionList = new SerializeSecretQuestion[dataTable.Rows.Count];

                        for (int rowId = 0; rowId < dataTable.Rows.Count; rowId++)
                        {
                            DataRow dataRow = dataTable.Rows[rowId];

                            SerializeSecretQuestion serializeEntity = new SerializeSecretQuestion();

                            serializeEntity.QuestionId = StringUtils.ObjectToInteger(dataRow[Column_QuestionId]);
                            serializeEntity.QuestionText = StringUtils.objectToString(dataRow[Column_MS_SecretQuestion]);

                            xiListObject.SecretQuestionList[rowId] = serializeEntity;
                        }

                        ccmMessage = xiListObject;
                    }
                }
                else
                {
                    Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                    System.Reflection.MethodBase.GetCurrentMethod().Name, SecretQuestionnotfound, Log.LogType.DATABASE);
                }
            }
            else
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                                System.Reflection.MethodBase.GetCurrentMethod().Name, SecretQuestionnotfound, Log.LogType.DATABASE);
            }

            // Every failure path gives a list with one entry: id -1 and empty text. Callers
            // therefore always receive a non-empty array.
            if (ccmMessage == null)
            {
                xiListObject.SecretQuestionList = new SerializeSecretQuestion[1];

                SerializeSecretQuestion serializeEntity = new SerializeSecretQuestion();

                serializeEntity.QuestionId = -1;
                serializeEntity.QuestionText = "";

                xiListObject.SecretQuestionList[0] = serializeEntity;

                ccmMessage = xiListObject;
            }

            return ccmMessage;
        }

        /// <summary>
        /// Looks up one login and decides how to answer a forgot-password request. Only the first
        /// returned row is used. Exceptions from ExecuteDataTable are not caught in this method and
        /// reach the caller, unlike in selectEntities.
        /// </summary>
        public static CCMMessage GetSecretQuestion(string xiLoginId, string TerminalName)
        {
            CCMMessage ccmMessage = null;

            SystemMatrixBO.SystemMatrixBO objsystemmatrix = new SystemMatrixBO.SystemMatrixBO();

            // This runs before any lookup, whatever the outcome of the request.
            objsystemmatrix.SystemMatrixWriter(FORGOTPWD_SYSTEMMATRIX);

            string UserName = String.Format(ParameterCondition, "UserId", CDBUtils.convertTextToDBString(xiLoginId));
            string ActiveCondition = String.Format(ParameterCondition, Column_Active, true);

            // The query matches the login either on UserId, or on Email when both
            // CustomerTypeStatus and IsEmailSend are true. The login must also be active and the
            // CustomerTypeId must not be 3.
            string theQuery = QUERY_SELECT_SECRET_QUESTION;
            theQuery += String.Format(ParameterCondition_SixParameters, "tCustomerLogin.UserId", CDBUtils.convertTextToDBString(xiLoginId),
                                                                        "tCustomer.Email", "tCustomer.CustomerTypeStatus", "tCustomerLogin.IsEmailSend");
            theQuery += AndCondition;
            theQuery += "tCustomerLogin.Active" + EqualsTrue;
            theQuery += AndCondition;
            theQuery += "tCustomer.CustomerTypeId" + NotEqual + 3;


            DataTable dataTable = null;
            COleDbHelper oleDbHelper = new COleDbHelper();
            dataTable = oleDbHelper.ExecuteDataTable(theQuery);
            oleDbHelper = null;

            if (dataTable != null)
            {
                // No matching row gives the same "login id does not exist" error used by the other
                // rejection branches.
                if (dataTable.Rows.Count == 0)
                {
                    SerializeCCMError error = new SerializeCCMError();
                    error.ErrorMessage = CCMResources.GetMessage("BLoginIdNotExists", string.Empty);
                    ccmMessage = error;
                }
                else
                {
                    // A blocked customer gets an unauthorized-login error and the method returns
                    // at once.
                    int IsBlockCustomer=StringUtils.ObjectToInteger(dataTable.Rows[0]["IsBlockCustomer"]);
                    if (IsBlockCustomer==1)
                    {
                        SerializeCCMError error = new SerializeCCMError ();
                        error.ErrorMessage = CCMResources.GetMessage("BUnAuthorizedLogin", string.Empty);
                        ccmMessage = error;
                        return error;  
                    }
                    int CustomerID = StringUtils.ObjectToInteger(dataTable.Rows[0]["CustomerId"]);
                    string UserId = StringUtils.objectToString(dataTable.Rows[0]["UserId"]);
                    string email = StringUtils.objectToString(dataTable.Rows[0]["Email"]);
                    string customerCondition = String.Format(ParameterCondition, "CustomerId", CustomerID);
                    int UserCustomerType = StringUtils.ObjectToInteger(dataTable.Rows[0]["CustomerTypeStatus"]);
                    bool isVerified = StringUtils.ObjectToBool(dataTable.Rows[0]["IsVerified"]);
                    // The first branch needs two things. First, the typed login must equal UserId
                    // after trimming and upper-casing (" bob " matches "BOB"), or isIndia must be
                    // false. Second, the status must be 0, or 1 with IsVerified false. So when
                    // isIndia is true and the row matched only by email, a status-0 customer falls
                    // through to the final else.
                    if ((xiLoginId.Trim().ToUpper() == UserId.Trim().ToUpper() || !ApplicationSettingBO.isIndia) && (UserCustomerType == 0 || (UserCustomerType == 1 && !isVerified)))
                    {
                        string passWord = StringUtils.objectToString(dataTable.Rows[0]["Pwd"]);

                        string QuestionText = StringUtils.objectToString(dataTable.Rows[0][Column_QuestionText]);
                        
                        // A missing password or missing stored question returns the same error as
                        // an unknown login.
                        if (string.IsNullOrEmpty(passWord) ||
                            string.IsNullOrEmpty(QuestionText))
                        {
                            SerializeCCMError error = new SerializeCCMError();
                            error.ErrorMessage = CCMResources.GetMessage("BLoginIdNotExists", string.Empty);
                            ccmMessage = error;
                        }
                        else
                        {
                            // The reply is a one-entry list with Command "LIST" and ListType 1.
                            // Only QuestionText is set, and it is the raw stored text with no
                            // resource lookup.
                            CCMList ccmList = new CCMList();
                            ccmList.SecretQuestionList = new SerializeSecretQuestion[1];
                            ccmList.Command = "LIST";
                            ccmList.ListType = 1;
                            SerializeSecretQuestion serializeEntity = new SerializeSecretQuestion();

                            serializeEntity.QuestionText = StringUtils.objectToString(dataTable.Rows[0][Column_QuestionText]);


                            ccmList.SecretQuestionList[0] = serializeEntity;
                            ccmMessage = ccmList;
                        }
                    }
                    else if (UserCustomerType == 1 && isVerified)
                    {
                        String LiveCustomerId = StringUtils.objectToString(dataTable.Rows[0]["LiveCustomerID"]);
                        string customerName = StringUtils.objectToString(dataTable.Rows[0]["CustomerName"]);
                        int CustomerTypeId = StringUtils.ObjectToInteger(dataTable.Rows[0]["CustomerTypeId"]);
                        
                        ForgotpasswordParmeter forgotpasswordParmeter = new ForgotpasswordParmeter();
                        forgotpasswordParmeter.CafeCode = ApplicationSettingBO.CafeCode;
                        forgotpasswordParmeter.CafeKey = ApplicationSettingBO.CafeKey;
                        forgotpasswordParmeter.CityID = ApplicationSettingBO.CityID;
                        forgotpasswordParmeter.PID = ApplicationSettingBO.PID;
                        forgotpasswordParmeter.ServerID = ApplicationSettingBO.ServerID;
                        forgotpasswordParmeter.CountryID = ApplicationSettingBO.CountryID;
                        forgotpasswordParmeter.CustomerName = customerName;
                        forgotpasswordParmeter.Email = email;
                        forgotpasswordParmeter.LiveCustomerID = StringUtils.StringToInteger(LiveCustomerId);
                        string returnResult = string.Empty;
                        CProcessingStatus status = UserDataDetailsService.ForgotPassword(forgotpasswordParmeter, out returnResult);

                        // Success needs both a SUCCESS status and a returnResult equal to
                        // "Success", ignoring case. In that case ccmMessage stays null, so the
                        // method returns null. The reply instead goes as a FORGOTPASSWORD object
                        // to TerminalName, and only if GetObject returns an instance. The send
                        // result does not change the return value.
                        if (status.ProcessingStatus == CProcessingStatus.Status.SUCCESS && string.Compare(returnResult, "Success", true) == 0)
                        {
                            SerializeForgotPassword objSerializeForgotPassword = new SerializeForgotPassword();
                            objSerializeForgotPassword.TerminalName = TerminalName;
                            objSerializeForgotPassword.Command = "FORGOTPASSWORD";
                            CommunicationProcessing commuProcess = CommunicationProcessing.GetObject();
                            if (commuProcess != null)
                            {
                                bool isMessagetoClient = commuProcess.SendSerializeObjectToClient(objSerializeForgotPassword, objSerializeForgotPassword.TerminalName);
                            }
                        }
                        else
                        {
                            SerializeCCMError error = new SerializeCCMError();
                            error.ErrorMessage = CCMResources.GetMessage("BErrorConnectingCLINCK", string.Empty);
                            ccmMessage = error;
                        }

                    }
                    else
                    {
                        SerializeCCMError error = new SerializeCCMError();
                        error.ErrorMessage = CCMResources.GetMessage("BLoginIdNotExists", string.Empty);
                        ccmMessage = error;
                    }
                }
            }
            else
            {
                SerializeCCMError error = new SerializeCCMError();
                error.ErrorMessage = CCMResources.GetMessage("BLoginIdNotExists", string.Empty);
                ccmMessage = error;
            }

            return ccmMessage;
        }

        /// <summary>
        /// This is public, static and not readonly, so any code can reassign it before
        /// GetSecretQuestion reads it.
        /// </summary>
        public static string FORGOTPWD_SYSTEMMATRIX = "334";
        #endregion



        /// <summary>
        /// For each row, the text in the key column is used as a resource key. The message found is
        /// written to the value column, and rows whose lookup returns null or empty keep their
        /// original value. The same table instance comes back changed in place. A null or empty
        /// table is returned untouched. On an exception the error is logged and the table is
        /// returned as-is, with rows before the failure already translated.
        /// </summary>
        public static DataTable MasterpopulateKeyValues(String xiColumnKeyName, String xiColumnKeyValue, DataTable xoDataTableMastertable)
        {
            try
            {
                if (xoDataTableMastertable != null && xoDataTableMastertable.Rows.Count > 0)
                {
                    foreach (DataRow dr in xoDataTableMastertable.Rows)
                    {
                        String KeyValue = StringUtils.objectToString(dr[xiColumnKeyName]);

                        String ValueKey = CCMResources.GetMessage(KeyValue);

                        if (!String.IsNullOrEmpty(ValueKey))
                        {
                            dr[xiColumnKeyValue] = ValueKey;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name,
                                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, Log.LogType.DATABASE);
            }

            return xoDataTableMastertable;
        }

    }
}
