/*
 * Builds, in code, a small dialog whose six inputs describe one material. On save it checks the
 * part number, passes the values to B_MaterialAndBucket.AddPart, raises EndAddPart and closes with
 * OK. The unit list is bound when the form loads. Any error is shown in a message box and the
 * dialog stays open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AutoScale.Forms
{
    /// <summary>
    /// 新增原料: adds one material; an empty or existing part no. is refused.
    /// </summary>
    public class frm_MaterialAndBucket_Add : Forms.frmTemplates.FrmTemp1
    {
        /// <summary>
        /// Raised after a successful add and before the dialog closes, so the owner can reload its
        /// list.
        /// </summary>
        public event ParamEventArgs EndAddPart;//新增完成
        public delegate void ParamEventArgs();

        private TextBox txtPartNo = new TextBox();
        private TextBox txtPartName = new TextBox();
        private TextBox txtPartNameA = new TextBox();
        private ComboBox cbUnits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private NumericUpDown numUnitBarcodeWeight = new NumericUpDown { DecimalPlaces = 3, Maximum = 1000000 };
        private NumericUpDown numUsefulLife = new NumericUpDown { Maximum = 100000 };
        private Button btnSave = new Button { Text = "存档" };

        public frm_MaterialAndBucket_Add()
        {
            Name = "frm_MaterialAndBucket_Add";
            Text = "新增原料";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            string[] labels = { "物料编号", "物料名称", "物料名称A", "单位", "单位条码重量", "质保期(天)" };
            Control[] inputs = { txtPartNo, txtPartName, txtPartNameA, cbUnits, numUnitBarcodeWeight, numUsefulLife };
            // Labels and inputs are added in turn to a two-column table, so each label lands to
            // the left of its input on its own row.
            for (int i = 0; i < inputs.Length; i++)
            {
                panel.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left });
                inputs[i].Width = 200;
                panel.Controls.Add(inputs[i]);
            }
            // Row 6, column 1 places the button under the inputs; as AcceptButton it also runs
            // when Enter is pressed.
            panel.Controls.Add(btnSave, 1, inputs.Length);
            Controls.Add(panel);
            ClientSize = new System.Drawing.Size(320, 230);
            AcceptButton = btnSave;
            btnSave.Click += btnSave_Click;
            Load += (s, e) =>
            {
                cbUnits.DisplayMember = "WordName";
                cbUnits.ValueMember = "WordCode";
                // The list shows WordName and stores WordCode, so SelectedValue is the unit code
                // passed to AddPart.
                cbUnits.DataSource = new AutoScale.BLL.B_WordBank().GetWords("Units", 3);
                SetLanguage();
            };
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string partNo = txtPartNo.Text.Trim();
                // Only the part number is required, and it is checked after trimming, so a number
                // of only spaces counts as empty.
                if (string.IsNullOrEmpty(partNo))
                {
                    MessageBox.Show("物料编号不能为空");
                    txtPartNo.Focus();
                    return;
                }
                AutoScale.BLL.Forms.B_MaterialAndBucket bll = new BLL.Forms.B_MaterialAndBucket();
                // Every material is read and PartNo is compared exactly, so a number that differs
                // only in case is not treated as existing.
                if (bll.GetMaterials().AsEnumerable().Any(r => r.Field<string>("PartNo") == partNo))
                {
                    MessageBox.Show("物料编号已存在");
                    txtPartNo.SelectAll();
                    txtPartNo.Focus();
                    return;
                }
                // Convert.ToString turns a null SelectedValue into an empty string. The useful
                // life allows no decimal places, so the int cast loses nothing.
                bll.AddPart(partNo, txtPartName.Text.Trim(), txtPartNameA.Text.Trim(), Convert.ToString(cbUnits.SelectedValue),
                    numUnitBarcodeWeight.Value, (int)numUsefulLife.Value);
                if (EndAddPart != null) EndAddPart();
                // Setting DialogResult closes the dialog when it is shown modally.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
