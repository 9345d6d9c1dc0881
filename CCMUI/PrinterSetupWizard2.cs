/*
 * Lets the user choose, for each installed printer, whether its print jobs are monitored and
 * whether its prints are billed, then saves those choices and restarts the job watcher. On load,
 * stored printer rows are read and the printers reported by PrinterJobBO are listed. Each stored
 * row is matched to a listed printer by driver name, and rows with no match are marked inactive.
 * Selecting a printer first copies the controls back into the previously selected
 * CCMPrinterListViewItem and then fills the controls from the new one, so the items hold the
 * working state until Save. Behaviour splits on the cached product id: CCM bills a typed price per
 * page through generated service items, kept in a copied table with an extra sales price column,
 * while UB picks a service from a drop-down. Saving writes every item and deactivates vanished
 * printers, then a background thread hands back to the UI thread to start the watcher and open the
 * next form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using CCMBusiness;
using CCMEntities;
using CCMUI.Controls;
using CCMUI.UILibrary;
using GaldaRio;
using GaldaRio.DataType;
using System.Threading;

namespace CCMUI
{
    public partial class PrinterSetupWizard2 : CCMForm
    {
           #region Private Const
            /// <summary>
            /// Prefix of the names given to service items created in SaveTotItem; with
            /// rand.Next(9999) a name runs from "Printer-0" to "Printer-9998".
            /// </summary>
            private const string PRINTER = "Printer-";
            /// <summary>
            /// These three are the designer Names of the checkbox caption labels in lower case,
            /// because CheckboxLabelClick switches on label.Name.ToLower().
            /// </summary>
            private const string FT_ENABLEPRINTMANAGERTEXT = "ft_enableprintmanagertext";
            private const string FT_AUTOMATICALLYPAUSEPRINTJOBSTEXT = "ft_automaticallypauseprintjobstext";
            private const string FT_AUTOMATICALLYADDPRINTSTOTEXT = "ft_automaticallyaddprintstotext";
            #endregion

            #region Private Variables
            /// <summary>
            /// Item whose settings the right-hand controls currently show, or null when nothing is
            /// selected; SetValuesFromControls writes into it and PopulateControls reads from it.
            /// </summary>
            private CCMPrinterListViewItem selectedListViewItem;
            /// <summary>
            /// Stored printer settings rows loaded from PrinterDetailsBO; ShowPrintersInList sets
            /// Active to false on rows that match no listed printer, and SaveButton_Click writes
            /// that to storage.
            /// </summary>
            private DataTable PrinterDataTableObject;
            /// <summary>
            /// CCM only: a copy of PrinterDataTableObject with an added sales price column, built
            /// in CalculateSalesPriceColumn. Its rows keep the source order, which
            /// ShowPrintersInList relies on when it reads both tables by the same index. It stays
            /// null for other products or when no rows were loaded.
            /// </summary>
            private DataTable PrinterDataTableObject_Temp;
            //open object for SystemMatrixBO
            private CCMBusiness.SystemMatrixBO.SystemMatrixBO SystemMatrixBOObject = new CCMBusiness.SystemMatrixBO.SystemMatrixBO();
            // to update anything message box popup message on SL side form closing
            public bool DataSaved;
            /// <summary>
            /// Set when PrinterJobBO returns no printer list, so code outside the form can tell the
            /// page had nothing to configure.
            /// </summary>
            public bool NoPrinterConnected;
            /// <summary>
            /// BW item id of the selected printer, captured on each key press in the price box;
            /// txtboxPricePerPage_KeyUp uses it to find that printer's row. Starts at -1.
            /// </summary>
            private int SelectedBWItemId_Temp = -1;
            /// <summary>
            /// The service last chosen in the service list, restored when its add-new entry adds none.
            /// </summary>
            private int PreviousBWItemId;
            /// <summary>
            /// Its six values, 0 to 5, line up by position with the six images keyed in the
            /// ImageList in InitializeComponent.
            /// </summary>
            public enum ImageIndex
            {
                Local,
                NotMonitorLocal,
                Shared,
                NotMonitorShared,
                Network,
                NotMonitorNetwork
            }
            #endregion

            #region Public functions
            public PrinterSetupWizard2()
            {
                // The controls must exist before the two calls below set their text and colors.
                InitializeComponent();
                SetControlsText();
                SetControlColors();
            }
            #endregion

            #region Private functions
         
            private void SetControlsText()
            {
                // Texts come from the application's resource strings; HeaderString is a static on
                // CCMForm, not a member of this instance.
                printerLabel.Text = ApplicationSettings.GetResourceString("printerLabel");
                CCMForm.HeaderString = ApplicationSettings.GetResourceString("PrinterSettings");
                lblPricePerPage.Text = ApplicationSettings.GetResourceString("lblPricePerPage"); 
            }

            private void SetControlColors()
            {
                // Colors from ColorManager replace the ones set in the designer, such as the fixed
                // grey heading back color.
                HelpPanel.BackColor = ColorManager.QuickHelpMiddlePanel();
                HeadingLabel.BackColor = ColorManager.HeaderBackColor();
                HeadingLabel.ForeColor = ColorManager.HeaderForeColor();
                ccmLineSeperator.LineColor = ColorManager.CCMLineColor();
            }

            private void PrinterSetupWizard2_Load(object sender, EventArgs e)
            {
                // The form is placed at 198, 150 on every load.
                Location = new Point(198, 150);
                // A null filter loads all stored printer rows; the price column is built only when
                // at least one row came back, so PrinterDataTableObject_Temp stays null for an
                // empty table.
                PrinterDetailsBO.SelectEntities(null, out PrinterDataTableObject);
                if (PrinterDataTableObject != null && PrinterDataTableObject.Rows.Count > 0)
                {
                    PrinterJobBO.GetPrinterList();
                    CalculateSalesPriceColumn(); 
                }
                // Pressing Enter on the form triggers SaveButton as if it were clicked.
                AcceptButton = SaveButton;
                // The change flag is cleared before the setup calls below; ShowPanels clears it
                // again because filling the controls runs change handlers that set it.
                CCMForm.isChange = false;
                FillColapsibleControl(sender);
                SetLabelFontSize();
                // ControlVisibility runs before ShowPanels. In CCM it hides the bill checkbox and
                // its caption, but PricePerPageValidation, run through PopulateControls, shows
                // them again for a monitored printer, while the service drop-down and its texts
                // stay hidden.
                ControlVisibility();
                ShowPanels();
                // Runs last because it reads selectedListViewItem and AddToBillCheckBox, which
                // ShowPanels sets through PopulateControls.
                SetPricePerPage();
            }

            private void SetPricePerPage()
            {
                try
                {
                    // Only CCM has a price box to fill; other products leave it untouched.
                    if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                    {
                        // When PrinterDataTableObject_Temp is null, as after an empty printer
                        // table, this line throws and the catch below logs the error.
                        if (PrinterDataTableObject_Temp.Rows.Count > 0)
                        {
                            // The box starts from the resource default price and is replaced only
                            // when the selected printer is billed and its row has a non-blank
                            // sales price.
                            txtboxPricePerPage.Text = ApplicationSettings.GetResourceString("txtboxPricePerPage");
                            if(AddToBillCheckBox.Checked && PrinterListView.SelectedItems != null)
                            {
                                if (PrinterListView.SelectedItems.Count > 0)
                                {
                                    // Rows are looked up by BW item id together with printer name,
                                    // since several printers can share one service item.
                                    DataRow[] PrinterRow = GetFilteredRow(selectedListViewItem.BWItemId, selectedListViewItem.PrinterName);
                                    if (PrinterRow != null && PrinterRow.Length > 0)
                                    {
                                        string strSalesPrice = PrinterRow[0][SalesEntity.FT_SALESPRICE].ToString();
                                        if (strSalesPrice.Trim().Length > 0)
                                        { 
                                            // Shows the item's PricePerPage, which
                                            // PrinterListView_SelectedIndexChanged set from the
                                            // same row's sales price.
                                            txtboxPricePerPage.Text = selectedListViewItem.PricePerPage.ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The price is zeroed in the selected printer's own row, as
                                // PopulateControls zeroes it for a printer not added to the bill.
                                DataRow[] PrinterRow = selectedListViewItem == null ? null : GetFilteredRow(selectedListViewItem.BWItemId, selectedListViewItem.PrinterName);
                                if (PrinterRow != null && PrinterRow.Length > 0)
                                {
                                    // Writes "0" as text because the sales price column was added
                                    // without a type, which makes it a string column.
                                    PrinterRow[0][SalesEntity.FT_SALESPRICE] = 0.ToString();
                                }
                                txtboxPricePerPage.Text = ApplicationSettings.GetResourceString("txtboxPricePerPage");
                            }
                        }
                    }
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
            }

            /// <summary>
            /// Returns the rows of PrinterDataTableObject_Temp whose BW item id and printer name
            /// equal the arguments, or null when Select throws, for example when the copy was never
            /// built. Callers check for both null and an empty array.
            /// </summary>
            private DataRow[] GetFilteredRow(int xiItemId, string xiPrinterName)
            {
                DataRow[] retValue = null;
                try
                {
                    // Single quotes are doubled for the DataTable filter syntax, so a printer
                    // named Lab's Printer becomes Lab''s Printer; a null name is treated as an
                    // empty one.
                    string printerName = (xiPrinterName ?? string.Empty).Replace("'", "''");
                    // With item id 7 the filter reads "<BW id column> = '7' AND <name column> =
                    // 'Lab''s Printer'".
                    retValue = PrinterDataTableObject_Temp.Select(string.Format("{0} = '{1}' AND {2} = '{3}'", PrinterEntity.FT_BWITEMID, xiItemId, PrinterEntity.FT_PRINTERNAME, printerName));
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
                return retValue;
            }

            /// <summary>
            /// Hides the bill checkbox, the service drop-down and their explanatory texts as one
            /// group in CCM, and shows them for any other product.
            /// </summary>
            private void ControlVisibility()
            {
                if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                {
                    CommonClass.ControlsVisibility(new Control[] {AddToBillCheckBox, FT_AutomaticallyAddPrintsToText,
                                                    FT_SelectAServiceWhichShouldBeText, FT_IfYouDoNotHaveAnyServiceText, 
                                                    label6, BWRateDD}, false);
                }
                else
                {
                    CommonClass.ControlsVisibility(new Control[] {AddToBillCheckBox, FT_AutomaticallyAddPrintsToText,
                                FT_SelectAServiceWhichShouldBeText, FT_IfYouDoNotHaveAnyServiceText, label6, BWRateDD}, true);
                }
            }
            /// <summary>
            /// Calculating Sales Price Column of Datatable - to hold price per page in db
            /// </summary>
            private void CalculateSalesPriceColumn()
            {
                // Only CCM uses prices per page, so the copy is built only for it.
                if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                {
                    try
                    {
                        PrinterDataTableObject_Temp = new DataTable();
                        // Copy replaces the empty table created just above and brings the rows
                        // over in the same order, so row i of both tables describes the same
                        // printer.
                        PrinterDataTableObject_Temp = PrinterDataTableObject.Copy();
                        //Sales Price column is added to obtain Service Sales Price i.e. Price per Page
                        PrinterDataTableObject_Temp.Columns.Add(SalesEntity.FT_SALESPRICE);
                        // Marks the copied rows as unchanged after the new column is added.
                        PrinterDataTableObject_Temp.AcceptChanges();
                        DataTable ProductServiceDataTable = new DataTable();
                        // Selects the service rows whose item type id is 2, taking only their id
                        // and sales price.
                        string strFilterExp = string.Format("{0}={1}", ProductServicesEntity.FT_ITEMTYPEID, 2);
                        string[] ColumnsList = { ProductServicesEntity.FT_ITEMID, ProductServicesEntity.FT_SALESPRICE };
                        CProcessingStatus ProcessingStatusObject = ProductServicesBO.selectEntities(strFilterExp, out ProductServiceDataTable, ColumnsList);
                        if (ProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Success)
                        {
                            // Each service whose id equals a printer row's BW item id writes its
                            // price into that row. For example, a printer row with BW id 7 and a
                            // service 7 priced 0.10 gets the text "0.10"; rows with no matching
                            // service keep a blank price, which later readers treat as no stored
                            // price.
                            for (int i = 0; i < ProductServiceDataTable.Rows.Count; i++)
                            {
                                for (int j = 0; j < PrinterDataTableObject_Temp.Rows.Count; j++)
                                {
                                    if (ProductServiceDataTable.Rows[i][ProductServicesEntity.FT_ITEMID].ToString() ==
                                        PrinterDataTableObject_Temp.Rows[j][PrinterEntity.FT_BWITEMID].ToString())
                                    {
                                        PrinterDataTableObject_Temp.Rows[j][SalesEntity.FT_SALESPRICE]
                                            = ProductServiceDataTable.Rows[i][ProductServicesEntity.FT_SALESPRICE].ToString();
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception qException)
                    {
                        //Log the error message
                        Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                    }
                }
            }
            /// <summary>
            /// Handles the checkbox, a click on its caption label through the designer, and direct
            /// calls from PopulateControls.
            /// </summary>
            private void MonitorCheckBox_CheckedChanged(object sender, EventArgs e)
            { 
                // Billing is only offered for a monitored printer.
                AddToBillCheckBox.Enabled = MonitorCheckBox.Checked; ;
                PricePerPageValidation();
                // Reruns the bill logic so the service drop-down's enabled state follows the new
                // monitor state.
                AddToBillCheckBox_CheckedChanged(sender, e);

                if (selectedListViewItem != null)
                {
                    selectedListViewItem.MonitorPrinter = MonitorCheckBox.Checked;
                    // Assigning Attributes to itself runs the property's setter again with the
                    // current value after MonitorPrinter has changed.
                    selectedListViewItem.Attributes = selectedListViewItem.Attributes;
                }
                isChange = true;
            }

            /// <summary>
            /// This function handles price per page control visibility based on CCM /WISS
            /// </summary>
            private void PricePerPageValidation()
            {
                try
                {
                    // In CCM the bill checkbox, its caption and the price box are shown only for a
                    // monitored printer, and unmonitoring clears the bill check. The price box is
                    // editable only when the bill box is both checked and visible. Other products
                    // never show the price controls.
                    if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                    {
                        if (MonitorCheckBox.Checked)
                        {
                            AddToBillCheckBox.Visible = FT_AutomaticallyAddPrintsToText.Visible =
                            lblPricePerPage.Visible = txtboxPricePerPage.Visible = true;
                        }
                        else
                        {
                            AddToBillCheckBox.Visible = FT_AutomaticallyAddPrintsToText.Visible =
                            lblPricePerPage.Visible = txtboxPricePerPage.Visible = false;
                            // If the box was checked, clearing it raises
                            // AddToBillCheckBox_CheckedChanged, which calls back into this method;
                            // that second pass finds the box unchecked and disables the price
                            // controls.
                            AddToBillCheckBox.Checked = false;
                        }
                        if (AddToBillCheckBox.Checked && AddToBillCheckBox.Visible)
                        {
                            lblPricePerPage.Enabled = txtboxPricePerPage.Enabled = true;
                        }
                        else
                        {
                            lblPricePerPage.Enabled = txtboxPricePerPage.Enabled = false;
                        }
                    }
                    else
                    {
                        lblPricePerPage.Visible = txtboxPricePerPage.Visible = false;
                    }
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
            }

            private void AddToBillCheckBox_CheckedChanged(object sender, EventArgs e)
            {
                isChange = true;
                // The service drop-down is enabled only when both boxes are checked: bill checked
                // with monitor unchecked gives false, and both checked gives true.
                BWRateDD.Enabled = AddToBillCheckBox.Checked;
                if (BWRateDD.Enabled)
                {
                    BWRateDD.Enabled = MonitorCheckBox.Checked;
                }
                PricePerPageValidation();
            }

            /// <summary>
            /// Only marks the form as changed; the pause value stored on the item and in the saved
            /// entity is set to false in SetValuesFromControls and SaveButton_Click.
            /// </summary>
            private void AutoPauseCheckBox_CheckedChanged(object sender, EventArgs e)
            {
                isChange = true;
            }

            private void PrinterListView_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                {
                    // Runs first so the controls' values go into the previously selected item
                    // before selectedListViewItem points at the new one. When the selection moves,
                    // the event can arrive once with nothing selected; that pass saves the
                    // controls and sets the field to null.
                    SetValuesFromControls();
                    System.Windows.Forms.ListView.SelectedListViewItemCollection selectedItems = PrinterListView.SelectedItems;
                    if (selectedItems != null && selectedItems.Count > 0)
                    {
                        selectedListViewItem = (CCMPrinterListViewItem)selectedItems[0];
                        if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                        {
                            try
                            {
                                // Loads the stored per-page price of the newly selected printer
                                // from its row in the copied table; a blank price leaves the
                                // item's current PricePerPage in place.
                                DataRow[] PrinterRow = GetFilteredRow(selectedListViewItem.BWItemId, selectedListViewItem.PrinterName);
                                if (PrinterRow != null && PrinterRow.Length > 0)
                                {
                                    string strSalesPrice = PrinterRow[0][SalesEntity.FT_SALESPRICE].ToString();
                                    if (strSalesPrice.Trim().Length > 0)
                                    {
                                        selectedListViewItem.PricePerPage = Convert.ToDouble(strSalesPrice);
                                    }
                                    txtboxPricePerPage.Text = selectedListViewItem.PricePerPage.ToString();
                                }
                            }
                            catch (Exception qException)
                            {
                                //Log the error message
                                Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                            }
                        }
                    }
                    else
                    {
                        selectedListViewItem = null;
                    }

                    // Fills the controls from the new item, or leaves them as they are when
                    // nothing is selected.
                    PopulateControls();
                    isChange = true;
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
            }

            private void DropDown_SelectedIndexChanged(object sender, EventArgs e)
            {
                isChange = true;
                System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
                // Only a drop-down bound to a DataTable that has rows is handled; otherwise the
                // event is ignored.
                DataTable dataTable = comboBox.DataSource as DataTable;
                if (dataTable == null || dataTable.Rows.Count == 0)
                {
                    return;
                }
                // The fallback is the service that was chosen before this change.
                int selectedValue = PreviousBWItemId;
                // The last row of the bound table is taken as the add-new-service entry, so with
                // five rows, choosing index 4 opens the add dialog instead of selecting a service.
                if (comboBox.SelectedIndex == dataTable.Rows.Count - 1)
                {
                    // The dialog opens only when the permission check with code 1023 passes;
                    // otherwise a message is shown and the list returns to the earlier service.
                    if (CommonClass.SetUserPermission(1023))
                    {
                        AddNewService objService = new AddNewService();
                        objService.IsNoServiceDefined = true;
                        objService.ShowDialog();
                        // A positive InsertedItemID means a service was added, so the lists are
                        // rebound to include it; with no insert, both lists go back to the earlier
                        // service.
                        if (objService.InsertedItemID > 0)
                        {
                            FillDropdown();
                            // The case-insensitive name comparison tells which list opened the
                            // dialog; only BWRateDD selects the new service, and the color list
                            // path restores the earlier one.
                            if (string.Compare(comboBox.Name, BWRateDD.Name, true) == 0)
                            {
                                BWRateDD.SelectedValue = objService.InsertedItemID;
                                ColorRateDD.SelectedValue = objService.InsertedItemID;
                                SetDropDownSelectedValue(objService.InsertedItemID, objService.InsertedItemID);
                            }
                            else if (string.Compare(comboBox.Name, ColorRateDD.Name, true) == 0)
                            {
                                BWRateDD.SelectedValue = selectedValue;
                                ColorRateDD.SelectedValue = selectedValue;
                                SetDropDownSelectedValue(selectedValue, selectedValue);
                            }
                        }
                        else
                        {
                            BWRateDD.SelectedValue = selectedValue;
                            ColorRateDD.SelectedValue = selectedValue;
                            SetDropDownSelectedValue(selectedValue, selectedValue);
                        }
                    }
                    else
                    {
                        string message = ApplicationSettings.GetResourceString("MSG_YouDoNotHavePermission");
                        ZalrodexConstants.ShowMessageBox(message, ApplicationSettings.GetResourceString("PrinterSettings"), MessageBoxButtons  .OK, MessageBoxIcon.Asterisk);
                        //After prompting message box, set selected item as previous
                        comboBox.SelectedValue = selectedValue;
                    }
                }
                else
                {
                    PreviousBWItemId = StringUtils.ObjectToInteger( BWRateDD.SelectedValue);
                }
            }

            /// <summary>
            /// Sets BWRateDD from the first argument and then from the second; every caller here
            /// passes the same id for both.
            /// </summary>
            private void SetDropDownSelectedValue(int xiBWSelectedValue, int xiColorSelectedValue)
            {
                BWRateDD.SelectedValue = xiBWSelectedValue;
                BWRateDD.SelectedValue = xiColorSelectedValue;
            }

            private void CheckboxLabelClick(object sender, MouseEventArgs e)
            {
                // Right-button clicks leave the boxes unchanged.
                if (e.Button == MouseButtons.Right)
                {
                    return;
                }

                Label label = sender as Label;
                if (label != null)
                {
                    // The lower-cased label name picks the checkbox to toggle; a disabled box is
                    // left as it is, and an unknown label is only logged. Toggling Checked raises
                    // that box's CheckedChanged, in addition to the label's own Click handler
                    // wired in the designer.
                    switch (label.Name.ToLower())
                    {
                        case FT_ENABLEPRINTMANAGERTEXT:
                            if (MonitorCheckBox.Enabled)
                                MonitorCheckBox.Checked = !MonitorCheckBox.Checked;
                            break;
                        case FT_AUTOMATICALLYPAUSEPRINTJOBSTEXT:
                            if (AutoPauseCheckBox.Enabled)
                                AutoPauseCheckBox.Checked = !AutoPauseCheckBox.Checked;
                            break;
                        case FT_AUTOMATICALLYADDPRINTSTOTEXT:
                            if (AddToBillCheckBox.Enabled)
                                AddToBillCheckBox.Checked = !AddToBillCheckBox.Checked;
                            break;
                        default:
                            Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, label.Name.ToLower());
                            break;
                    }
                }
            }

            private void PrinterSettingPanel_Resize(object sender, EventArgs e)
            {
                // panel2 takes the height left after the save button and a 35 pixel margin, and
                // the width beside the list less 1. A form 500 high with a 30 high button and a
                // panel 600 wide with a 134 wide list gives 435 high by 465 wide.
                panel2.Height = this.Height - SaveButton.Height - 35;
                panel2.Width = PrinterSettingPanel.Width - PrinterListView.Width - 1;
                // For an Arabic culture the line and the list get fixed placements; otherwise the
                // list follows panel2's height, and the help text, icon and save button sit just
                // under the line above the button.
                if (ZalrodexConstants.culture.Name.ToLower() == "ar".ToLower())
                {
                    ccmLineAboveSaveButton.Location = new Point(17, 406);
                    PrinterListView.Width = 134;
                }
                else
                {
                    PrinterListView.Height = panel2.Height;
                    FT_IndicatesThatPrintManagerText.Top = ccmLineAboveSaveButton.Bottom + 5;
                    iconBox.Top = ccmLineAboveSaveButton.Bottom + 3;
                    SaveButton.Top = ccmLineAboveSaveButton.Bottom + 3;
                }
                
            }

            private void SaveButton_Click(object sender, EventArgs e)
            {
                // Copies the controls into the selected item first, so the last edits are part of
                // what is checked and saved.
                SetValuesFromControls();
                if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                {
                    // In CCM each billed price is tied to a service item before validation, so the
                    // ids written below reflect it.
                    SaveTotItem();
                }
                // DoValidation returns true when a printer fails its check, and in that case
                // nothing is saved.
                bool doContinue = DoValidation();

                if (doContinue)
                {
                    return;
                }

                foreach (CCMPrinterListViewItem item in PrinterListView.Items)
                {
                    PrinterDetails printerDetailsEntity = new PrinterDetails();
                    printerDetailsEntity.PrinterDetailsId = item.PrinterDetailId;
                    printerDetailsEntity.PrinterName = item.PrinterName;
                    printerDetailsEntity.DisplayPrinterName = item.Text;
                    printerDetailsEntity.DriverName = item.DriversName;
                    printerDetailsEntity.BWItemId = item.BWItemId;
                    // ColorItemId is written from BWItemId, so both ids hold the same service.
                    printerDetailsEntity.ColorItemId = item.BWItemId;
                    printerDetailsEntity.PauseJob = false;
                    printerDetailsEntity.Selected = item.MonitorPrinter;
                    printerDetailsEntity.AddToBill = item.AddToBill;
                    printerDetailsEntity.Attributes = item.Attributes;
                    // Replaces the DriverName set above with the combined name that
                    // GetListViewItem later matches against.
                    printerDetailsEntity.DriverName = PrinterDetailsBO.CreateDriverName(item.DriversName, item.ServerName, item.PrinterName);
                    printerDetailsEntity.Active = true;
                    if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                    {
                        printerDetailsEntity.PricePerPage = item.PricePerPage;
                        // In CCM a printer with no price, or not added to the bill, is stored with
                        // no service and a zero price: a price of 0.10 that is not billed becomes
                        // ids 0 and price 0.
                        if (printerDetailsEntity.PricePerPage == 0 || !printerDetailsEntity.AddToBill)
                        {
                            printerDetailsEntity.BWItemId = printerDetailsEntity.ColorItemId = 0;
                            printerDetailsEntity.PricePerPage = 0;
                        }
                    }
                    
                    PrinterDetailsBO.SavePrinterDetails(printerDetailsEntity);
                    // Printers saved as not monitored are also dropped from PrinterJobBO's
                    // selected printer list.
                    if (!printerDetailsEntity.Selected)
                    {
                        //clear currently selected printer list on save
                        PrinterJobBO.RemoveFromSelectedPrinterList(item.PrinterName);
                    }
                }

                DataRow[] dataRow;
                string strfilterExp;
                if (PrinterDataTableObject != null)
                {
                    // Rows that ShowPrintersInList set inactive, for stored printers that are no
                    // longer listed, are deactivated together in one update.
                    dataRow = PrinterDataTableObject.Select(string.Format("{0} = false", PrinterEntity.FT_ACTIVE));

                    if (dataRow != null && dataRow.Length > 0)
                    {
                        strfilterExp = string.Empty;
                        foreach (DataRow row in dataRow)
                        {
                            //added to resolve transaction rollback error.
                            if (strfilterExp.Length > 0)
                            {
                                strfilterExp = string.Format("{0}, ", strfilterExp);
                            }
                            
                            // Builds a comma list of their ids: ids 3 and 8 give "3", then "3, 8",
                            // and finally "<id column> IN (3, 8)".
                            strfilterExp = strfilterExp + StringUtils.ObjectToInteger(row[PrinterEntity.FT_PRINTERDETAILSID]);
                            
                        }
                        strfilterExp  = string.Format("{0} IN ({1})", PrinterEntity.FT_PRINTERDETAILSID, strfilterExp);
                        PrinterDetails printerDetailsEntity = new PrinterDetails();
                        printerDetailsEntity.Active = false;
                        // Only the Active column is named, so the update writes false to that
                        // column of the matched rows.
                        PrinterDetailsBO.Update(printerDetailsEntity, strfilterExp, new string[] { PrinterEntity.FT_ACTIVE });
                    }
                }

                
                    //On save update anything message box popup on SL side form closing
                    DataSaved = true;
                    // The button stays disabled and the wait cursor stays shown until StartWatcher
                    // runs on the UI thread.
                    SaveButton.Enabled = false;
                    Cursor.Current = Cursors.WaitCursor;
                    if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                        { CCMForm.isChange = false; }
                    // The thread only starts StartWatcher, which moves itself back to the UI
                    // thread; IsBackground keeps the thread from holding the process open.
                    Thread threadForWatcher = new Thread(new ThreadStart(StartWatcher));
                    threadForWatcher.IsBackground = true;
                    threadForWatcher.Start();
                
            }
            /// <summary>
            /// Save new service as T-Number items
            /// </summary>
            private void SaveTotItem()
            {
                // Collects the distinct prices that no existing type 2 service carries, keyed "0",
                // "1" and so on in insertion order, so the loop below can read them back by index.
                Hashtable hlist = new Hashtable();
                string strfilterExp = string.Format("{0}= {1}", ProductServicesEntity.FT_ITEMTYPEID, 2);
                DataTable ProductServiceDataTable = new DataTable();
                string[] ColumnList = { SalesEntity.FT_SALESPRICE, ProductServicesEntity.FT_ITEMID };
                CProcessingStatus ProcessingStatusObject = ProductServicesBO.selectEntities(strfilterExp, out ProductServiceDataTable, ColumnList);
                bool IsPriceMatched;
                foreach (CCMPrinterListViewItem item in PrinterListView.Items)
                {
                    // Prices already queued and zero prices are skipped. For example, with
                    // printers at 0.10, 0.10 and 0.25 and a service priced 0.25, the first 0.10 is
                    // queued under key "0", the second is skipped, and the 0.25 printer takes that
                    // service's id.
                    IsPriceMatched = false;
                    //checking if any printer have same sales price no need to add anothr record in service list
                    if (!hlist.ContainsValue(item.PricePerPage) && item.PricePerPage != 0)
                    {
                        if (ProcessingStatusObject.ProcessingStatus == CProcessingStatus.Status.Success)
                        {

                            IsPriceMatched = false;
                            for (int i = 0; i < ProductServiceDataTable.Rows.Count; i++)
                            {
                                // Prices are compared as doubles parsed from the row text; a match
                                // assigns that service's id to both ids of the item.
                                if (Convert.ToDouble(ProductServiceDataTable.Rows[i][SalesEntity.FT_SALESPRICE].ToString()) == Convert.ToDouble(item.PricePerPage))
                                {
                                    IsPriceMatched = true;
                                    item.BWItemId = Convert.ToInt32(ProductServiceDataTable.Rows[i][ProductServicesEntity.FT_ITEMID].ToString());
                                    item.ColorItemId = Convert.ToInt32(ProductServiceDataTable.Rows[i][ProductServicesEntity.FT_ITEMID].ToString());
                                    break;
                                }
                            }
                        }

                        if (!IsPriceMatched)
                        {
                            int indexIntoList = hlist.Count;//(0 or 1 or more entry 0,1, 2 ,... shift accordingly)
                            string key = indexIntoList.ToString();
                            hlist.Add(key, item.PricePerPage);
                        }
                    }
                }


                Random rand = new Random();

                // Inserts one inactive type 2 service for each queued price, named with the prefix
                // and a random number below 9999, with every other amount set to zero.
                for (int i = 0; i < hlist.Count; i++)
                {
                    string strItemName = PRINTER + rand.Next(9999).ToString();
                    // Reads the price back by the same string key the first loop used.
                    decimal decPricePerPage = Convert.ToDecimal(hlist[i.ToString()]);
                    ProductServicesEntity ProductServiceObject = new ProductServicesEntity();
                    ProductServiceObject.ItemName = strItemName;
                    ProductServiceObject.ItemDescription = strItemName;
                    ProductServiceObject.ItemTypeId = 2;
                    ProductServiceObject.SubmitDt = DateTime.Now;
                    ProductServiceObject.Active = false;
                    ProductServiceObject.SalesPrice = decPricePerPage;
                    ProductServiceObject.TaxPercentage = 0;
                    ProductServiceObject.AvailableQuantity = 0;
                    ProductServiceObject.QuantityInPipeLine = 0;
                    ProductServiceObject.WarningLevel = 0;
                    ProductServiceObject.PurchasePrice = 0;
                    ProductServiceObject.DiscountRate = 0;
                    ProductServiceObject.SaleQuantity = 0;
                    CProcessingStatus pstatus = ProductServicesBO.insert(ProductServiceObject);
                    if (pstatus.ProcessingStatus == CProcessingStatus.Status.Success)
                    {
                        // After a successful insert, every printer whose price equals the new
                        // service's price takes the id held by ProductServiceObject, which also
                        // covers the printers skipped as duplicates above.
                        foreach (CCMPrinterListViewItem item in PrinterListView.Items)
                        {
                            //checking service with its sale price and matching with print price per page
                            //if printer r equal then printer will associate with corresponding BW Services
                            if((double)decPricePerPage == item.PricePerPage)
                            {
                                item.ColorItemId = item.BWItemId = ProductServiceObject.ItemId;
                            }
                        }
                    }
                }
            }

            private void ShowPanels()
            {
                // The wait cursor covers loading the service lists and the printers.
                Cursor.Current = Cursors.WaitCursor;
                PrinterSettingPanel.Visible = true;
                // Drop-downs are bound before the list is filled, because PopulateControls sets
                // their SelectedValue.
                FillDropdown();
                PrinterListView.LargeImageList = ImageList;
                PrinterListView.FullRowSelect = true;
                ShowPrintersInList();
                // Resets the change flag that the handlers set while the controls were filled.
                isChange = false;
                Cursor.Current = Cursors.Default;
            }

            private void ShowPrintersInList()
            {
                if (PrinterListView.Items != null)
                {
                    PrinterListView.Items.Clear();
                }

                // A null list means no printers were found: the settings panel is disabled, a
                // message is shown, NoPrinterConnected is set and the selected printer list is
                // cleared.
                ArrayList palist = PrinterJobBO.GetPrinterList();

                if (palist == null)
                {
                    panel2.Enabled = false;
                    ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ViewPausedJobNoPrinterFound"), ApplicationSettings.GetResourceString("PrinterSettings"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    NoPrinterConnected = true;
                    PrinterJobBO.ClearSelectedPrinterList();
                    return;
                }

                foreach (PrinterInfo printerInfo in palist)
                {
                    string printerName = printerInfo.PrinterName;
                    CCMPrinterListViewItem item = new CCMPrinterListViewItem();
                    // The display text is the network name when one is returned, and the raw
                    // printer name otherwise; the tooltip repeats it.
                    item.Text = PrinterDetailsBO.GetNetworkPrinterName(printerName);
                    if (item.Text.Length == 0)
                    {
                        item.Text = printerName;
                    }
                    item.PrinterName =printerName;
                    item.ToolTipText = item.Text;
                    item.DriversName = printerInfo.DriverName;
                    item.ServerName = printerInfo.ServerName;
                    int printerAttribute = PrinterJobBO.GetPrinterAttribute(printerName);
                    // When GetPrinterAttribute returns int.MinValue, 64 is used in its place.
                    if (printerAttribute == int.MinValue)
                    {
                        item.Attributes = 64;
                    }
                    else
                    {
                        item.Attributes = printerAttribute;
                    }
                    PrinterListView.Items.Add(item);
                }
                //if printer value changed which displayed on grid then add BWRateDD to active printer record
                if (PrinterDataTableObject != null)
                {

                    // Each stored row is matched to a listed printer by its stored driver name. A
                    // match takes the stored id, monitor flag, service ids, pause flag and bill
                    // flag; a row with no match is flagged inactive for SaveButton_Click.
                    for (int i = 0; i < PrinterDataTableObject.Rows.Count; i++)
                    {
                        string driversName = StringUtils.objectToString(PrinterDataTableObject.Rows[i][PrinterEntity.FT_DRIVERNAME]);
                        string printerName = StringUtils.objectToString(PrinterDataTableObject.Rows[i][PrinterEntity.FT_PRINTERNAME]);
                        CCMPrinterListViewItem item = GetListViewItem(printerName, driversName);
                        if (item != null)
                        {

                            item.PrinterDetailId = StringUtils.ObjectToInteger(PrinterDataTableObject.Rows[i][PrinterEntity.FT_PRINTERDETAILSID]);
                            item.MonitorPrinter = StringUtils.ObjectToBool(PrinterDataTableObject.Rows[i][PrinterEntity.FT_SELECTED]);
                            item.ColorItemId = StringUtils.ObjectToInteger(PrinterDataTableObject.Rows[i][PrinterEntity.FT_COLORITEMID]);
                            item.BWItemId = StringUtils.ObjectToInteger(PrinterDataTableObject.Rows[i][PrinterEntity.FT_BWITEMID]);
                            item.PausedJob = StringUtils.ObjectToBool(PrinterDataTableObject.Rows[i][PrinterEntity.FT_PAUSEJOB]);
                            item.AddToBill = StringUtils.ObjectToBool(PrinterDataTableObject.Rows[i][PrinterEntity.FT_ADDTOBILL]);
                            if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                            {
                                try
                                {
                                    // Reads the copied table by the same index i, relying on the
                                    // copy keeping the row order.
                                    string strSalesPrice = PrinterDataTableObject_Temp.Rows[i][SalesEntity.FT_SALESPRICE].ToString();
                                    if (strSalesPrice.Trim().Length > 0)
                                    {
                                        item.PricePerPage = Convert.ToDouble(strSalesPrice);
                                    }
                                }
                                catch (Exception qException)
                                {
                                    //Log the error message
                                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                                }
                            }
                            item.Attributes = item.Attributes;
                        }
                        else
                        {
                            PrinterDataTableObject.Rows[i][CCMConstants.FT_ACTIVE] = false;
                        }
                    }
                }
                // The first item is populated before it is marked Selected, since selecting can
                // raise SelectedIndexChanged, which copies the controls back into
                // selectedListViewItem; populating first makes that copy item 0's own values.
                if (PrinterListView.Items.Count > 0)
                {
                    selectedListViewItem = PrinterListView.Items[0] as CCMPrinterListViewItem;
                    PopulateControls();
                    selectedListViewItem.Selected = true;
                }
            }

            private void PopulateControls()
            {
                if (selectedListViewItem != null)
                {
                    printerLabel.Text = selectedListViewItem.Text;
                    MonitorCheckBox.Checked = selectedListViewItem.MonitorPrinter;
                    // Both drop-downs take BWItemId, matching the way the two ids are saved.
                    ColorRateDD.SelectedValue = selectedListViewItem.BWItemId;
                    BWRateDD.SelectedValue = selectedListViewItem.BWItemId;
                    AutoPauseCheckBox.Checked = false;
                    AddToBillCheckBox.Checked = selectedListViewItem.AddToBill;
                    MonitorCheckBox.Checked = selectedListViewItem.MonitorPrinter;
                    // Called directly because setting Checked to its current value raises no
                    // CheckedChanged, and the dependent controls would otherwise keep the previous
                    // printer's state.
                    MonitorCheckBox_CheckedChanged(new object(), new EventArgs());
                    // A billed printer shows its price; a printer not added to the bill has its
                    // price zeroed in the item.
                    if (AddToBillCheckBox.Checked)
                    {
                        txtboxPricePerPage.Text = selectedListViewItem.PricePerPage.ToString();
                    }
                    else
                    {
                        selectedListViewItem.PricePerPage = 0;
                    }
                }
            }

            /// <summary>
            /// Copies the controls into selectedListViewItem: the price in CCM or the service id in
            /// UB, then the pause, monitor and bill flags. Nothing happens when no item is
            /// selected.
            /// </summary>
            private void SetValuesFromControls()
            {
                try
                {
                    if (selectedListViewItem != null)
                    {
                        if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                        {
                            string strPricePerPage = txtboxPricePerPage.Text.Trim();
                            // An empty price box is refilled with the resource default, which is
                            // then parsed. Text that cannot be parsed throws, the error is logged,
                            // and the flags below are not copied in that call.
                            if (strPricePerPage.Length == 0)
                            {
                                txtboxPricePerPage.Text = strPricePerPage = ApplicationSettings.GetResourceString("txtboxPricePerPage");
                            }
                            selectedListViewItem.PricePerPage = Convert.ToDouble(strPricePerPage);
                        }
                        else if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_UB)
                        {
                            // Both ids take the BWRateDD value.
                            selectedListViewItem.BWItemId = StringUtils.ObjectToInteger( BWRateDD.SelectedValue);
                            selectedListViewItem.ColorItemId = StringUtils.ObjectToInteger(BWRateDD.SelectedValue);
                        }
                        selectedListViewItem.PausedJob = false ;
                        selectedListViewItem.MonitorPrinter = MonitorCheckBox.Checked;
                        selectedListViewItem.AddToBill = AddToBillCheckBox.Checked;
                    }
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
            }

            /// <summary>
            /// Returns the first list item not yet tied to a stored row whose combined driver name
            /// equals xiDriverName, ignoring case, or null. Items that already got a positive
            /// PrinterDetailId are skipped, so two rows never claim the same item.
            /// </summary>
            private CCMPrinterListViewItem GetListViewItem(string xiPrinterName, string xiDriverName)
            {
                CCMPrinterListViewItem listViewItem = null;
                foreach (CCMPrinterListViewItem item in PrinterListView.Items)
                {
                    if (item.PrinterDetailId <= 0)
                    {
                        string driverName = PrinterDetailsBO.CreateDriverName(item.DriversName, item.ServerName, item.PrinterName);
                        if (string.Compare(driverName, xiDriverName, true) == 0)
                        {
                            listViewItem = item;
                            break;
                        }
                    }
                }

                return listViewItem;
            }

            private void FillDropdown()
            {
                try
                {
                    // DropDown_SelectedIndexChanged treats the last row of this table as the
                    // add-new-service entry.
                    DataTable objDataTable = ApplicationSettingBO.GetServiceList(ApplicationSettings.GetResourceString("SelectDropDown"), ApplicationSettings.GetResourceString("AddServiceFormName"));
                    if (objDataTable != null)
                    {
                        CommonClass.BindDataSource(BWRateDD, objDataTable, ProductServicesEntity.FT_ITEMNAME, ProductServicesEntity.FT_ITEMID);
                        // ColorRateDD gets a copy, so each drop-down has its own table object.
                        CommonClass.BindDataSource(ColorRateDD, objDataTable.Copy(), ProductServicesEntity.FT_ITEMNAME, ProductServicesEntity.FT_ITEMID);
                    }
                }
                catch (Exception qException)
                {
                    //Log the error message
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, qException.Message);
                }
            }

            /// <summary>
            /// Returns true at the first monitored, billed printer that fails: in CCM a price of 0
            /// or less, in UB neither a BW nor a color service id above 0. A message naming the
            /// printer is shown, and the remaining printers are not checked.
            /// </summary>
            private bool DoValidation()
            {
                bool retValue = false;
                
                foreach (CCMPrinterListViewItem item in PrinterListView.Items)
                {
                    string strMessage;
                    if (item.MonitorPrinter && item.AddToBill)
                    {
                        if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                        {
                            double PricePerpage = Convert.ToDouble(item.PricePerPage);
                            if (PricePerpage <= 0)
                            {
                                retValue = true;
                                strMessage = ApplicationSettings.GetResourceString("PrinterPricePerPageLessThanZero") + item.PrinterName;
                                ZalrodexConstants.ShowMessageBox(strMessage, ApplicationSettings.GetResourceString("PrinterSettings"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }
                        }
                        else if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_UB)
                        {
                            if (item.BWItemId <= 0 && item.ColorItemId <= 0)
                            {
                                retValue = true;
                                ZalrodexConstants.ShowMessageBox(ApplicationSettings.GetResourceString("ViewPausedJobAddToBill") + " \"" + item.PrinterName + "\".", ApplicationSettings.GetResourceString("PrinterSettings"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }
                        }
                    }
                }

                return retValue;
            }

            /// <summary>
            /// Runs first on the background thread started by SaveButton_Click; BeginInvoke queues
            /// the same method on the UI thread and returns, so the work below runs there.
            /// </summary>
            private void StartWatcher()
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(StartWatcher));
                    return;
                }
                try
                {
                    // Once the watcher starts, the button and cursor are restored and the stored
                    // rows are reloaded to see which printers are now monitored.
                    PrinterJobBO.StartWatcher();
                    SaveButton.Enabled = true;
                    Cursor.Current = Cursors.Default;
                    PrinterDetailsBO.SelectEntities(null, out PrinterDataTableObject);
                    DataRow[] drPrinterDataRow = PrinterDataTableObject.Select(string.Format("{0} = true", PrinterEntity.FT_SELECTED));
                    
                    //open form for UB/CCM
                    switch (Cache.GetFromCache("PID").ToString())
                    {
                        // The host page depends on the product: UB uses ViewTerminals and CCM uses
                        // SessionScreen_Mini. Either opens ViewPausedJobs when any stored printer
                        // is selected, and PrinterHowToSetup otherwise; any other product id is
                        // only logged.
                        case CCMConstants.PRODUCT_ID_UB:
                            ViewTerminals oViewterminals = ViewTerminals.GetObject();
                            if (drPrinterDataRow != null && drPrinterDataRow.Length > 0)
                            {
                                oViewterminals.MainPageObject.OpenForm(new ViewPausedJobs());
                            }
                            else
                            {
                                oViewterminals.MainPageObject.OpenForm(new PrinterHowToSetup());
                            }
                            break;
                        case CCMConstants.PRODUCT_ID_CCM:
                            SessionScreen_Mini oViewterminals1 = SessionScreen_Mini.GetObject();
                            if (drPrinterDataRow != null && drPrinterDataRow.Length > 0)
                            {
                                oViewterminals1.MainPageObject.OpenForm(new ViewPausedJobs());
                            }
                            else
                            {
                                oViewterminals1.MainPageObject.OpenForm(new PrinterHowToSetup());
                            }
                            break;
                        default:
                            Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, Cache.GetFromCache("PID").ToString());
                            break;
                    }
                   
                    
                }
                catch (Exception Objexception)
                {
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, Objexception.ToString());
                }
            }

            /// <summary>
            /// Docks the collapsible container over the form, with the settings panel on its first
            /// side and the help panel on its second.
            /// </summary>
            public void FillColapsibleControl(object sender)
            {
                try
                {
                    expandCollapseSplitContUCPrintManager.Dock = DockStyle.Fill;
                    expandCollapseSplitContUCPrintManager.AddControlsTopLeft(PrinterSettingPanel);
                    expandCollapseSplitContUCPrintManager.AddControlsBottomRight(HelpPanel);
                    // The form's class name is passed as the page name for the quick help mode.
                    expandCollapseSplitContUCPrintManager.SetQuickHelpMode(sender, MethodInfo.GetCurrentMethod().ReflectedType.Name);
                }
                catch (Exception)
                {
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, Cache.GetFromCache("PID").ToString());
                }
            }

            /// <summary>
            /// The help panel's question titles and answer texts take the two fonts from
            /// CCMConstant.
            /// </summary>
            public void SetLabelFontSize()
            {
                QH_HowToCollectMoneyTitle.Font = CCMConstant.SetQuestionsFont();
                QH_HowToCollectMoneyText.Font = CCMConstant.SetAnswersFont();
                QH_HowDoIAddaServiceTitle.Font = CCMConstant.SetQuestionsFont();
                QH_HowDoIAddaServiceText.Font = CCMConstant.SetAnswersFont();
                QH_HowToEnablePrintManagerTitle.Font = CCMConstant.SetQuestionsFont();
                QH_HowToEnablePrintManagerText.Font = CCMConstant.SetAnswersFont();
            }
            #endregion

            /// <summary>
            /// Function to fix textbox validation
            /// applicable for CCM only
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void txtboxPricePerPage_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                {
                    CCMForm.isChange = true;
                    // Lets through control keys, digits and the decimal separator from
                    // ZalrodexConstants; a letter is blocked.
                    if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar))
                        && !(e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar))
                    {
                        //IF any other character other than number and  controlkey[DEL or BackSpace] pressed
                        //then will make it handled i.e restrict to show in textbox
                        e.Handled = true;
                    }

                    //If more than 1 decimal separator is pressed restrict it to show i.e. handled
                    if (e.KeyChar == ZalrodexConstants.NumberDecimalSeparatorChar && (sender as TextBox).Text.IndexOf(ZalrodexConstants.NumberDecimalSeparatorChar) > -1)
                    {
                        // Only one separator is allowed, so with "0.5" in the box a second
                        // separator is blocked.
                        e.Handled = true;
                    }
                    // The selected item's BW item id is kept for KeyUp, which finds the printer's
                    // row by it.
                    SelectedBWItemId_Temp = selectedListViewItem.BWItemId;
                }
            }

            private void txtboxPricePerPage_KeyUp(object sender, KeyEventArgs e)
            {
                
                try
                {
                    // Each key release writes the box text into the selected printer's row and
                    // item, so switching printers or saving sees it.
                    if (Cache.GetFromCache("PID").ToString() == CCMConstants.PRODUCT_ID_CCM)
                    {
                        if (PrinterDataTableObject_Temp.Rows.Count > 0)
                        {
                            DataRow[] PrinterRow = GetFilteredRow(SelectedBWItemId_Temp, selectedListViewItem.PrinterName);
                            if (PrinterRow != null && PrinterRow.Length > 0)
                            {
                                string strSalesPrice = txtboxPricePerPage.Text.Trim();
                                // The row gets the raw text, and the item gets it parsed, or 0
                                // when the box is empty. Text that does not parse throws and is
                                // logged, after the row has already been updated.
                                PrinterRow[0][SalesEntity.FT_SALESPRICE] = strSalesPrice;
                                if (strSalesPrice.Length > 0)
                                {
                                    selectedListViewItem.PricePerPage = Convert.ToDouble(txtboxPricePerPage.Text.Trim());
                                }
                                else
                                {
                                    selectedListViewItem.PricePerPage = 0;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Log.ErrorLog(MethodInfo.GetCurrentMethod().ReflectedType.Name, MethodInfo.GetCurrentMethod().Name, Cache.GetFromCache("PID").ToString());
                }
            }
            
    }
}
