/*
 * Lets the user pick a formula from a filterable list and create work orders from it. Load binds
 * the group combo and fills the formula list through BindFormula, and a group change reloads that
 * list. Typing in the search box filters the cached table through a DataView without reloading it.
 * Selecting a formula stores its GUID, total weight and linked A formula in the Tag and Text of
 * the text boxes and loads both ingredient grids. Save validates the input, then builds
 * WorkOrderModel objects from those stored values, so it depends on what the selection handler
 * last wrote.
 */
using AutoScale.BLL.Forms;
using AutoScale.Model;
using Common;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using UserAuthority.BLL;

namespace AutoScale.Forms
{
    public partial class frm_WorkOrderAdd_B : AutoScale.Forms.frmTemplates.FrmTemp1
    {
        #region 全局变量
        /// <summary>
        /// Holds the full formula list from the last BindFormula call; search filtering only builds
        /// views over it, so clearing the search box can show every formula again without a query.
        /// </summary>
        DataTable dtFormula = new DataTable();
        #endregion 全局变量


        #region 委托与事件
        /// <summary>
        /// Signature of the event raised once after a successful save.
        /// </summary>
        public delegate void PopEventArgs();
        /// <summary>
        /// Signature of the per-order event, which carries the machine code of the order just
        /// added.
        /// </summary>
        public delegate void PopParmEventArgs(object obj);

        /// <summary>
        /// Raised after every save that gets past validation, in both the per-row and the
        /// single-order branch.
        /// </summary>
        public event PopEventArgs EndAddWorkOrder;
        /// <summary>
        /// Raised only in the FunctionType 2 branch, once per ingredient row.
        /// </summary>
        public event PopParmEventArgs EndParmAddWorkOrder;
        #endregion 委托与事件


        #region 构造函数
        public frm_WorkOrderAdd_B()
        {
            InitializeComponent();
        }
        #endregion 构造函数


        #region 界面事件

        #region frm_WorkOrderAdd_Load 加载事件
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_WorkOrderAdd_Load(object sender, EventArgs e)
        {
            // Value and display members are set before DataSource so that binding uses GroupNo
            // from the start.
            cmbFormulaGroup.ValueMember = "GroupNo";
            cmbFormulaGroup.DisplayMember = "GroupNo";
            cmbFormulaGroup.DataSource = new B_Formula().GetFormulaGroup("0", true);
            // The list is loaded here and again on every group change.
            BindFormula();
            this.SetLanguage();

            // With FunctionType 3 and MachineType 99, weights are shown to four decimals in kg and
            // the bucket column is hidden; the save uses a divisor of 1 under the same condition.
            if (Mtd.FunctionType == 3 && Mtd.MachineType == 99)
            {
                BucketNo.Visible = false;
                MaterialWeight.DefaultCellStyle.Format = "0.0000";

                // SetLanguage has already run, so a translated header may lack "(g)"; the check
                // keeps Replace from running on such a header.
                if(MaterialWeight.HeaderText.Contains("(g)"))
                    MaterialWeight.HeaderText = MaterialWeight.HeaderText.Replace("(g)","(kg)");
            }

            // 如果没有FD权限，则隐藏配方原料表格
            B_Api api_bll = new B_Api();
            var authList = api_bll.GetAuthByMenuNo("M010");
            // Hiding the grid leaves it bound, so the save checks still read its rows.
            if (authList.Where(w => w.AuthNo == "FD").Count() <= 0)
            {
                dgvFormulaEntry.Visible = false;
            }
        }
        #endregion frm_WorkOrderAdd_Load 加载事件


        #region BindFormula 参照加载事件
        /// <summary>
        /// 参照加载事件
        /// </summary>
        private void BindFormula()
        {
            try
            {
                string FormulaGroup = string.Empty;
                // Index 0 and an empty combo both give an empty group string.
                if (cmbFormulaGroup.Items.Count > 0 && cmbFormulaGroup.SelectedIndex > 0)
                    FormulaGroup = cmbFormulaGroup.SelectedValue.ToString();
                string authority = "0";

                B_Formula Bll = new B_Formula();
                // With auto columns off, only the designer columns appear, each mapped by
                // DataPropertyName; for example, FGUID shows the table's GUID column.
                dgvFormula.AutoGenerateColumns = false;
                // When formulas need verification, GetFormula2 is used, and the authority is not
                // passed.
                dtFormula = Mtd.FormulaNeedVerify ? Bll.GetFormula2(FormulaGroup) : Bll.GetFormula(FormulaGroup, authority);
                dgvFormula.DataSource = dtFormula;
            }
            catch (Exception ex)
            {
                // If the query throws, dtFormula keeps the previous table.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion BindFormula 参照加载事件


        #region txtFormula 参照搜索筛选
        /// <summary>
        /// 参照搜索筛选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            string filter = txtFormula.Text.Trim();

            // An empty or blank search shows the cached table itself.
            if (string.IsNullOrEmpty(filter))
            {
                dgvFormula.DataSource = dtFormula;
            }
            else
            {
                System.Text.StringBuilder escaped = new System.Text.StringBuilder();
                foreach (char ch in filter)
                {
                    // Makes the text literal inside a RowFilter LIKE: brackets and wildcards are
                    // wrapped in brackets and quotes are doubled. For example, A%1 becomes A[%]1,
                    // and O'K becomes O''K, giving the filter FormulaCode like '%A[%]1%'.
                    if (ch == '[' || ch == ']' || ch == '*' || ch == '%') escaped.Append('[').Append(ch).Append(']');
                    else if (ch == '\'') escaped.Append("''");
                    else escaped.Append(ch);
                }

                // A new view on each keystroke leaves dtFormula unfiltered.
                DataView dv = new DataView(dtFormula);
                dv.RowFilter = "FormulaCode like '%" + escaped.ToString() + "%'";
                dgvFormula.DataSource = dv;
            }
        }
        #endregion txtFormula 参照搜索筛选


        #region dgvFormula 选择行变化
        /// <summary>
        /// 选择行变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvFormula_SelectionChanged(object sender, EventArgs e)
        {
            // When no row is selected, the model keeps its initial values, and these still go into
            // txtFormulaCode.Tag and the ingredient query below.
            FormulaEntryParamModel dModel = new FormulaEntryParamModel();
            txtFormulaCode.Clear();

            if (dgvFormula.SelectedRows.Count > 0)
            {
                dModel.MFormulaGUID = dgvFormula.SelectedRows[0].Cells["FGUID"].Value.ToString();
                dModel.FormulaCode = dgvFormula.SelectedRows[0].Cells["FormulaCode"].Value.ToString();
                dModel.FormulaVersion = dgvFormula.SelectedRows[0].Cells["FormulaVersion"].Value.ToString();
                // The formula's total weight is kept in txtBatch.Tag for the single-order save
                // branch.
                txtBatch.Tag = dgvFormula.SelectedRows[0].Cells["MaterialTotalWeight"].Value.ToString();

                txtFormulaCodeA.Text = dgvFormula.SelectedRows[0].Cells["FormulaCodeA"].Value.ToString();
                // The A formula GUID feeds the second grid here and FormulaGUIDA on save.
                txtFormulaCodeA.Tag = dgvFormula.SelectedRows[0].Cells["GUIDA"].Value.ToString();
            }

            txtFormulaCode.Tag = dModel.MFormulaGUID;
            // Code and version are joined with nothing between them; for example, code F01 and
            // version 2 give F012. The save uses this text as ProductNo and for the micro-material
            // check.
            txtFormulaCode.Text = dModel.FormulaCode+dModel.FormulaVersion;

            try
            {
                B_WorkOrder Bll = new B_WorkOrder();
                dgvFormulaEntry.AutoGenerateColumns = false;
                dgvFormulaEntry.DataSource = Bll.GetFormulaEntry(dModel.MFormulaGUID);
                // Clears the default first-row highlight in the read-only grid.
                dgvFormulaEntry.ClearSelection();

                dgvFormulaEntryA.AutoGenerateColumns = false;
                dgvFormulaEntryA.DataSource = Bll.GetFormulaEntry(txtFormulaCodeA.Tag.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion dgvFormula 选择行变化


        #region btnSave 保存事件
        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Mtd mtd = new Mtd();

                // The message text comes from dtLang by ControlName, with a built-in fallback when
                // no row matches.
                if (!mtd.isPosNum(txtBatch.Text.Trim()))
                {
                    System.Data.DataRow[] rowLang = dtLang.Select("ControlName='W0120'");
                    string strText = rowLang.Length > 0 ? rowLang[0]["ControlText"].ToString() : "批数格式必须为数字格式";
                    MessageBox.Show(strText);
                    txtBatch.Focus();
                    txtBatch.SelectAll();
                    return;
                }

                if(Mtd.PrintBarcode)
                {
                    if (string.IsNullOrWhiteSpace(txtCusWorkNo.Text.Trim()))
                    {
                        MessageBox.Show("客户工单号不能为空！");
                        txtCusWorkNo.Focus();
                        txtCusWorkNo.SelectAll();
                        return;
                    }
                    try
                    {
                        string cusno = txtCusWorkNo.Text.Trim();
                        // The last three characters must parse as a number; for example, K17045
                        // gives 045, which is 45. Input shorter than three characters, or with a
                        // non-digit tail, throws and lands in the catch below with the same
                        // message.
                        int bno = int.Parse(cusno.Substring(cusno.Length - 3, 3));
                        if (!mtd.isPosNum(bno.ToString()))
                        {
                            MessageBox.Show("客户工单号格式输入错误");
                            txtCusWorkNo.Focus();
                            txtCusWorkNo.SelectAll();
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("客户工单号格式输入错误");
                        txtCusWorkNo.Focus();
                        txtCusWorkNo.SelectAll();
                        return;
                    }
                }

                B_WorkOrder bll = new B_WorkOrder();

                // 检查是否至少有一种微磅原料
                if (!bll.OneMicroMaterialatLeast(txtFormulaCode.Text.Trim())
                    && (Mtd.FunctionType != 3 || (Mtd.MachineType == 99 && Mtd.FunctionType == 3 && Mtd.MSBucket)))
                {
                    System.Data.DataRow[] rowLang = dtLang.Select("ControlName='W0753'");
                    string strText = rowLang.Length > 0 ? rowLang[0]["ControlText"].ToString() : "配方中至少包含一个微磅原料";
                    MessageBox.Show(strText);
                    txtBatch.Focus();
                    txtBatch.SelectAll();
                    return;
                }

                // A shown A formula code requires its grid to have at least one row.
                if (!string.IsNullOrWhiteSpace(txtFormulaCodeA.Text) && dgvFormulaEntryA.RowCount <= 0)
                {
                    MessageBox.Show("配方A中至少包含一个微磅原料");
                    txtBatch.Focus();
                    txtBatch.SelectAll();
                    return;
                }


                if (dgvFormulaEntry.RowCount == 0)
                {
                    System.Data.DataRow[] rowLang = dtLang.Select("ControlName='W0973'");
                    string strText = rowLang.Length > 0 ? rowLang[0]["ControlText"].ToString() : "配方中至少包含一种原料";
                    MessageBox.Show(strText);
                    return;
                }

                // Ingredient weights are divided by 1000; for example, 3 batches of 250.0 give
                // 0.75. The divisor is 1 for FunctionType 3 with MachineType 99, matching the kg
                // display set in Load.
                decimal micro = 1000;
                if (Mtd.FunctionType == 3 && Mtd.MachineType == 99) micro = 1;

                // FunctionType 2 adds one order per ingredient row. Each order's weight is the
                // batch count times that row's weight over micro, and its machine code comes from
                // the hidden MachineCode2 column.
                if (Mtd.FunctionType == 2)
                {
                    foreach (DataGridViewRow row in dgvFormulaEntry.Rows)
                    {
                        WorkOrderModel lModel = new WorkOrderModel();
                        lModel.FormDate2 = dtpDate.Value.Date;
                        lModel.ProductNo = txtFormulaCode.Text.Trim();
                        lModel.FormulaGUID = txtFormulaCode.Tag.ToString();
                        lModel.OrderBatchNum = int.Parse(txtBatch.Text.Trim());
                        lModel.OrderWeight = lModel.OrderBatchNum * decimal.Parse(row.Cells["MaterialWeight"].Value.ToString()) / micro;
                        lModel.MachineID = int.Parse(Mtd.MachineID);
                        lModel.MachineCode = int.Parse(row.Cells["MachineCode2"].Value.ToString());
                        lModel.Authority = "0";
                        lModel.FormulaGUIDA = txtFormulaCodeA.Tag.ToString();
                        lModel.CusWorkOrderNo = txtCusWorkNo.Text.Trim();
                        bll.AddWorkOrder(lModel);
                        if (EndParmAddWorkOrder != null) this.EndParmAddWorkOrder(lModel.MachineCode);
                    }
                }
                else
                {
                    // Other function types add a single order whose weight comes from the formula
                    // total in txtBatch.Tag and whose machine code is MachineID.
                    WorkOrderModel lModel = new WorkOrderModel();
                    lModel.FormDate2 = dtpDate.Value.Date;
                    lModel.ProductNo = txtFormulaCode.Text.Trim();
                    lModel.FormulaGUID = txtFormulaCode.Tag.ToString();
                    lModel.OrderBatchNum = int.Parse(txtBatch.Text.Trim());
                    lModel.OrderWeight = lModel.OrderBatchNum * decimal.Parse(txtBatch.Tag.ToString()) / micro;
                    lModel.MachineID = int.Parse(Mtd.MachineID);
                    lModel.MachineCode = int.Parse(Mtd.MachineID);
                    lModel.Authority = "0";
                    lModel.FormulaGUIDA = txtFormulaCodeA.Tag.ToString();
                    lModel.CusWorkOrderNo = txtCusWorkNo.Text.Trim();

                    // 新建工单
                    bll.AddWorkOrder(lModel);
                }

                // Runs only after every order has been added.
                if (EndAddWorkOrder != null) this.EndAddWorkOrder();

                // The batch count is cleared so the form is ready for another entry when it stays
                // open.
                txtBatch.Clear();

                if (cbClose.Checked)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // This catches parse failures as well as errors from the data layer. Orders
                // already added earlier in the per-row loop stay added.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion btnSave_Click 保存事件


        #region cmbFormulaGroup 组下拉框
        /// <summary>
        /// 组下拉框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFormulaGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the list filtered by the newly chosen group.
            BindFormula();
        }
        #endregion cmbFormulaGroup 组下拉框


        #region cmb1 类型下拉框
        /// <summary>
        /// 类型下拉框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the formula list the same way as the group combo.
            BindFormula();
        }
        #endregion cmb1 类型下拉框

        #endregion 界面事件
    }
}
