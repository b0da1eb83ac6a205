/*
 * Lets the user edit two tables: the material list in dgvPN, bound to dtPN, and the
 * bucket-to-material assignment for the current machine in dgvBucket, bound to dtBucket. Load may
 * hide the bucket tab, chooses which name columns to show from the user group, then fills the
 * combo lists and binds both grids. Right-click menus run add (a child dialog that triggers a full
 * rebind), delete and save. Saving the bucket grid rejects duplicate part numbers and asks for
 * confirmation when a bucket still holds stock of a different material. It then saves, raises
 * ModifyBucketConfig, calls DoDelegCommon and rebinds. Messages come from dtLang by ControlName,
 * with built-in fallback text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AutoScale.Forms
{
    /// <summary>
    /// 原料与料桶
    /// </summary>
    public partial class frm_MaterialAndBucket : Forms.frmTemplates.FrmTemp1
    {
        /// <summary>
        /// 料号与料桶参数窗体初始化
        /// </summary>
        public frm_MaterialAndBucket()
        {
            InitializeComponent();
        }

        /// <summary>
        /// bindDGV replaces this table on every call rather than refilling it, and points the grid
        /// at the new instance, so save always passes the table the grid is showing.
        /// </summary>
        private System.Data.DataTable dtPN = new System.Data.DataTable();//赋值料号
        /// <summary>
        /// BindTanksMaterial replaces this table in the same way after each load or save.
        /// </summary>
        private System.Data.DataTable dtBucket = new System.Data.DataTable();//赋值料桶配置

        /// <summary>
        /// 料号与料桶参数窗体 事件:加载
        /// </summary>
        private void frm_MaterialAndBucket_Load(object sender, EventArgs e)
        {
            //根据料桶数量分配Tab
            if (Common.Mtd.MachineType == 99 && Common.Mtd.FunctionType == 3)
            {
                // The bucket tab is removed only when MachineType is 99, FunctionType is 3 and
                // MSBucket is false; in every other case both tabs stay.
                if (!Common.Mtd.MSBucket)
                {
                    // A null Parent detaches the page from tabControl1, so it is not shown.
                    tabPage2.Parent = null;
                }
            }

            //显示权限
            //A级以上机台，显示原料名称
            //A级以下机台、与配方联动台车，显示原料名称A
            if (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1")
            {
                // Groups "A" and "LEVEL-1" (matched case-insensitively through ToUpper) see the
                // A-suffixed name columns. tsmSave_Click uses the same test to choose SavePartsA,
                // so the two checks must change together.
                this.cbPartNoA.Visible = true;
                this.cbPartNo.Visible = false;
                this.PartNameA.Visible = true;
                this.PartName.Visible = false;
            }
            else
            {
                this.cbPartNoA.Visible = false;
                this.cbPartNo.Visible = true;
                this.PartNameA.Visible = false;
                this.PartName.Visible = true;
            }

            // bindMachine fills the part combo lists before BindTanksMaterial binds the bucket
            // rows, so each row's PartNo can resolve to a list item when it is displayed.
            bindDGV();//绑定原料多语言
            bindMachine();//绑定原料列表
            BindTanksMaterial();//绑定料桶表

            SetLanguage();
        }

        /// <summary>
        /// 绑定原料多语言
        /// </summary>
        private void bindDGV()
        {
            //绑定下拉列表
            try
            {
                //绑定单位列表
                AutoScale.BLL.B_WordBank wdBll = new AutoScale.BLL.B_WordBank();
                // The Units column stores WordCode in dtPN but shows the matching WordName.
                Units.DisplayMember = "WordName";
                Units.ValueMember = "WordCode";
                Units.DataSource = wdBll.GetWords("Units", 3);
                
                //绑定原料列表
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                // If any step throws, the message is shown and the grid keeps its previous table.
                dtPN = bll.GetMaterials();//获取原料列表

                this.dgvPN.AutoGenerateColumns = false;
                this.dgvPN.DataSource = dtPN;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 绑定原料列表
        /// </summary>
        private void bindMachine()
        {
            //绑定下拉列表
            try
            {
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();

                // cbPartNo and cbPartNoA both store PartNo and differ only in the name they
                // display. Each gets its own list from a separate GetPartNoList call.
                this.cbPartNo.DisplayMember = "PartName";//物料名称
                this.cbPartNo.ValueMember = "PartNo";//物料编号
                this.cbPartNo.DataSource = bll.GetPartNoList();//获取物料编码列表

                this.cbPartNoA.DisplayMember = "PartNameA";//物料名称
                this.cbPartNoA.ValueMember = "PartNo";//物料编号
                this.cbPartNoA.DataSource = bll.GetPartNoList();//获取物料编码列表
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 原料配置 CellMouseDown
        /// </summary>
        private void dgvPN_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Right-clicking a row that is not selected makes it the only selected row, so
                    // Delete acts on the row under the mouse.
                    if (!this.dgvPN.Rows[e.RowIndex].Selected)
                    {
                        this.dgvPN.ClearSelection();
                        this.dgvPN.Rows[e.RowIndex].Selected = true;
                    }
                    if (this.dgvPN.SelectedRows.Count == 1)
                    {
                        this.dgvPN.CurrentCell = this.dgvPN.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    }
                    CMS_PN.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// 原料配置 dgvPN_MouseDown
        /// </summary>
        private void dgvPN_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // This handler also opens the menu for right-clicks on empty grid space or
                // headers, so Add stays reachable when the grid has no rows.
                CMS_PN.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// 原料配置-新增 右键菜单点击
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            frm_MaterialAndBucket_Add fmab = new frm_MaterialAndBucket_Add();
            // After a part is added, all three bindings are reloaded so the new part shows in the
            // material grid and in both bucket combo lists.
            fmab.EndAddPart += () =>
            {
                bindDGV();
                bindMachine();
                BindTanksMaterial();
            };

            fmab.ShowDialog();
        }

        /// <summary>
        /// 原料配置-删除 右键菜单点击
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so at most one row is selected here and only that row is
            // handled.
            if (this.dgvPN.SelectedRows.Count <= 0) return;
            try
            {
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                // The row is removed only from the grid and its bound dtPN. The removal is held
                // there until Save passes dtPN to the business layer.
                if (bll.CanBeDelete(this.dgvPN.SelectedRows[0].Cells["PartNo"].Value.ToString()))
                {
                    this.dgvPN.Rows.RemoveAt(this.dgvPN.SelectedRows[0].Index);
                }
                else
                {
                    // Looks up localized text for key W0172; without a match the Chinese fallback
                    // is shown.
                    System.Data.DataRow[] dtTemp = dtLang.Select("ControlName='W0172'");
                    string ErrorMessage = dtTemp.Length > 0 ? dtTemp[0]["ControlText"].ToString() : "执行失败!";
                    MessageBox.Show(ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 原料配置-存档 右键菜单点击
        /// </summary>
        private void tsmSave_Click(object sender, EventArgs e)
        {
            try
            {
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                // Validate commits a pending cell edit into dtPN; without it the value still in
                // the editing cell would not be saved.
                this.Validate();
                //A级以下机台、与配方联动台车，修改A级原料，
                //A级以上机台，修改A级以下原料
                if (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1")
                {
                    bll.SavePartsA(dtPN, dgvPN);
                }
                else
                {
                    bll.SaveParts(dtPN, dgvPN);
                }
                // Reloads the material grid and both combo lists; the bucket grid is not rebound
                // here.
                bindDGV();
                bindMachine();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 原料配置-原料表 DataError
        /// </summary>
        private void dgvPN_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the error instead of letting the grid raise it, such as a Units value with no
            // matching WordCode.
            MessageBox.Show(e.Exception.Message);
        }

        /// <summary>
        /// 绑定料桶表
        /// </summary>
        private void BindTanksMaterial()
        {
            try
            {
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                // Only buckets for the current MachineID are loaded.
                dtBucket = bll.GetBuckets(Common.Mtd.MachineID);

                this.dgvBucket.AutoGenerateColumns = false;
                this.dgvBucket.DataSource = dtBucket;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 料桶原料配置-配置 dgvBucket_MouseDown
        /// </summary>
        private void dgvBucket_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                CMS_Bucket.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Raised without arguments after a bucket save succeeds.
        /// </summary>
        public event ParamEventArgs ModifyBucketConfig;//定义委托事件
        public delegate void ParamEventArgs();//自定义委托类型
        /// <summary>
        /// 料桶原料配置-料桶表 右键菜单点击
        /// </summary>
        private void tsmSaveBucket_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataRow[] dtTemp;
                string ErrorMessage = string.Empty;

                this.Validate();

                //料桶原料配置不允许“addslot_NO"和”涂料编码"”重复
                ErrorMessage = string.Empty;
                List<string> lstTemp = new List<string>();
                // Example: rows holding P1, P2, P1 stop at the third row with the duplicate
                // message, and nothing is saved. Blank cells are not treated as duplicates,
                // because Find returns "" for a blank match and IsNullOrEmpty then passes.
                foreach (DataGridViewRow dgvr in dgvBucket.Rows)
                {
                    if (!string.IsNullOrEmpty(lstTemp.Find(o => o == dgvr.Cells["cbPartNo"].Value.ToString())))
                    {
                        dtTemp = dtLang.Select("ControlName='W0018'");
                        ErrorMessage = dtTemp.Length > 0 ? dtTemp[0]["ControlText"].ToString() : "各料桶中有重复料号";
                        MessageBox.Show(ErrorMessage);
                        return;
                    }
                    lstTemp.Add(dgvr.Cells["cbPartNo"].Value.ToString());
                }

                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                System.Data.DataTable dtStock = bll.getBucketStocks();
                string bucketNo = string.Empty;
                string partNo = string.Empty;
                foreach (DataGridViewRow dr in dgvBucket.Rows)
                {
                    bucketNo = dr.Cells["BucketNo"].Value.ToString();
                    partNo = dr.Cells["cbPartNo"].Value.ToString();
                    // Looks for stock rows in this bucket whose material differs from the one now
                    // chosen. Example: bucket B1 set to P2 while dtStock has (B1, P1) matches, and
                    // P1 goes into the prompt. Only the first matching bucket is reported, because
                    // of the break.
                    var data = from q in dtStock.AsEnumerable() where q.Field<string>("BucketNo").Equals(bucketNo) && !q.Field<string>("MaterialNo").Equals(partNo) select q;
                    if (data != null && data.ToList().Count > 0)
                    {
                        partNo = data.FirstOrDefault().Field<string>("MaterialNo");
                        //料桶【{0}】中料号【{1}】还有存量，若存档存量将被清零，确认存档？
                        dtTemp = dtLang.Select("ControlName='W0674'");
                        ErrorMessage = dtTemp.Length > 0 ? dtTemp[0]["ControlText"].ToString() : "料桶[{0}]中料号[{1}]还有存量，若存档存量将被清零，确认存档？";
                        ErrorMessage = string.Format(ErrorMessage, bucketNo, partNo);
                        break;
                    }
                }

                // Answering No returns before anything is saved.
                if (!string.IsNullOrWhiteSpace(ErrorMessage))
                    if (MessageBox.Show(ErrorMessage, "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                // ErrorMessage can only be non-empty here when the stock prompt was shown and
                // confirmed, because the duplicate check returns early. So uptBucketStocks runs
                // only in that case.
                bll.SaveBuckets(dtBucket, dgvBucket);
                if (!string.IsNullOrWhiteSpace(ErrorMessage))
                    bll.uptBucketStocks(dtBucket);

                if (ModifyBucketConfig != null) ModifyBucketConfig();
                // Subscribers are notified first, then the shared delegate runs, then the grid
                // reloads the saved rows.
                DoDelegCommon(null);
                BindTanksMaterial();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvBucket_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Stamps the local time in the hidden EditTime column of the edited row, so it goes
            // into dtBucket with the rest of the edit when saved.
            this.dgvBucket.Rows[e.RowIndex].Cells["EditTime"].Value = DateTime.Now;
        }
    }
}
