using System;
using System.Reflection;
using System.Windows.Forms;

using CCMBusiness;
using GaldaRio;
using GaldaRio.Data;

namespace CCMUI
{
    public  partial class PendingSessions :CCMDialog
    {
        #region Variable Declaration

        /// <summary>
        /// Timer object to start clearing the pending sessions after the form is loaded.
        /// </summary>
        private Timer TimerObject = new Timer();
        /// <summary>
        /// Read when the timer fires, so set it before the form loads; true skips the restart.
        /// </summary>
        public bool isSilentExecution = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor to pending session object.
        /// </summary>
        public PendingSessions()
        {
            InitializeComponent();

            TimerObject.Tick += new EventHandler(TimerObject_Tick);
        }

        #endregion

        #region Event

        /// <summary>
        /// Invokes when timer interval is over.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void TimerObject_Tick(object sender, EventArgs e)
        {
            ClearSessionPendings();
        }

        /// <summary>
        /// Invokes when pending session form is loaded.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void PendingSessions_Load(object sender, EventArgs e)
        {
            // The timer lets the form and its wait image appear before the blocking calls run on
            // the UI thread.
            TimerObject.Start();
        }
        #endregion

        #region Methods

        /// <summary>
        ///  Clear the pending sessions.
        /// </summary>
        private void ClearSessionPendings()
        {
            
            try
            {
                // Stopped first so the tick cannot fire again while later calls, such as the
                // splash ShowDialog, pump messages.
                TimerObject.Stop();
                PendingSessionBO.ClearPendingSession();
                InvoiceBO.UpdateIncompleteInvoice();
                if (isSilentExecution == false)
                {
                    RestartServer();
                }
            }
            catch
            {
                //Catch any error.
            }
            finally
            {
                // The dialog closes whether or not the steps failed; exceptions from them end here
                // unlogged.
                Close();
            }
        }

        /// <summary>
        /// Restart the server.
        /// </summary>
        private void RestartServer()
        {
            try
            {
                Server serverObj = new Server();
                //Shutdown the server
                serverObj.StopServer(true);
                serverObj.CloseUDPSocket();
                try
                {
                    COleDbHelper objcnconn = new COleDbHelper();
                    objcnconn.ReleaseConnection();
                }
                catch (Exception releaseEx)
                {
                    // If the connection cannot be released, the error is saved and the restart continues.
                    EWSBO.SaveError(releaseEx.Message, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().ReflectedType.Name);
                }
                // Take Main page instance and restart the server
                ViewTerminals viewTerminalsObj = ViewTerminals.GetObject();
                MainPage mainPageObj = viewTerminalsObj.MainPageObject;
                
                if (mainPageObj != null)
                {
                    mainPageObj.RestoreApplication = true;
                    mainPageObj.Close();
                    mainPageObj.Dispose(); // Mono ignores Close while a modal form is active
                    // ShowDialog blocks, so this dialog stays open until the splash screen closes.
                    new SplashScreen().ShowDialog();
                }
            }
            catch (Exception ex)
            {
                //save error
                EWSBO.SaveError(ex.Message, MethodBase.GetCurrentMethod().Name, MethodBase.GetCurrentMethod().ReflectedType.Name);
            }
        }

        #endregion
    }
}
