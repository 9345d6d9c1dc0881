/*
 * CProcessingStatus holds the outcome of an operation: a status, with an optional message, error
 * code and exception that are set through constructors or properties. The enum aliases fold many
 * spellings into three values. CEntityBase is an abstract base whose derived classes call
 * NotifyPropertyChanged with a property name to raise PropertyChanged.
 */
using System;
using System.ComponentModel;

namespace GaldaRio
{
    #region CProcessingStatus Class

    public class CProcessingStatus
    {
        public enum Status
        {
            /// <summary>
            /// Success is value 0, the enum default, so an unset field reads as Success. Because
            /// aliases share values, a test such as status == Status.Error is true for Failed, and
            /// ToString on a shared value may return any of its names.
            /// </summary>
            Success,
            Failed,
            /// <summary>
            /// Cancelled has no aliases, so it is the only status that is neither success nor
            /// failure.
            /// </summary>
            Cancelled,
            // The names the other parts use; each stands for success or failure. An error or
            // exception is a failure, since callers test for one and callees set the other.
            OK = Success, Ok = Success, NO_ERROR = Success, NoError = Success, NORMAL = Success, Normal = Success,
            NORMALCOMPLETION = Success, SUCCESS = Success, success = Success, Successful = Success, Successfull = Success,
            Sucessful = Success, Succeeded = Success, eSuccess = Success, STATUSOK = Success, ProcessingSuccessful = Success,
            /// <summary>
            /// None maps to Success, so a status of None counts as a success.
            /// </summary>
            DBOperationPassed = Success, SavedSuccessfully = Success, Complete = Success, None = Success,
            FAIL = Failed, Fail = Failed, Faild = Failed, FAILED = Failed, FAILURE = Failed, Failure = Failed, failure = Failed,
            UnSuccessfull = Failed, Unsucessful = Failed, FailedDBOperation = Failed,
            ERROR = Failed, Error = Failed, EXCEPTION = Failed, Exception = Failed, ExceptionRaised = Failed, UnknownError = Failed
        }
        /// <summary>
        /// The error code stays 0 unless the three-argument constructor or the setter supplies one,
        /// and nothing ties it to the status.
        /// </summary>
        private int m_iErrorCode;
        private string m_sProcessingMessage;
        private Status m_enmProcessingStatus;
        /// <summary>
        /// No constructor takes the exception, and setting it leaves the status unchanged, so
        /// callers must set Failed themselves.
        /// </summary>
        private Exception m_oException;

        /// <summary>
        /// The status starts as Success until set.
        /// </summary>
        public CProcessingStatus()
        {
        }

        /// <summary>
        /// Simple constructor
        /// </summary>
        /// <param name="a_enmStatus">Processing Status</param>
        public CProcessingStatus(Status a_enmStatus)
        {
            m_enmProcessingStatus = a_enmStatus;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="a_enmStatus">Processing Status</param>
        /// <param name="a_sMessage">Processing message</param>
        public CProcessingStatus(Status a_enmStatus, string a_sMessage)
        {
            m_enmProcessingStatus = a_enmStatus;
            m_sProcessingMessage = a_sMessage;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="a_enmStatus">Processing Status</param>
        /// <param name="a_sMessage">Processing message</param>
        /// <param name="a_iErrorCode">Error code</param>
        public CProcessingStatus(Status a_enmStatus, string a_sMessage, int a_iErrorCode)
        {
            m_enmProcessingStatus = a_enmStatus;
            m_sProcessingMessage = a_sMessage;
            m_iErrorCode = a_iErrorCode;
        }

        public int ErrorCode
        {
            get { return m_iErrorCode; }
            set { m_iErrorCode = value; }
        }

        public string ProcessingMessage
        {
            get { return m_sProcessingMessage; }
            set { m_sProcessingMessage = value; }
        }

        public Status ProcessingStatus
        {
            get { return m_enmProcessingStatus; }
            set { m_enmProcessingStatus = value; }
        }

        public Exception Exception
        {
            get { return m_oException; }
            set { m_oException = value; }
        }


    }

    #endregion

    public abstract class CEntityBase : System.ComponentModel.INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name is passed through unchecked, so it must match the changed property for bindings
        /// to refresh.
        /// </summary>
        protected void NotifyPropertyChanged(string a_sPropertyName)
        {
            // Invoking a delegate with no subscribers would throw NullReferenceException, so
            // raising is skipped when none are attached.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(a_sPropertyName));
            }            
        }

        #endregion
    }
}
