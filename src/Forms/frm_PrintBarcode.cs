/*
 * Looks up weighing records by work order number, formula code and time window, shows them in the
 * grid, and reprints the barcode label of the selected row. Load binds the date-range list and
 * picks the printer. Choosing a range sets both pickers and runs the query on a background task
 * behind a waiting box, then rebinds the grid through Invoke. Printing reads the selected row's
 * cells, may rebuild the work order number from a customer work order number, fetches material
 * names, logs the reprint, then prints the label once per requested copy. dtRpt holds the latest
 * query result and is shared between the task and the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AutoScale.Forms.frmTemplates;
using AutoScale.BLL.Forms;
using AutoScale.BarcodePrint;
using System.Threading.Tasks;
using UserAuthority.Common;
using Common;
using AutoScale.Business.Common.SystemClass;

namespace AutoScale.Forms
{
    public partial class frm_PrintBarcode : FrmTemp1
    {
        /// <summary>
        /// Latest query result; written by the waiting-box delegate on the background task and then
        /// bound to the grid on the UI thread.
        /// </summary>
        DataTable dtRpt = new DataTable();
        /// <summary>
        /// Business object that serves both the barcode query and the material-name lookup used
        /// when printing.
        /// </summary>
        B_Rpt_WeighingRecord br = new B_Rpt_WeighingRecord();
        /// <summary>
        /// Assigned in Load, so btnPrint_Click depends on Load having run first.
        /// </summary>
        Printer barcodePrinter;
        public frm_PrintBarcode()
        {
            InitializeComponent();
        }

        private void frm_PrintBarcode_Load(object sender, EventArgs e)
        {
            // Binding runs before the printer is chosen; setting the combo's DataSource can raise
            // SelectedIndexChanged, which starts a query straight away.
            bindCB();
            SetLanguage();
            // A different printer name is used only when barcode creation is on and the
            // upper-cased factory code equals Mtd.FactoryCode2DBarcode; every other case uses the
            // default name.
            if (SysteSetting.CreateBarcode && SysteSetting.FactoryCode.ToUpper() == Common.Mtd.FactoryCode2DBarcode)
                barcodePrinter = new Printer("MMicroScale012DBarcode");
            else
                barcodePrinter = new Printer("MMicroScale01");
        }

        private void bindCB()
        {
            try
            {
                AutoScale.BLL.B_WordBank brdRange = new AutoScale.BLL.B_WordBank();
                cbDateRange.DisplayMember = "WordName";
                cbDateRange.ValueMember = "WordCode";
                // WordCode becomes the combo's value, which cbDateRange_SelectedIndexChanged
                // parses as an integer day count.
                DataTable dtDateRange = brdRange.GetWords("DateRange", 3);
                cbDateRange.DataSource = dtDateRange;
            }
            catch (Exception ex)
            {
                // On failure only the message is shown; the combo stays empty and no automatic
                // query runs.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Stays disabled until the grid is rebound on the UI thread, or the query fails, which
            // keeps queries from overlapping.
            btnQuery.Enabled = false;
            Task curTask = new Task(() =>
            {
                // Filter values are read into locals before the waiting box opens, and the
                // delegate closes over these locals.
                string sWo = txtWorkOrderNo.Text.Trim();
                DateTime? sDtf = dtpFrom.Value;
                DateTime? sDtt = dtpTo.Value;
                string sFc = txtFormulaCode.Text.Trim();
                try
                {
                    frmWaitingBox frm = new frmWaitingBox(delegate
                    {
                        // Authority code: "1" for the MANAGER group, "0" for any other user unless
                        // the name is SAMPLEUSER or the group is ADMIN, which both get an empty
                        // string. Both sides are upper-cased, so the checks ignore case.
                        string sAuthority = string.Empty;
                        if (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "MANAGER")
                        {
                            sAuthority = "1";
                        }
                        else if (UserAuthority.Common.Mtd.UserName.ToUpper() != "SAMPLEUSER" && UserAuthority.Common.Mtd.UserGroupNo.ToUpper() != "ADMIN")
                        {
                            sAuthority = "0";
                        }
                        else
                        {
                            sAuthority = string.Empty;
                        }
                        dtRpt = br.GetPrintBarcode(sWo, sDtf, sDtt, sFc, sAuthority); 
                    });
                    // The grid is cleared first, and AutoGenerateColumns is turned off so that
                    // only the designer columns appear, matched by DataPropertyName. SetLanguage
                    // is run again after the rebind.
                    dgvWeighing.Invoke((Action)(() =>
                    {
                        dgvWeighing.DataSource = null;
                        dgvWeighing.AutoGenerateColumns = false;
                        dgvWeighing.DataSource = dtRpt;
                        SetLanguage();
                        btnQuery.Enabled = true;
                    }));   
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    Common.Log.GetIns().WriteErrorLog(ex, Common.Log.LogType.Error);
                    // This code runs on the task thread, so the button is re-enabled through
                    // Invoke.
                    btnQuery.Invoke((Action)(() => btnQuery.Enabled = true));
                }
            });
            // The task is created unstarted, so it must be started here.
            curTask.Start();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                int intCopies = 0;
                // A non-numeric copy count selects the text for re-entry and prints nothing. Zero
                // or a negative number parses, so the reprint is still logged, but the print loop
                // runs no times.
                if (int.TryParse(txtPages.Text, out intCopies))
                {
                    // Only the first selected row is used; with no selection nothing happens.
                    if (dgvWeighing.SelectedRows.Count > 0)
                    {
                        string sBarcode = dgvWeighing.SelectedRows[0].Cells["Barcode"].Value.ToString();
                        string sWorkOrderNo = dgvWeighing.SelectedRows[0].Cells["WorkOrderNo"].Value.ToString();
                        string sBatch = dgvWeighing.SelectedRows[0].Cells["Batch"].Value.ToString();
                        string sBatchWeight = dgvWeighing.SelectedRows[0].Cells["BatchWeight"].Value.ToString();
                        string sWeighingTime = dgvWeighing.SelectedRows[0].Cells["WeighingTime"].Value.ToString();
                        string sFormulaNo = dgvWeighing.SelectedRows[0].Cells["FormulaNo"].Value.ToString();
                        string sFormulaName = dgvWeighing.SelectedRows[0].Cells["FormulaName"].Value.ToString();
                        string sProductNo = dgvWeighing.SelectedRows[0].Cells["ProductNo"].Value.ToString();
                        string sAuthority = string.Empty;
                        // Only CusWorkOrderNo is null-checked; a null in any other cell read here
                        // throws, and the catch below shows the message.
                        string sCusWorkOrderNo = dgvWeighing.SelectedRows[0].Cells["CusWorkOrderNo"].Value!=null? dgvWeighing.SelectedRows[0].Cells["CusWorkOrderNo"].Value.ToString():string.Empty;
                        if (!string.IsNullOrWhiteSpace(sCusWorkOrderNo))
                        {
                            // The last three characters are treated as a number offset by batch
                            // minus one. For example, "CW120" with batch 3 gives 120 + 2 = 122, so
                            // the result is "CW122". A value shorter than three characters or with
                            // a non-numeric tail throws, and PadLeft never truncates sums above
                            // 999.
                            int customerNumber = int.Parse(sCusWorkOrderNo.Substring(sCusWorkOrderNo.Length - 3, 3)) + (int.Parse(sBatch) - 1);
                            sWorkOrderNo = sCusWorkOrderNo.Substring(0, sCusWorkOrderNo.Length - 3) + customerNumber.ToString().PadLeft(3, '0');
                        }
                        
                        // Groups "A" and "LEVEL-1" get "1". For other groups the code depends on
                        // the hidden FormulaNameA column, which is bound to FormulaGUIDA: a blank
                        // value gives "0" and anything else gives "1".
                        if (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1")
                        {
                            sAuthority = "1";
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(dgvWeighing.SelectedRows[0].Cells["FormulaNameA"].Value.ToString()))
                            {
                                sAuthority = "0";
                            }
                            else
                            {
                                sAuthority = "1";
                            }
                        }
                        // Lookup uses the grid's own work order number, not the possibly rebuilt
                        // sWorkOrderNo. The names are joined with single spaces.
                        DataTable dt= br.GetMaterialName(dgvWeighing.SelectedRows[0].Cells["WorkOrderNo"].Value.ToString(), sAuthority);
                        List<string> lt = new List<string>();
                        foreach (DataRow item in dt.Rows)
                        {
                            lt.Add(item["MaterialName"].ToString());
                        }
                        string materialStr= string.Join(" ", lt.ToArray());

                        ArrayList mlog = new ArrayList();
                        // The reprint is logged once, before printing, together with the copy
                        // count.
                        mlog.Add(string.Format("条码补印条码:{0}工单号:{1}批次:{2}配方名称:{3}配方编号:{4}产品编号:{5}批次重量:{6}时间:{7}份数{8}",sBarcode,sWorkOrderNo,sBatch,sFormulaName,sFormulaNo,sProductNo,sBatchWeight,sWeighingTime, intCopies));
                        Log.GetIns().WriteReadmeLog(mlog, Log.LogType.Barcode, "PrintBarcode");
                        for (int j = 1; j <= intCopies; j++)
                        {
                            // Every copy is printed with identical values.
                            barcodePrinter.PrintBarcode(sBarcode, sWorkOrderNo, sBatch, sFormulaName, sFormulaNo, sProductNo, sBatchWeight, sWeighingTime, materialStr);
                        }
                    }
                }
                else
                {
                    txtPages.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDateRange.SelectedValue == null) return;
            int sdr = int.Parse(cbDateRange.SelectedValue.ToString());
            // For example, a value of 1 sets From to today at 00:00, and a value of 7 sets it to
            // six days ago at 00:00. To is always today at 23:59:59. The query then runs through a
            // direct handler call with null arguments.
            dtpFrom.Value = DateTime.Now.AddDays(-(sdr - 1)).Date;
            dtpTo.Value = DateTime.Now.AddDays(1).Date.AddSeconds(-1);
            btnQuery_Click(null, null);
        }

        private void dgvWeighing_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show 1-based row numbers.
            e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
        }

        private void frm_PrintBarcode_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        
    }
}
