using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using GaldaRio;
namespace GaldaRio.Data
{
    /// <summary>
    /// Every instance shares the single static connection and connection string. Opening or closing
    /// through one instance affects all of them.
    /// </summary>
    public class COleDbHelper
	{ 
        public static OleDbConnection m_oOleDbConn = new OleDbConnection();
        private static string m_sConnectionString = null;

        public static string ConnectionString
        {
            get { return m_sConnectionString; }
            set { m_sConnectionString = value; }
        }

		/// <summary>
		/// Opens the shared connection with the current static ConnectionString, which must be set
		/// before the first instance is created.
		/// </summary>
		public COleDbHelper()
		{
            if (m_sConnectionString != "")
            {
                MakeConnection(m_sConnectionString);
            }
		}
        /// <summary>
        /// Execute a SqlCommand that will return last inserted id (IDENTITY field ) after insertion of query. 
        /// Returns the last value added with IDENTITY column.
        /// </summary>
        /// <param name="sCommandText">The sql statement to execute for the query</param>
        /// <param name="sIdentityCommand">The Identity command to execute after the query.</param>
        /// <returns>integer representing the last inserted id</returns>
        public int ExecuteQueryWithIdentity(string sCommandText,string sIdentityCommand)
        {
            int iResult = 0;
            try
            {
                OleDbCommand oOleDbCommand = new OleDbCommand();
                if (m_oOleDbConn == null)
                    throw new ArgumentException("connection");

                oOleDbCommand.CommandText = sCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;
                oOleDbCommand.ExecuteNonQuery();

                //get id
                oOleDbCommand.CommandText = sIdentityCommand;
                // The identity command runs on the same connection right after the insert. Its
                // result must be a boxed Int32, otherwise the cast throws InvalidCastException.
                iResult = (int)oOleDbCommand.ExecuteScalar();
             
            }
            catch (Exception ex)
            {
                iResult = 0;
                throw ex;
            }
            return iResult;
        }
        /// <summary>
        /// Execute a SqlCommand (that does not return any row) 
        /// </summary>
        /// <param name="sCommandText">The sql statement to execute for the query</param>
        /// <returns>boolean true/false if success /failure</returns>
        public bool ExecuteQuery(string sCommandText)
        {
            bool bResult;
            try
            {
                OleDbCommand oOleDbCommand = new OleDbCommand();
                if (m_oOleDbConn == null)
                    throw new ArgumentNullException("connection");

                oOleDbCommand.CommandText = sCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;
                oOleDbCommand.ExecuteNonQuery();

                bResult = true;
            }
            catch (Exception ex)
            {
                bResult = false;
                throw ex;
            }
            return bResult;
        }
        /// <summary>
        /// Execute the Scaler command for the query
        /// Returns the first row,first column value of the resultset.
        /// Use extra columns apart from the first coulmn in the SELECT statment
        /// </summary>
        /// <param name="sCommandText">The sql statement to execute for the query</param>
        /// <returns>Varaible of desired type </returns>

        public string ExecuteScaler(string sCommandText)
        {
            string strResult = string.Empty;
            try
            {
                OleDbCommand oOleDbCommand = new OleDbCommand();
                if (m_oOleDbConn == null)
                    throw new ArgumentNullException("connection");

                oOleDbCommand.CommandText = sCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;

                // A null scalar result makes ToString throw, and that is caught and returned as
                // "". DBNull also yields "".
                strResult = oOleDbCommand.ExecuteScalar().ToString();
                if (strResult == null)
                {
                    strResult = "";
                }
            }
            catch (Exception)
            {
                strResult = "";
            }
            return strResult;
        }
        /// <summary>
        /// Execute the Scaler command for the query
        /// Returns the first row,first column value of the resultset.
        /// Use extra columns apart from the first coulmn in the SELECT statment
        /// </summary>
        /// <param name="sCommandText">The sql statement to execute for the query</param>
        /// <returns>Varaible of desired type </returns>
        public bool ExecuteScalerBool(string sCommandText)
        {
            string strResult = string.Empty;
            try
            {
                OleDbCommand oOleDbCommand = new OleDbCommand();
                if (m_oOleDbConn == null)
                    throw new ArgumentNullException("connection");

                oOleDbCommand.CommandText = sCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;

                // Empty results, non-boolean text and any database error all return false, so
                // false cannot tell "no" from "failed".
                strResult = oOleDbCommand.ExecuteScalar().ToString();
                if (strResult == "")
                {
                    return false;
                }
                return bool.Parse(strResult);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Execute the Scaler command for the query
        /// Returns the first row,first column value of the resultset.
        /// Use extra columns apart from the first coulmn in the SELECT statment
        /// </summary>
        /// <param name="sCommandText">The sql statement to execute for the query</param>
        /// <returns>Varaible of desired type </returns>
        public int ExecuteScalerInteger(string sCommandText)
        {
            string strResult = string.Empty;
            try
            {
                OleDbCommand oOleDbCommand = new OleDbCommand();
                if (m_oOleDbConn == null)
                    throw new ArgumentNullException("connection");

                oOleDbCommand.CommandText = sCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;

                // Empty results, non-integer text and any database error all return 0.
                strResult = oOleDbCommand.ExecuteScalar().ToString();
                if (strResult == "")
                {
                    return 0;
                }
                return int.Parse(strResult);
            }
            catch (Exception)
            {
                return 0;
            }
        }

 




        /// <summary>
        /// Execute a SQLCommand return a System.Data.DataSet ( that contains System.Data.DataTables )
        /// </summary>
        /// <param name="sCommandText">The T-SQL command</param>
        /// <returns>System.Data.DataSet</returns>
        public DataSet ExecuteDataset(string sCommandText)
        {
            OleDbCommand oOleDbCommand = new OleDbCommand();
            DataSet ds =  new DataSet();

            if (m_oOleDbConn == null)
                throw new ArgumentNullException("connection");

            try
            {
                    oOleDbCommand.CommandText = sCommandText;
                    oOleDbCommand.CommandType = CommandType.Text;
                    oOleDbCommand.Connection = m_oOleDbConn;
                    OleDbDataAdapter da = new OleDbDataAdapter(oOleDbCommand);
                    da.Fill(ds);

                    oOleDbCommand.Parameters.Clear();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
            }

            return ds;
        }

        public DataTable ExecuteDataTable(string xiCommandText)
        {
            OleDbCommand oOleDbCommand = new OleDbCommand();
            DataTable dt = new DataTable();
            OleDbDataAdapter da = null;
            if (m_oOleDbConn == null)
                throw new ArgumentNullException("connection");

            try
            {
                oOleDbCommand.CommandText = xiCommandText;
                oOleDbCommand.CommandType = CommandType.Text;
                oOleDbCommand.Connection = m_oOleDbConn;
                // 3600 seconds gives long-running queries up to one hour.
                oOleDbCommand.CommandTimeout = 3600;
                da = new OleDbDataAdapter(oOleDbCommand);
                oOleDbCommand.CommandTimeout = 3600;
                da.Fill(dt);

                oOleDbCommand.Parameters.Clear();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if(da != null)
                {
                    da.Dispose();
                }
            }

            return dt;
        }


        /// <summary>
        /// This is used for returning a reader object for the sql 
        /// </summary>
        /// <returns>Return a OleDataReader object for the sql</returns>
        public OleDbDataReader ExecuteReader(string SqlQuery)
        {
            if (m_oOleDbConn == null) throw new ArgumentNullException("connection");
            try
            {
                OleDbCommand cmd = new OleDbCommand(SqlQuery, m_oOleDbConn);
                // The caller must close the returned reader. The shared connection allows only one
                // open reader on most OLE DB providers.
                OleDbDataReader dr = cmd.ExecuteReader();
                return dr;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }



        /// <summary>
		/// Connect to database
		/// </summary>
 		public void MakeConnection(string sConnectionString)
		{
			try
			{
                   
                    // When the connection is already open, the new connection string is ignored
                    // and the existing connection is kept.
                    if (m_oOleDbConn.State == ConnectionState.Open) ;
                    else
                    {
                        m_oOleDbConn.ConnectionString = sConnectionString;
                        m_oOleDbConn.Open();
                    }

                    // Any state other than Open after Open() returns is treated as a failure.
                    if (m_oOleDbConn.State != ConnectionState.Open)
                        throw new Exception("An error occured while establishing database connection!");

            }
			catch (Exception ex)
			{
                throw ex;
            }
        }     

		
		/// <summary>
		///  Close database connection
		/// </summary>
		public void ReleaseConnection()
		{
			try
			{ 
				if (m_oOleDbConn != null)
				{
                    if (m_oOleDbConn.State != ConnectionState.Closed)
                        m_oOleDbConn.Close(); 
				}
			}
			catch (Exception ex)
			{
                throw ex;
            }
        }


        public void UpdateDataBase(DataSet oDataSet , string sTableName)
        {
           

        }

    }


    
 
 

}
