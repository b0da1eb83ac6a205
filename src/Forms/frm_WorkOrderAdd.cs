/*
 * Lets the user pick a formula and save work orders for it. On load, the authority combo, the
 * group combo and the formula list are bound in that order, and changing either combo reloads
 * dtFormula. The search box filters that table through a DataView. Selecting a formula stores its
 * GUID in txtFormulaCode.Tag and its total weight in txtBatch.Tag, and loads its entry rows.
 * Saving reads those tags and the entry grid, validates, and writes either one work order per
 * entry row or a single order, then raises the completion events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AutoScale.Forms.frmTemplates;
using Common;
using AutoScale.BLL.Forms;
using AutoScale.BLL;
using AutoScale.Model;

using UserAuthority.BLL;
using UserAuthority.Model;
using System.Linq;
using UserAuthority.Common;

namespace AutoScale.Forms
{
    public partial class frm_WorkOrderAdd : AutoScale.Forms.frmTemplates.FrmTemp1
    {
        /// <summary>
        /// Raised once, with no arguments, after every order of a save has been written.
        /// </summary>
        public event PopEventArgs EndAddWorkOrder;

        /// <summary>
        /// Raised only on the FunctionType 2 path, once per entry row, with that row's MachineCode.
        /// </summary>
        public event PopParmEventArgs EndParmAddWorkOrder;

        public frm_WorkOrderAdd()
        {
            InitializeComponent();
        }

        #region 窗体数据初始化

        /// <summary>
        /// BindComboBox must run before BindFormula, because for DEMOUSER BindFormula reads
        /// cmb1.SelectedValue.
        /// </summary>
        private void frm_WorkOrderAdd_Load(object sender, EventArgs e)
        {
            BindComboBox();
            this.cmbFormulaGroup.ValueMember = "GroupNo";
            this.cmbFormulaGroup.DisplayMember = "GroupNo";
            this.cmbFormulaGroup.DataSource = new B_Formula().GetFormulaGroup("1", true);
            BindFormula();

            SetLanguage();

            // In this mode the entry grid shows weights to four decimals and labelled kg, which
            // matches dUnit = 1 in btnSave_Click.
            if (Common.Mtd.FunctionType == 3 && Common.Mtd.MachineType == 99)
            {
                this.BucketNo.Visible = false;

                MaterialWeight.DefaultCellStyle.Format = "0.0000";

                // The unit is swapped only when the header still contains "(g)", so a header
                // without that marker is left unchanged.
                if (this.MaterialWeight.HeaderText.Contains("(g)"))
                    this.MaterialWeight.HeaderText = this.MaterialWeight.HeaderText.Replace("(g)", "(kg)");
            }

            // cmb1 stays visible only for DEMOUSER, the one user whose authority in BindFormula
            // comes from cmb1.
            if (UserAuthority.Common.Mtd.UserName.ToUpper() != "DEMOUSER")
            {
                this.cmb1.Visible = false;
            }

            UserAuthority.BLL.B_Api api_bll = new UserAuthority.BLL.B_Api();
            List<AuthModel> authList = api_bll.GetAuthByMenuNo("M010");
            // Hiding the grid does not unbind it, so the entry-row check and the per-row save
            // still see its rows.
            if (authList.Where(w => w.AuthNo == "FD").Count() == 0)  //无权限查看配方详情
            {
                dgvFormulaEntry.Visible = false;
            }
        }

        /// <summary>
        /// The WordCode of the chosen item becomes strAuthority in BindFormula for DEMOUSER.
        /// </summary>
        private void BindComboBox()
        {
            B_WordBank wdBll = new B_WordBank();
            this.cmb1.DisplayMember = "WordName";
            this.cmb1.ValueMember = "WordCode";
            this.cmb1.DataSource = wdBll.GetWords("Authority", 3);
        }

        /// <summary>
        /// 绑定配方
        /// </summary>
        private void BindFormula()
        {
            try
            {
                string FormulaGroupNo = string.Empty;

                // Index 0 leaves FormulaGroupNo empty, exactly as an empty list does, so only
                // later items pass a group.
                if (this.cmbFormulaGroup.Items.Count > 0 && this.cmbFormulaGroup.SelectedIndex > 0)
                    FormulaGroupNo = this.cmbFormulaGroup.SelectedValue.ToString();

                string strAuthority = string.Empty;
                // Authority is "1" for user groups A and LEVEL-1, cmb1's value for DEMOUSER, and
                // "0" otherwise; GetFormula2 does not take it.
                if (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1")
                {
                    strAuthority = "1";
                }
                else if (UserAuthority.Common.Mtd.UserName.ToUpper() == "DEMOUSER")
                {
                    // cmb1 is visible only for this user, and BindComboBox fills it before the
                    // first BindFormula, so it has a value here.
                    strAuthority = this.cmb1.SelectedValue.ToString();
                }
                else
                {
                    strAuthority = "0";
                }

                B_Formula bll = new B_Formula();
                this.dgvFormula.AutoGenerateColumns = false;
                // dtFormula keeps the unfiltered table that txtFormula_TextChanged filters; if a
                // query throws, the previous table remains.
                dtFormula = Common.Mtd.FormulaNeedVerify ? bll.GetFormula2(FormulaGroupNo) : bll.GetFormula(FormulaGroupNo, strAuthority);
                this.dgvFormula.DataSource = dtFormula; //权限控制：配方下载人员有权限看到对应分组下的配方名称

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void txtFormula_TextChanged(object sender, EventArgs e)
        {
            // An empty search rebinds the full table; group or authority changes also rebind it in
            // full without reapplying the search text.
            string strwhere = txtFormula.Text.Trim();

            if (string.IsNullOrEmpty(strwhere))
            {
                this.dgvFormula.DataSource = dtFormula;
            }
            else
            {
                DataView dv = new DataView(dtFormula);
                // The text is escaped first, so typing ab'c gives the filter FormulaCode like
                // '%ab''c%'.
                dv.RowFilter = "FormulaCode like '%" + EscapeLikeValue(strwhere) + "%'";
                this.dgvFormula.DataSource = dv;
            }
        }

        /// <summary>
        /// Escapes text for a DataView LIKE filter: each * % [ ] is wrapped in brackets so it
        /// matches literally, and a single quote is doubled. For example, 50% becomes 50[%] and a]
        /// becomes a[]].
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// With no selected row, the model keeps values this code never set, yet the entry grid is
        /// still requeried with that GUID.
        /// </summary>
        private void dgvFormula_SelectionChanged(object sender, EventArgs e)
        {
            FormulaEntryParamModel dModel = new FormulaEntryParamModel();
            this.txtFormulaCode.Clear();

            if (dgvFormula.SelectedRows.Count > 0)
            {
                dModel.MFormulaGUID = this.dgvFormula.SelectedRows[0].Cells["FGUID"].Value.ToString();
                dModel.FormulaCode = this.dgvFormula.SelectedRows[0].Cells["FormulaCode"].Value.ToString();
                dModel.FormulaVersion = this.dgvFormula.SelectedRows[0].Cells["FormulaVersion"].Value.ToString();
                // The total weight is kept as text for the single-order save path, which
                // multiplies it by the batch count.
                txtBatch.Tag = this.dgvFormula.SelectedRows[0].Cells["MaterialTotalWeight"].Value.ToString();
            }

            // The GUID in Tag becomes FormulaGUID on save, and the code and version joined
            // together become ProductNo.
            this.txtFormulaCode.Tag = dModel.MFormulaGUID;
            this.txtFormulaCode.Text = dModel.FormulaCode + dModel.FormulaVersion;//编号+版本

            try
            {
                B_WorkOrder bllOrder = new B_WorkOrder();
                this.dgvFormulaEntry.AutoGenerateColumns = false;
                this.dgvFormulaEntry.DataSource = bllOrder.GetFormulaEntry(dModel.MFormulaGUID);
                // Clears the default first-row highlight in the read-only entry grid.
                dgvFormulaEntry.ClearSelection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The checks run in order: batch count, customer order number when PrintBarcode is set,
        /// micro material, then at least one entry row. The first failure returns before anything
        /// is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Common.Mtd mtd = new Common.Mtd();
                if (!mtd.isPosNum(txtBatch.Text.Trim()))
                {
                    // The message comes from dtLang by control name, falling back to the built-in
                    // text when no row matches.
                    DataRow[] drs = dtLang.Select("ControlName='W0120'");
                    string strText = drs.Length > 0 ? drs[0]["ControlText"].ToString() : "批数格式必须为数字格式";
                    MessageBox.Show(strText);
                    this.txtBatch.Focus();
                    this.txtBatch.SelectAll();
                    return;
                }

                B_WorkOrder bll = new B_WorkOrder();

                //如果需要打印，验证客户工单号是否输入正确
                if (Common.Mtd.PrintBarcode)
                {
                    if (string.IsNullOrWhiteSpace(txtCusWorkNo.Text.Trim()))
                    {
                        System.Windows.Forms.MessageBox.Show("客户工单号不能为空！");
                        txtCusWorkNo.Focus();
                        txtCusWorkNo.SelectAll();
                        return;
                    }
                    try
                    {
                        string workOrder = this.txtCusWorkNo.Text.Trim();
                        // The order number must end in three characters that int.Parse accepts.
                        // For example, WO123 passes, while AB throws in Substring and is reported
                        // as a format error; the parsed value is discarded.
                        int order = int.Parse(workOrder.Substring(workOrder.Length - 3, 3));
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("客户工单号格式输入错误");
                        txtCusWorkNo.Focus();
                        txtCusWorkNo.SelectAll();
                        return;
                    }
                }

                // The micro-material rule applies whenever FunctionType is not 3, and also for
                // FunctionType 3 with MachineType 99 when MSBucket is set.
                if (!bll.OneMicroMaterialatLeast(txtFormulaCode.Text.Trim()) && (Common.Mtd.FunctionType != 3 || (Common.Mtd.MachineType == 99 && Common.Mtd.FunctionType == 3 && Common.Mtd.MSBucket)))
                {
                    DataRow[] drs = dtLang.Select("ControlName='W0753'");//"配方中至少包含一个微磅原料"
                    string strText = drs.Length > 0 ? drs[0]["ControlText"].ToString() : "配方中至少包含一个微磅原料";
                    MessageBox.Show(strText);
                    this.txtBatch.Focus();
                    this.txtBatch.SelectAll();
                    return;
                }

                if (this.dgvFormulaEntry.RowCount == 0)
                {
                    DataRow[] drs = dtLang.Select("ControlName='W0973'");//"配方中至少包含一种原料"
                    string strText = drs.Length > 0 ? drs[0]["ControlText"].ToString() : "配方中至少包含一种原料";
                    MessageBox.Show(strText);
                    return;
                }

                // Weight is batch count times weight divided by dUnit. For example, 5 batches ×
                // 200.0 / 1000 = 1.0. In the 3/99 mode, whose grid shows kg, dUnit is 1.
                decimal dUnit = 1000;
                if (Common.Mtd.FunctionType == 3 && Common.Mtd.MachineType == 99)
                    dUnit = 1;

                // FunctionType 2 writes one order per entry row, taking MachineCode from the
                // hidden MachineCode2 column and the weight from that row.
                if (Common.Mtd.FunctionType == 2)
                {
                    foreach (DataGridViewRow dgvr in this.dgvFormulaEntry.Rows)
                    {
                        WorkOrderModel lModel = new WorkOrderModel
                        {
                            FormDate2 = dtpDate.Value.Date,
                            ProductNo = this.txtFormulaCode.Text.Trim(),
                            FormulaGUID = this.txtFormulaCode.Tag.ToString(),
                            FormulaGUIDA = this.txtFormulaCode.Tag.ToString(),
                            OrderBatchNum = int.Parse(this.txtBatch.Text.Trim()),
                            MachineID = int.Parse(Common.Mtd.MachineID),
                            MachineCode = int.Parse(dgvr.Cells["MachineCode2"].Value.ToString()),
                            CusWorkOrderNo = this.txtCusWorkNo.Text.Trim(),
                            Authority = "1"
                        };
                        lModel.OrderWeight = lModel.OrderBatchNum * decimal.Parse(dgvr.Cells["MaterialWeight"].Value.ToString()) / dUnit;

                        bll.AddWorkOrder(lModel);
                        if (EndParmAddWorkOrder != null) { EndParmAddWorkOrder(lModel.MachineCode); }
                    }
                }
                else
                {
                    // Every other FunctionType writes one order, with MachineCode set to MachineID
                    // and the weight taken from the formula total in txtBatch.Tag.
                    WorkOrderModel lModel = new WorkOrderModel
                       {
                           FormDate2 = dtpDate.Value.Date,
                           ProductNo = this.txtFormulaCode.Text.Trim(),
                           FormulaGUID = this.txtFormulaCode.Tag.ToString(),
                           FormulaGUIDA = this.txtFormulaCode.Tag.ToString(),
                           OrderBatchNum = int.Parse(this.txtBatch.Text.Trim()),
                           MachineID = int.Parse(Common.Mtd.MachineID),
                           MachineCode = int.Parse(Common.Mtd.MachineID),
                           CusWorkOrderNo = this.txtCusWorkNo.Text.Trim(),
                           Authority = "1"
                       };
                    lModel.OrderWeight = lModel.OrderBatchNum * decimal.Parse(txtBatch.Tag.ToString()) / dUnit;
                    bll.AddWorkOrder(lModel);
                }

                if (this.EndAddWorkOrder != null)
                {
                    this.EndAddWorkOrder();
                }

                // The batch box is emptied so that, when the form stays open, the next save needs
                // a fresh count.
                this.txtBatch.Clear();

                // cbClose starts checked, so by default a successful save sets DialogResult to OK.
                if (this.cbClose.Checked)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Reloads dtFormula for the newly selected group.
        /// </summary>
        private void cmbFormulaGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindFormula();
        }

        /// <summary>
        /// Shared by BindFormula, which replaces it, and txtFormula_TextChanged, which filters it.
        /// </summary>
        DataTable dtFormula = new DataTable();

        /// <summary>
        /// Only DEMOUSER sees cmb1, and its value feeds the authority in the reload.
        /// </summary>
        private void cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindFormula();
        }

        /// <summary>
        /// Signature of EndAddWorkOrder.
        /// </summary>
        public delegate void PopEventArgs();

        /// <summary>
        /// Signature of EndParmAddWorkOrder; the argument is a row's MachineCode.
        /// </summary>
        public delegate void PopParmEventArgs(object obj);
    }
}
