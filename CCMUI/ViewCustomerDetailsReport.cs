/*
 * Lets the user pick an active customer and shows that customer's details in a local report
 * viewer, with the customer photo and ID-card photo embedded. On load, the drop-down is filled
 * from CustomerBO and the no-data label is shown. Clicking show runs ShowViewCustomerReport, which
 * queries the customer row and adds two byte-array image columns. GetImage fills each column from
 * an encrypted file through AddImageToDatatable. A culture-specific placeholder picture is used
 * when a column stays DBNull. The table is then merged into the typed dataset and handed, with
 * localized label parameters, to CommonClass.LoadReportViewer.
 */
#region NAMESPACES

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib;
using CCMUI.UILibrary;
using CCMBusiness;
using Microsoft.Win32;
using GaldaRio;
using System.Reflection;
using CCMUI.Controls;
using GaldaRio.DataType;
using CCMEntities;
using Microsoft.Reporting.WinForms;
using CCMUI.CCMDataSet;

#endregion

namespace CCMUI
{
    public partial class ViewCustomerDetailsReport : CCMForm
    {

        /// <summary>
        /// The report's data source is bound under this name, and DataTableName picks the matching
        /// table out of the typed dataset.
        /// </summary>
        private const string ReportDataSourceName = "ViewCustomerDetailsReportDataset_CustomerListReport";
        private const string DataTableName = "CustomerListReport";
        private const string UserDetailsReportParameter = "UserDetailsReport";
        private const string OtherInformationReportParameter = "OtherInformation";
        private const string Column_ImageOne = "ImageOne";
        private const string Column_ImageTwo = "ImageTwo";
        /// <summary>
        /// Type name passed to CommonClass.InsertDataColumn so the two image columns hold raw image
        /// bytes for the report.
        /// </summary>
        private const string DataTypeOfColumn = "System.Byte[]";
        /// <summary>
        /// Directory prefix joined directly to the relative PhotoURL and IDCardPhotoURL values from
        /// the customer row.
        /// </summary>
        string photoPath = CCMConstant.CustomerPhotoPath;
        /// <summary>
        /// Upper bounds for stored thumbnails; GetImage caps each dimension on its own, so images
        /// are shrunk but never enlarged.
        /// </summary>
        private int imgWidth = 364;
        private int imgHeight = 259;

        /// <summary>
        /// intialize the component
        /// </summary>
        public ViewCustomerDetailsReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Page load Event
        /// </summary>
        private void ViewCustomerDetailsReport_Load(object sender, EventArgs e)
        {
            // Pressing Enter on the form runs the same handler as the show button.
            AcceptButton = btnShowViewCustomerReport;
            FillCustomerListDropDown();
            // The form opens in the no-data state until a customer report is loaded.
            CommonClass.ShowNoRecordLabel(lblNoData, ViewCustomerDetailsReportViewer);
            ccmTopLine.Visible = false;
        }
        /// <summary>
        /// show button click event to show our report
        /// </summary>
        private void btnShowViewCustomerReport_Click(object sender, EventArgs e)
        {
            // Index 0 counts as no customer chosen, so the user gets a message with the focus
            // target set to the combo and nothing is queried.
            if (custRpt_cmbViewCustomerName.SelectedIndex == 0)
            {
                CommonClass.ShowMessage("SelectCustomerNameMessage", "CustomerDetailReport", custRpt_cmbViewCustomerName);
                return;
            }
            ShowViewCustomerReport(GaldaRio.DataType.StringUtils.ObjectToInteger(custRpt_cmbViewCustomerName.SelectedValue));
        }
        /// <summary>
        /// Resize VIEW CUSTOMER REPORT
        /// </summary>
        private void ViewCustomerDetailsReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its bottom edge at the vertical middle; for
            // an 800x600 form and a 200x20 label it goes to (300, 280).
            lblNoData.Location = new Point(this.Size.Width / 2 - lblNoData.Width / 2, this.Size.Height / 2 - lblNoData.Height);
        }
        /// <summary>
        /// back button click event
        /// </summary>
        private void CustDetailBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        /// <summary>
        /// Fill Customer Name List in Dropdown
        /// </summary>
        private void FillCustomerListDropDown()
        {
            try
            {
                DataTable CustomerNameDataTable = new DataTable();
                // Builds "tCustomer.Active= True ORDER BY CustomerName ASC", because bool.ToString
                // gives "True"; only active customers are listed, sorted by name.
                string whereClause = string.Format("{0}.{1}= {2} ORDER BY {3} ASC", "tCustomer", "Active", true, "CustomerName");
                CustomerBO.GetCustomerListForDropDown(whereClause, out CustomerNameDataTable);
                // With no rows the combo is left unbound, so the show button has nothing to
                // select.
                if (CustomerNameDataTable != null && CustomerNameDataTable.Rows.Count > 0)
                {
                    CommonClass.BindDataSource(custRpt_cmbViewCustomerName, CustomerNameDataTable, "CustomerName", "CustomerId");
                }
            }
            catch (Exception xiEx)
            {
                // Failures are only logged; the form stays open with whatever the combo already
                // held.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, xiEx.Message);
            }
        }
        /// <summary>
        /// to Show report
        /// </summary>
        /// <param name="CustomerId"></param>
        private void ShowViewCustomerReport(int CustomerId)
        {
            try
            {

                CCMUI.CCMDataSet.ViewCustomerDetailsReportDataset viewCustomerDetailsReportDataset = new CCMUI.CCMDataSet.ViewCustomerDetailsReportDataset();
                viewCustomerDetailsReportDataset.CustomerListReport.Clear();

                // The filter reads the selected value straight from the combo; for id 5 it gives
                // "tCustomer.Active = True AND tCustomer.CustomerId = 5".
                string whereClause = string.Format("{0}.{1} = {2} AND {3}.{4} = {5}", "tCustomer",
       "Active",
       Boolean.TrueString,
       "tCustomer",
       "CustomerId", custRpt_cmbViewCustomerName.SelectedValue);
                DataTable customerDataReport = new DataTable();
                CustomerBO.GetFilterCustomerDataForReport(whereClause, out customerDataReport);

                // Only row 0 is used for images, so the filter is expected to yield one customer.
                if (customerDataReport != null && customerDataReport.Rows.Count > 0)
                {
                    string CustomerImage1 = string.Empty;
                    string CustomerImage2 = string.Empty;
                    CustomerImage1 = StringUtils.objectToString(customerDataReport.Rows[0]["PhotoURL"]);
                    CustomerImage2 = StringUtils.objectToString(customerDataReport.Rows[0]["IDCardPhotoURL"]);
                  
                    // Each image column is added before GetImage runs, since AddImageToDatatable
                    // writes into that column and would fail on a missing one.
                    CommonClass.InsertDataColumn(customerDataReport, Column_ImageOne, DataTypeOfColumn);
                    GetImage(CustomerImage1, Column_ImageOne, customerDataReport);
                    CommonClass.InsertDataColumn(customerDataReport, Column_ImageTwo, DataTypeOfColumn);
                    GetImage(CustomerImage2, Column_ImageTwo, customerDataReport);
                
                    // A DBNull cell means the photo file was absent or could not be read; a
                    // placeholder picture chosen by UI culture is stored instead.
                    if (Convert.IsDBNull(customerDataReport.Rows[0][Column_ImageOne]))
                    {
                        Image UserImage = null;
                        // Names are compared exactly after lowercasing, so only the bare
                        // two-letter names match; a name such as pt-BR takes the default branch.
                        if (ZalrodexConstants.culture.Name.ToLower() == "id")
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture_Indonesian");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "pt")
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture_Portugal");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "es")
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture_Spanish");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "ar")
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture_Arabic");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "ru")
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture_Russia");
                        }
                        else
                        {
                            UserImage = ZalrodexConstants.GetResourceBitmap("UserPicture");
                        }
                        AddImageToDatatable(Column_ImageOne, customerDataReport, UserImage);
                    }
                    // Same fallback as above for the ID-card picture, with its own set of
                    // culture-specific resources.
                    if (Convert.IsDBNull(customerDataReport.Rows[0][Column_ImageTwo]))
                    {

                        Image UserIDPicture = null;
                        if (ZalrodexConstants.culture.Name.ToLower() == "id")
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture_Indonesian");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "pt")
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture_Portugal");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "es")
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture_Spanish");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "ar")
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture_Arabic");
                        }
                        else if (ZalrodexConstants.culture.Name.ToLower() == "ru")
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture_Russia");
                        }
                        else
                        {
                            UserIDPicture = ZalrodexConstants.GetResourceBitmap("UserIDPicture");
                        }
                        AddImageToDatatable(Column_ImageTwo, customerDataReport, UserIDPicture);
                    }
                    // The old data sources are cleared first so a previously shown customer's data
                    // is not left bound when the new report loads.
                    ViewCustomerDetailsReportViewer.LocalReport.DataSources.Clear();
                    // Merging moves the query rows, including the added image columns, into the
                    // typed CustomerListReport table that the report is bound to.
                    viewCustomerDetailsReportDataset.CustomerListReport.Merge(customerDataReport);
                    CommonClass.LoadReportViewer(ViewCustomerDetailsReportViewer, string.Format("{0}{1}", CCMReportPath.ReportPath, "ViewCustomerDetailsReport.rdlc"),
                        ReportDataSourceName, viewCustomerDetailsReportDataset.Tables[DataTableName], GetParameterList());
                    // The viewer and no-data label are switched only after a successful load; the
                    // else branch restores the no-data state when the query returns nothing.
                    lblNoData.Visible = false;
                    ViewCustomerDetailsReportViewer.Visible = true;
                }
                else
                {
                    CommonClass.ShowNoRecordLabel(lblNoData, ViewCustomerDetailsReportViewer);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the viewer is hidden.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, ex.Message);
                ViewCustomerDetailsReportViewer.Visible = false;
            }
        }

        /// <summary>
        /// Encodes the image as JPEG and stores the bytes in row 0 of the named column; a null
        /// image leaves the cell untouched.
        /// </summary>
        private void AddImageToDatatable(string xiColumnName, DataTable xiodtViewCustomer, Image xiImage)
        {
            MemoryStream memoryStream = new MemoryStream();

            try
            {

                // Callers may pass null when a placeholder resource is missing, in which case the
                // cell keeps its DBNull.
                if (xiImage != null)
                {
                    // JPEG is used for every image, including the placeholder bitmaps, so the
                    // report always receives the same encoding.
                    xiImage.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    xiodtViewCustomer.Rows[0][xiColumnName] = memoryStream.ToArray();
                    xiImage = null;
                }
            }
            catch (Exception xiEx)
            {
                // An encoding failure is logged and the cell is left unchanged, so the report
                // still renders without that picture.
                Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, xiEx.Message);
            }
            finally
            {
                // The stream is closed in finally so it is released whether or not Save succeeded.
                if (memoryStream != null)
                {
                    memoryStream.Close();
                }
            }
        }
        /// <summary>
        /// Loads an encrypted customer image from photoPath plus the stored relative path, shrinks
        /// it and stores it in the given column.
        /// </summary>
        private void GetImage(string xiImagePath, string xiColumnName, DataTable xiodtViewCustomer)
        {

            // When the file does not exist nothing is written, leaving the cell DBNull for the
            // placeholder logic in ShowViewCustomerReport.
            if ((File.Exists(photoPath + xiImagePath)))
            {
                
                FileStream RewriteStream = null;

                System.Security.Cryptography.CryptoStream Imagestream = null;
                try
                {

                    RewriteStream = new FileStream(photoPath + xiImagePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Crypto.DecryptFile's result is cast to a CryptoStream, and the Bitmap is
                    // built from the decrypted bytes.
                    Imagestream = (System.Security.Cryptography.CryptoStream)Crypto.DecryptFile(photoPath + xiImagePath);
                    Image image = new Bitmap(Imagestream);
                    // Each side is capped on its own, so aspect ratio can change; an 800x600 image
                    // becomes 364x259, while a 300x400 one becomes 300x259.
                    int nImageheight = imgHeight < image.Height ? imgHeight : image.Height;
                    int nImageWidth = imgWidth < image.Width ? imgWidth : image.Width;

                    Image thumbNail = image.GetThumbnailImage(nImageWidth, nImageheight, null, IntPtr.Zero);

                    AddImageToDatatable(xiColumnName, xiodtViewCustomer, thumbNail);
                }
                catch (Exception xiEx)
                {

                    // Decryption or decoding errors are logged and swallowed, so the cell stays
                    // DBNull and the placeholder is used.
                    Log.ErrorLog(MethodBase.GetCurrentMethod().ReflectedType.ToString(), MethodBase.GetCurrentMethod().Name, xiEx.Message);

                }

                finally
                {
                    // Errors while closing are caught here so they cannot escape the finally block
                    // and replace the result of the main try.
                    try
                    {
                        if (RewriteStream != null)
                        {
                            RewriteStream.Close();
                        }
                        if (Imagestream != null)
                        {
                            Imagestream.Close();
                        }
                    }
                    catch
                    {
                        Imagestream = null;
                    }
                }
            }
        }
        /// <summary>
        /// Supplies the report's language, localized caption texts and short date format; each
        /// parameter is created with visibility false, so none appear in the viewer's parameter
        /// area.
        /// </summary>
        private List<ReportParameter> GetParameterList()
        {
            return new List<ReportParameter>()
            {
                new ReportParameter("Language",ZalrodexConstants.culture.ToString(),  false),
                  new ReportParameter(UserDetailsReportParameter, ApplicationSettings.GetResourceString("Re_UserDetailsReport"),false),
                  new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name1"),false),
                  new ReportParameter("LoginID", ApplicationSettings.GetResourceString("LoginIDLabel"),false),
                  new ReportParameter("Address", ApplicationSettings.GetResourceString("Re_Address2"),false),
                  new ReportParameter("IDCardType", ApplicationSettings.GetResourceString("Re_IDCardTypeColon"),false),
                   new ReportParameter("IDCardNo", ApplicationSettings.GetResourceString("Re_IDCardNoColon"),false),
                  new ReportParameter(OtherInformationReportParameter, ApplicationSettings.GetResourceString("Re_OtherInformation"),false),
                new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false) 
            };
            
        }
    }
}
