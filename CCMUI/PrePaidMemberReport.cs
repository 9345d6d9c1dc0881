/*
 * Produces a report of prepaid members whose plans were submitted in a chosen date range, which
 * can be narrowed to one customer and one rate plan. On load the form formats the date pickers,
 * moves the start date to the first of its month, fills both drop-downs and runs the report once.
 * The search button reruns it only after date validation. ShowReport builds a filter string,
 * fetches rows through CustomerBO, converts the date columns and extends each expiry date by the
 * row's ExpiryDays. It then merges the rows into a typed dataset and hands them to the viewer with
 * the captions from GetParameterList; when nothing comes back, the no-data label takes the
 * viewer's place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data;
using CCMBusiness;
using CCMUI.UILibrary;
using GaldaRio.Data;
using GaldaRio.DataType;
using GaldaRio;

namespace CCMUI
{
    public partial class PrePaidMemberReport : CCMForm
    {
        #region Data Structure
        /// <summary>
        /// Data source name that the .rdlc expects; LoadReportViewer binds the table under this
        /// name.
        /// </summary>
        private const string REPORTDATASOURCENAME = "PrePaidMemberReportDataset_PrePaidMemberListReport";
        /// <summary>
        /// Name of the typed table inside PrePaidMemberReportDataset that is passed to the viewer.
        /// </summary>
        private const string DATATABLENAME = "PrePaidMemberListReport";
        private const string MEMBERLISTREPORT = "MemberListReport";
        private const string VALIDITYDATE = "ValidityDate";
        private const string CARRYFORWARDTIME = "CarryForwardTime";
        private const string TOTALTIME = "TotalTime";
        private const string AMOUNTPAID = "AmountPaid";
        private const string TOTALAMOUNTPAID = "TotalAmountPaid";
        /// <summary>
        /// Table aliases used in the ShowReport filter; they must match the aliases in the query
        /// that CustomerBO builds around the filter.
        /// </summary>
        private const string TABLE_TCUSTOMER = "tc";
        private const string TABLE_TCUSTOMERPLAN = "tcp";
        private const string TABLE_TMMEMBERRATEPLAN = "mrp";
        /// <summary>
        /// Date columns handed to ConvertToHijriTable; DateOfExpiry is also rewritten after the
        /// expiry extension.
        /// </summary>
        private const string COLUMN_DATEOFEXPIRY = "DateOfExpiry";
        private const string COLUMN_SUBMITDT = "SubmitDt";
        private const string COLUMN_VALIDITYDATE = "ValidityDate";

        /// <summary>
        /// Read only in the Load handler, so it must be set before the form is shown for the back
        /// button to appear.
        /// </summary>
        public bool isBackButtonEnable;

        #endregion
        public PrePaidMemberReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// PrePaidMemberReport_Load
        /// </summary>
        private void PrePaidMemberReport_Load(object sender, EventArgs e)
        {
            // Makes Enter in any field run the report as if the search button were pressed.
            this.AcceptButton = btnPrePaidMember;
            MemberListBackButton.Visible = isBackButtonEnable;
            CommonClass.SetDatePickerFormat(new DateTimePicker[] { ToDatePicker, FromDatePicker });
            // The drop-downs are filled before ShowReport because ShowReport reads the selected
            // index and value of both combos and both pickers.
            SetFirstDateOfMonth();
            FillMemberListDropDown();
            FillPakageListDropDown();
            ShowReport();
            
            // The separator line is hidden whatever its designer setting.
            ccmTopLine.Visible = false;
        }
        /// <summary>
        /// btnPrePaidMember_Click
        /// </summary>
        private void btnPrePaidMember_Click(object sender, EventArgs e)
        {
            // The report is refreshed only when the validation call returns false.
            if (!CommonClass.DoFromDateAndToDateValidation(ToDatePicker, FromDatePicker, "PrePaidMemberList"))
            {
                ShowReport();
            }
        }
        /// <summary>
        ///  PrePaidMemberReport_Resize
        /// </summary>
        private void PrePaidMemberReport_Resize(object sender, EventArgs e)
        {
            // Centres the label horizontally and puts its top one label height above mid-height;
            // for an 800x600 form and a 200x20 label the point is (300, 280).
            lblNoData.Location = new System.Drawing.Point((Size.Width / 2) - (lblNoData.Width / 2),
                                                 (Size.Height / 2) - (lblNoData.Height));
        }
        /// <summary>
        /// MemberListBackButton_Click
        /// </summary>
        private void MemberListBackButton_Click(object sender, EventArgs e)
        {
            CommonClass.ShowAllReportsButtonForm();
        }
        /// <summary>
        /// to set the 1st day of month always
        /// </summary>
        private void SetFirstDateOfMonth()
        {
            // Subtracts Day-1 days and keeps the time of day: 17 March becomes 1 March, and a date
            // already on the 1st is unchanged.
            FromDatePicker.Value = FromDatePicker.Value.AddDays(-(FromDatePicker.Value.Day - 1));
        }
        /// <summary>
        /// fill Member List DropDown
        /// </summary>
        private void FillMemberListDropDown()
        {
            DataTable dt = new DataTable();
            try
            {
                // Produces text such as "tCustomer.Active = True AND CustomerTypeId = n ORDER BY
                // CustomerName ASC"; the ordering travels inside the filter string, so the
                // business method must accept it there.
                string filter = string.Format("{0}.{1} = {2} AND {3} = {4} ORDER BY {5} ASC ", "tCustomer", "Active", true, "CustomerTypeId", (int)CCMSysLib.Customer.CustomerType.PrepaidMember, "CustomerName");
                CustomerBO.GetCustomerListForDropDown(filter, out dt);
                // With no active prepaid customers the combo is left unbound.
                if (dt != null && dt.Rows.Count > 0)
                {
                    CommonClass.BindDataSource(cmbCustomer, dt, "CustomerName", "CustomerId");
                }
            }
            catch (Exception exp)
            {
                // Errors are only logged, leaving the combo as it was, so the form still opens.
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }
        /// <summary>
        /// fill Pakage List DropDown
        /// </summary>
        private void FillPakageListDropDown()
        {
            DataTable dt = new DataTable();
            try
            {
                MemberRatePlanBO.GetMemberRatePlanList(out dt);
                if (dt != null)
                {
                    // Adds a row with the localized "select" text and the Int_Zero id, and
                    // ShowReport treats index zero as no plan filter.
                    CommonClass.InsertDataRow(dt, "PlanName",
                                          ApplicationSettings.GetResourceString("SelectDropDown"), (int)CCMSysLib.DefaultValue.Int_Zero);
                    CommonClass.BindDataSource(cmbPrepaidScheme, dt, "PlanName", "MemberRatePlanId");
                }
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
            }
        }
        /// <summary>
        /// to Set The Report Parameters
        /// </summary>
        private List<ReportParameter> GetParameterList()
        {
            // Apart from Language, DateFormat and NumberFormat, these parameters are localized
            // column captions, so the report layout holds no fixed text.
            List<ReportParameter> paramList = new List<ReportParameter>
            {
            new ReportParameter("Language", GaldaRio.ZalrodexConstants.culture.ToString(), false),
            new ReportParameter("MemberListReport", ApplicationSettings.GetResourceString("Re_MemberListReport"), false),
            new ReportParameter("Name", ApplicationSettings.GetResourceString("Re_Name"), false),
            new ReportParameter("PrePaidRatePlanName", ApplicationSettings.GetResourceString("Re_PrePaidRatePlanName"), false),
            new ReportParameter("PurchaseDate", ApplicationSettings.GetResourceString("Re_PurchaseDate"), false),
            new ReportParameter("ValidityDate", ApplicationSettings.GetResourceString("Re_ValidityDate"), false),
            new ReportParameter("ExpiryDate", ApplicationSettings.GetResourceString("Re_ExpiryDate"), false),
            new ReportParameter("CarryForwardTime", ApplicationSettings.GetResourceString("Re_CarryForwardTime"), false),
            new ReportParameter("TotalTime", ApplicationSettings.GetResourceString("Re_TotalTime"), false),
            new ReportParameter("AmountPaid", (string.Format("{0}{1}", ApplicationSettings.GetResourceString("Re_AmountPaid"),
            GaldaRio.ZalrodexConstants.arARInCurrencySymbol)), false),
            new ReportParameter("TimeUsed", ApplicationSettings.GetResourceString("Re_TimeUsed"), false),
            new ReportParameter("DaysLeft", ApplicationSettings.GetResourceString("Re_DaysLeft"), false),
            new ReportParameter("TotalAmountPaid", ApplicationSettings.GetResourceString("Re_TotalAmountPaid").Replace(":",
                                                                GaldaRio.ZalrodexConstants.arARInCurrencySymbol), false),
			new ReportParameter("DateFormat", ZalrodexConstants.ShortDateFormat, false),
            new ReportParameter("NumberFormat", ZalrodexConstants.NumberFormat, false)
       
           
            };
            return paramList;
        }
        /// <summary>
        /// to show the Report
        /// </summary>
        private void ShowReport()
        {
            try
            {
                // A fresh typed dataset on each run keeps rows from an earlier search out of the
                // viewer.
                CCMDataSet.PrePaidMemberReportDataset PrePaidMember_ReportDataset = new CCMDataSet.PrePaidMemberReportDataset();
                PrePaidMember_ReportDataset.PrePaidMemberListReport.Clear();

                DataTable dt = new DataTable();
                // Builds a condition such as "tc.Active = True AND DateValue(tcp.SubmitDt) BETWEEN
                // #from# AND #to# AND tc.CustomerTypeId = n"; DateValue drops the time part, so
                // the whole To day is included.
                string filter = string.Format("{0}.{1} = {2} AND DateValue({3}.{4}) BETWEEN #{5}# AND #{6}# AND {7}.{8} = {9}",
                                                                                    TABLE_TCUSTOMER, "Active", true,
                                     TABLE_TCUSTOMERPLAN, COLUMN_SUBMITDT, StringUtils.DateToString(FromDatePicker.Value),
                                     StringUtils.DateToString(ToDatePicker.Value), 
                                     TABLE_TCUSTOMER,  "CustomerTypeId", (int)CCMSysLib.Customer.CustomerType.PrepaidMember);

                // Index zero in either combo adds no condition, so every customer or plan is
                // reported.
                if (cmbCustomer.SelectedIndex != (int)CCMSysLib.DefaultValue.Int_Zero)
                {
                    filter = string.Format("{0} AND {1}.{2} = {3}", filter, TABLE_TCUSTOMER,
                                          "CustomerId", cmbCustomer.SelectedValue);
                }
                if (cmbPrepaidScheme.SelectedIndex != (int)CCMSysLib.DefaultValue.Int_Zero)
                {
                    filter = string.Format("{0} AND {1}.{2} = {3}", filter, TABLE_TMMEMBERRATEPLAN,
                                            "MemberRatePlanId", cmbPrepaidScheme.SelectedValue);
                }
                // Newest submissions come first.
                filter = string.Format("{0} ORDER BY {1}.{2} DESC", filter, TABLE_TCUSTOMERPLAN, COLUMN_SUBMITDT);
                
                CustomerBO.GetPrePaidMemberListDataReport(filter, out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The three date columns are converted before the loop, and the loop then
                    // works with the expiry value this call leaves in each row.
                    dt = CDBUtils.ConvertToHijriTable(dt, new string[] { COLUMN_DATEOFEXPIRY, COLUMN_SUBMITDT, COLUMN_VALIDITYDATE }, true);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                       // A negative ExpiryDays is clamped to zero, so expiry dates are only ever
                       // moved later.
                       int _ExtendedExpiryDays =StringUtils.ObjectToInteger(dt.Rows[i]["ExpiryDays"]);                    

                       if (_ExtendedExpiryDays <= 0)
                           _ExtendedExpiryDays = 0;

                       DateTime _NewExpiryDate = DateTime.MinValue;

                       // With a non-Gregorian setting and a culture name other than "ar", the
                       // expiry is read as a Hijri date, extended, and written back as a string in
                       // ShortDateFormat; otherwise it stays a DateTime.
                       if (!(ZalrodexConstants.isGregorianCalendar) &&
                           ZalrodexConstants.culture.Name.ToLower() != "ar".ToLower())
                       {
                           _NewExpiryDate = StringUtils.GreorianToHizriDate(dt.Rows[i][COLUMN_DATEOFEXPIRY], true);

                           DateTime dNewExpDateInHijri = _NewExpiryDate.AddDays(_ExtendedExpiryDays);

                           dt.Rows[i][COLUMN_DATEOFEXPIRY] = dNewExpDateInHijri.ToString(ZalrodexConstants.ShortDateFormat,
                               System.Globalization.DateTimeFormatInfo.InvariantInfo);
                       }
                       else
                       {
                            _NewExpiryDate = StringUtils.ObjectToDateTime(dt.Rows[i]["DateOfExpiry"]);

                           // For example, an expiry of 10 January with ExpiryDays 5 becomes 15
                           // January.
                           DateTime dNewExpDate = _NewExpiryDate.AddDays(_ExtendedExpiryDays);
                           // The column holds dates, so the date itself is stored; the report formats it (DateFormat).
                           dt.Rows[i]["DateOfExpiry"] = dNewExpDate;
                       }
                    }

                    // Merge copies the rows into the typed table, matching columns by name.
                    PrePaidMember_ReportDataset.PrePaidMemberListReport.Merge(dt);
                    // The .rdlc path is the configured report folder plus the file name, with no
                    // separator added.
                    CommonClass.LoadReportViewer(PrePaidMemberReportViewer, string.Format("{0}{1}", 
                                                 CCMReportPath.ReportPath, "PrePaidMemberReport.rdlc"), 
                                                 REPORTDATASOURCENAME, PrePaidMember_ReportDataset.Tables[DATATABLENAME], 
                                                 GetParameterList());
                    lblNoData.Visible = false;
                    PrePaidMemberReportViewer.Visible = true;
                }
                else
                {
                    // No rows: the helper shows the no-data label in place of the viewer.
                    CommonClass.ShowNoRecordLabel(lblNoData, PrePaidMemberReportViewer);
                }
            }
            catch (Exception exp)
            {
                GaldaRio.Log.ErrorLog(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, exp.Message);
                // On an error the viewer is hidden but the no-data label is left as it was, so the
                // form may show neither.
                PrePaidMemberReportViewer.Visible = false;
            }
        }
    }
}
