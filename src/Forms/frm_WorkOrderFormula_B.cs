/*
 * Shows a work order's two formula lists, B and A, in two read-only grids on separate tabs. The
 * constructor stores the work order number before InitializeComponent, and the Load handler
 * adjusts the B grid's columns and then binds both grids through B_WorkOrder. Any load error is
 * shown in a message box and the dialog result becomes Cancel.
 */
using System;
using System.Windows.Forms;
using AutoScale.Business.Common;
using AutoScale.BLL.Forms;

namespace AutoScale.Forms
{
    public partial class frm_WorkOrderFormula_B : AutoScale.Forms.frmTemplates.FrmTemp1
    {
        private string WorkOrderNo = string.Empty;
        private string Authority = string.Empty;
        public frm_WorkOrderFormula_B(string _WorkOrderNo,string _Authority)
        {
            WorkOrderNo = _WorkOrderNo;
            Authority = _Authority;
            InitializeComponent();
        }

        private void frm_WorkOrderFormula_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the B grid follows the drop setting, and DropDiffA keeps its designer
                // visibility.
                if (global::AutoScale.Business.Common.SystemClass.SysteSetting.Drop) DropDiff.Visible = true;
                else DropDiff.Visible = false;

                SetLanguage();                
                // This runs after SetLanguage so the "(g)" to "(kg)" swap acts on the translated
                // headers, for example "Weight(g)" becomes "Weight(kg)".
                if (Common.Mtd.FunctionType == 3 && Common.Mtd.MachineType == 99)
                {
                    ChannelNo.Visible = false;
                    Speed2.Visible = false;
                    Speed3.Visible = false;
                    Inching.Visible = false;
                    DropDiff.Visible = false;
                    if (MaterialWeight.HeaderText.Contains("(g)")) MaterialWeight.HeaderText = MaterialWeight.HeaderText.Replace("(g)", "(kg)");
                    if (Tolerance.HeaderText.Contains("(g)")) Tolerance.HeaderText = Tolerance.HeaderText.Replace("(g)", "(kg)");
                    MaterialWeight.DefaultCellStyle.Format = "0.0000";
                    Tolerance.DefaultCellStyle.Format = "0.0000";
                }
                B_WorkOrder BLL = new B_WorkOrder();
                // Without this the grid would add extra columns for every source property, beyond
                // the designer columns matched by DataPropertyName.
                this.dgvWoFormula.AutoGenerateColumns = false;
                this.dgvWoFormula.DataSource = BLL.GetWorkOrderFormula(WorkOrderNo);
                this.dgvWoFormulaA.AutoGenerateColumns = false;
                this.dgvWoFormulaA.DataSource = BLL.GetWorkOrderFormulaA(WorkOrderNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DialogResult = DialogResult.Cancel;
            }

        }
    }
}
