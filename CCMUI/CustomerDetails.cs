/*
 * Builds a customer detail report for one customer ID: it loads the active customer row, embeds
 * two photos as JPEG bytes, and binds the result to a WinForms LocalReport. Each photo file is
 * read through Crypto.DecryptFile, shrunk to fit within imgWidth by imgHeight, and stored in an
 * added byte-array column. Missing or unreadable photos are replaced with the "NoImage" resource
 * bitmap. The filled tables live in two static datasets that every call shares, so each call
 * clears them before refilling. A second query supplies login rows for the report's LoginDetails
 * data source.
 */
namespace CCMUI
{
    using GaldaRio;
    using GaldaRio.DataType;
    using Zalrodex.Business.C2R;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Microsoft.Reporting.WinForms;
    using CCMUI.UILibrary;
    using CCMBusiness;

    public class CustomerDetails
    {
        /// <summary>
        /// Photo file names from the customer row are appended straight to this prefix, with no
        /// separator added.
        /// </summary>
        private static string photoPath = CCMConstant.CustomerPhotoPath;
        /// <summary>
        /// Public and static, so any change to these bounds affects every later thumbnail.
        /// </summary>
        public static int imgWidth = 364;
        public static int imgHeight = 259;

        /// <summary>
        /// Its SearchCustomerID table is shared by all calls and is the table the report reads for
        /// the customer row.
        /// </summary>
        public static MiniCCMDataSet.CustomerSessionDetailDataset_Mini objCustomerSessionDetail = new MiniCCMDataSet.CustomerSessionDetailDataset_Mini();
        /// <summary>
        /// A separate instance whose LoginDetails table feeds the report's second data source.
        /// </summary>
        public static MiniCCMDataSet.CustomerSessionDetailDataset_Mini objCustomerSessionDetailLogin = new MiniCCMDataSet.CustomerSessionDetailDataset_Mini();

        /// <summary>
        /// Errors are logged through EWSBO.SaveError and never rethrown, so the caller sees no
        /// exception, only a report that may not have been rebound.
        /// </summary>
        public static void ShowReport(int CustomerID, LocalReport xiLocalReport)
        {
            try
            {
                string[] TableName = { "tCustomer", "tCustomerLogin" };
                // For customer 42 the filter becomes "tCustomer.Active = True And
                // tCustomer.CustomerId = 42", because the bool formats as "True".
                string strWhr = string.Format("{0} = {1}", TableName[0] + "." + "Active", true);
                strWhr = strWhr + " And " + string.Format("{0} = {1}", TableName[0] + "." + "CustomerId", CustomerID);
                DataTable dtGetAllData = new DataTable();
                CProcessingStatus psStatus = MCustomerBO.GetFilterCustomerDataForReport(strWhr, out dtGetAllData);
                // Keeps only these ten columns in this order, and the report is bound to exactly
                // this shape plus the two image columns added below.
                DataTable dtViewCustomerDetail = dtGetAllData.DefaultView.ToTable(false, new string[] { "CustomerName", "Gender", "Phone", "Address1", "Email", "IDCardType", "OtherInformation", "PhotoURL", "IDCardPhotoURL", "IDCardNo" });
                // On failure or no rows nothing is rebound and the report keeps its earlier
                // sources. Only row 0 is used even if the filter matches more.
                if (psStatus.ProcessingStatus == CProcessingStatus.Status.Success && dtViewCustomerDetail != null && dtViewCustomerDetail.Rows.Count > 0)
                {
                    string strphotoPath = string.Empty;
                    string strIDPhotoPath = string.Empty;

                    strphotoPath = StringUtils.objectToString(dtViewCustomerDetail.Rows[0]["PhotoURL"]);
                    strIDPhotoPath = StringUtils.objectToString(dtViewCustomerDetail.Rows[0]["IDCardPhotoURL"]);

                    // The new column starts as DBNull in every row, and the fallback below tests
                    // for that.
                    DataColumn ImageOneTableGalleryColumnOne = new DataColumn();
                    ImageOneTableGalleryColumnOne.DataType = System.Type.GetType("System.Byte[]");
                    ImageOneTableGalleryColumnOne.ColumnName = "ImageOne";
                    dtViewCustomerDetail.Columns.Add(ImageOneTableGalleryColumnOne);

                    FileStream fs = null;
                    FileStream fstr = null;
                    // A missing file leaves ImageOne as DBNull.
                    if (File.Exists(photoPath + strphotoPath))
                    {
                        CryptoStream csI = null;
                        try
                        {
                            fs = new FileStream(photoPath + strphotoPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int FileSize = (int)fs.Length;

                            // The bitmap is decoded from the stream returned by
                            // Crypto.DecryptFile, not from fs.
                            csI = (CryptoStream)Crypto.DecryptFile(photoPath + strphotoPath);

                            Image imgPhotoI = new Bitmap(csI);
                            // Each side is capped on its own, so aspect ratio can change: an
                            // 800x600 photo becomes 364x259, and a 200x600 photo becomes 200x259.
                            int height = imgHeight < imgPhotoI.Height ? imgHeight : imgPhotoI.Height;
                            int width = imgWidth < imgPhotoI.Width ? imgWidth : imgPhotoI.Width;

                            // The thumbnail is re-encoded as JPEG, and those bytes go into the
                            // row.
                            Image PhotoCopyI = imgPhotoI.GetThumbnailImage(width, height, null, IntPtr.Zero);

                            MemoryStream msI = new MemoryStream();
                            PhotoCopyI.Save(msI, ImageFormat.Jpeg);
                            dtViewCustomerDetail.Rows[0]["ImageOne"] = msI.ToArray();
                        }
                        catch (Exception ex)
                        {
                           // After a decode or read failure the column stays DBNull, so the
                           // NoImage fallback fills it.
                           EWSBO.SaveError(ex, "ShowReport", "SearchSessionID_mini.cs");
                           
                        }
                        finally
                        {
                            // Errors while closing are swallowed so the second photo and the
                            // report binding still run.
                            try
                            {
                                if (fs != null) { fs.Close(); }
                                if (csI != null) { csI.Close(); }
                            }
                            catch { csI = null; }
                        }
                    }

                    DataColumn ImageTwoTableGalleryColumnOne = new DataColumn();
                    ImageTwoTableGalleryColumnOne.DataType = System.Type.GetType("System.Byte[]");
                    ImageTwoTableGalleryColumnOne.ColumnName = "ImageTwo";
                    dtViewCustomerDetail.Columns.Add(ImageTwoTableGalleryColumnOne);

                    // The ID card photo follows the same steps as the customer photo but writes
                    // ImageTwo.
                    if (File.Exists(photoPath + strIDPhotoPath))
                    {
                        CryptoStream csII = null;
                        try
                        {
                            fstr = new FileStream(photoPath + strIDPhotoPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            int FileSize = (int)fstr.Length;

                            csII = (CryptoStream)Crypto.DecryptFile(photoPath + strIDPhotoPath);

                            Image imgPhotoII = new Bitmap(csII);
                            int height = imgHeight < imgPhotoII.Height ? imgHeight : imgPhotoII.Height;
                            int width = imgWidth < imgPhotoII.Width ? imgWidth : imgPhotoII.Width;

                            Image PhotoCopyII = imgPhotoII.GetThumbnailImage(width, height, null, IntPtr.Zero);

                            MemoryStream msII = new MemoryStream();
                            PhotoCopyII.Save(msII, ImageFormat.Jpeg);
                            dtViewCustomerDetail.Rows[0]["ImageTwo"] = msII.ToArray();
                        }
                        catch (Exception ex)
                        {
                            EWSBO.SaveError(ex, "ShowReport", "SearchSessionID_mini.cs");
                            
                        }
                        finally
                        {
                            try
                            {
                                if (fstr != null) { fstr.Close(); }
                                if (csII!= null) { csII.Close(); }
                            }
                            catch { csII = null; }
                        }
                    }

                    // When either image is missing, the NoImage bitmap is encoded once. Each empty
                    // column gets its own copy of those bytes via ToArray, and filled columns are
                    // left alone.
                    if (Convert.IsDBNull(dtViewCustomerDetail.Rows[0]["ImageOne"]) || Convert.IsDBNull(dtViewCustomerDetail.Rows[0]["ImageTwo"]))
                    {
                        MemoryStream msII = new MemoryStream();
                        try
                        {
                            Image imgPhotoII = ZalrodexConstants.GetResourceBitmap("NoImage");
                            if (imgPhotoII != null)
                            {
                                imgPhotoII.Save(msII, ImageFormat.Jpeg); 
                                if (Convert.IsDBNull(dtViewCustomerDetail.Rows[0]["ImageOne"]))
                                {
                                    dtViewCustomerDetail.Rows[0]["ImageOne"] = msII.ToArray();
                                    
                                }
                            
                                if (Convert.IsDBNull(dtViewCustomerDetail.Rows[0]["ImageTwo"]))
                                {
                                    dtViewCustomerDetail.Rows[0]["ImageTwo"] = msII.ToArray();
                                    
                                }
                                imgPhotoII = null;
                            }
                        }
                        catch (Exception ex)
                        {                          
                            EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
                        }
                        finally
                        {
                            if (msII != null)
                            {
                                // This is safe after ToArray, because the row already holds its
                                // own byte arrays.
                                msII.Close();
                            }
                        }
                    }

                    // The clear comes first so rows from an earlier customer don't stay in the
                    // shared static table. Merge then copies the view's rows in.
                    objCustomerSessionDetail.SearchCustomerID.Clear();
                    objCustomerSessionDetail.SearchCustomerID.Merge(dtViewCustomerDetail);

                    // Old bindings are removed first. The names given to ReportDataSource must
                    // match the dataset names the .rdlc file expects.
                    xiLocalReport.DataSources.Clear();
                    ReportDataSource rptDataSourceSearchCustomerID = new ReportDataSource("CustomerSessionDetailDataset_Mini_SearchCustomerID", objCustomerSessionDetail.Tables["SearchCustomerID"]);

                    xiLocalReport.ReportPath = CCMReportPath.ReportPath + "CustomerAllSessionReport_Mini.rdlc";
                    xiLocalReport.DataSources.Add(rptDataSourceSearchCustomerID);

                    // For customer 42 this gives "CustomerId = 42". No table prefix is used here,
                    // unlike the main filter.
                    string strSearchCustomerID = string.Format("{0} = {1}", "CustomerId", CustomerID);
                    DataTable dtGetAllDataSubreport = new DataTable();
                    CProcessingStatus psStatusSubreport = MCustomerBO.GetFilterDataForSubReportSearchSessionCustomerIDReport(strSearchCustomerID, out dtGetAllDataSubreport);
                    if (psStatusSubreport.ProcessingStatus == CProcessingStatus.Status.Success && dtGetAllDataSubreport != null && dtGetAllDataSubreport.Rows.Count >= 0)
                    {
                        // The login table is also static and shared, so it is cleared before the
                        // merge for the same reason as above.
                        objCustomerSessionDetailLogin.LoginDetails.Clear();
                        objCustomerSessionDetailLogin.LoginDetails.Merge(dtGetAllDataSubreport);

                        ReportDataSource rptDataSourceLoginDetail = new ReportDataSource("CustomerSessionDetailDataset_Mini_LoginDetails", objCustomerSessionDetailLogin.Tables["LoginDetails"]);
                        // The login source is added only when the subreport query reports success
                        // and returns a table.
                        xiLocalReport.DataSources.Add(rptDataSourceLoginDetail);
                    }
                    // Refresh comes last, after the path and all sources are set, so the viewer
                    // renders the new data.
                    xiLocalReport.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Errors from the queries, from merging, or from report setup end up here and are
                // only logged.
                EWSBO.SaveError(ex, "ShowViewCustomerReport", "ViewCustomerDetailsReport.cs");
            }
        }
    }
}
