// Stand-ins for the screens that the main window opens and that belong to other parts of the
// larger program: each is an empty dialog with its title and the members the main window uses.
using AutoScale.Forms.frmTemplates;
using AutoScale.Model.Device;

namespace AutoScale.Forms
{
    public class StandInScreen : FrmTemp1
    {
        public StandInScreen(string title)
        {
            Text = title;
        }
    }

    public class frm_BucketStockAdjust : StandInScreen { public frm_BucketStockAdjust() : base("Bucket Stock Adjust") { } }
    public class frm_TankStorageAdd : StandInScreen { public frm_TankStorageAdd() : base("Tank Storage") { } }
    public class frm_Formula : StandInScreen { public frm_Formula() : base("Formula") { } }
    public class frm_FormulaA : StandInScreen { public frm_FormulaA() : base("Formula A") { } }
    public class frm_MaterialBarcode : StandInScreen { public frm_MaterialBarcode() : base("Material Barcode") { } }
    public class frm_WorkOrder : StandInScreen { public frm_WorkOrder() : base("Work Orders") { } }
    public class frm_FinishWorkOrder : StandInScreen { public frm_FinishWorkOrder() : base("Finished Work Orders") { } }
    public class frm_FormulaGroup : StandInScreen { public frm_FormulaGroup() : base("Formula Groups") { } }
    public class frm_Material : StandInScreen { public frm_Material() : base("Materials") { } }
    public class frm_Init : StandInScreen { public frm_Init() : base("System Initialization") { } }
    public class frm_Groups : StandInScreen { public frm_Groups() : base("Groups") { } }
    public class frm_Shifts : StandInScreen { public frm_Shifts() : base("Shifts") { } }
    public class frm_SelectHoliday : StandInScreen { public frm_SelectHoliday() : base("Holidays") { } }

    public class frm_MachineVATParameters : StandInScreen
    {
        public delegate void SaveParamsEventArgs(MachineVATParametersModel MachineVATParameter);
        public event SaveParamsEventArgs SaveParams;

        public frm_MachineVATParameters() : base("Machine VAT Parameters") { }
    }
}

namespace AutoScale.Forms.ReportsForms
{
    public class frm_Rpt_WeighingRecord : StandInScreen { public frm_Rpt_WeighingRecord() : base("Weighing Records") { } }
    public class frm_WeighingBarcode : StandInScreen { public frm_WeighingBarcode() : base("Weighing Barcodes") { } }
    public class frm_Rpt_ErrorLog : StandInScreen { public frm_Rpt_ErrorLog() : base("Error Log") { } }
    public class frm_Rpt_BucketStockAdjust : StandInScreen { public frm_Rpt_BucketStockAdjust() : base("Bucket Stock Adjustments") { } }
    public class frm_Rpt_WorkOrderCostAnalysis : StandInScreen { public frm_Rpt_WorkOrderCostAnalysis() : base("Work Order Cost Analysis") { } }
    public class frm_Rpt_BucketStockInRecord : StandInScreen { public frm_Rpt_BucketStockInRecord() : base("Bucket Stock-In Records") { } }
    public class frm_Rpt_MaterialConsumption : StandInScreen { public frm_Rpt_MaterialConsumption() : base("Material Consumption") { } }
    public class frm_Rpt_ManualWeighingInquiry : StandInScreen { public frm_Rpt_ManualWeighingInquiry() : base("Manual Weighing Inquiry") { } }
    public class frm_Rpt_BatchReport : StandInScreen { public frm_Rpt_BatchReport() : base("Batch Report") { } }
    public class frm_MFG_InterfaceLog : StandInScreen { public frm_MFG_InterfaceLog() : base("MFG Interface Log") { } }
    public class frm_Rpt_DataAnalyse : StandInScreen { public frm_Rpt_DataAnalyse() : base("Data Analysis") { } }
    public class frm_Rpt_EmptyBucketCheckScaleRecord : StandInScreen { public frm_Rpt_EmptyBucketCheckScaleRecord() : base("Empty Bucket Check Records") { } }
    public class frm_Rpt_AutoCheckScaleRecord : StandInScreen { public frm_Rpt_AutoCheckScaleRecord() : base("Auto Scale Check Records") { } }
    public class frm_ReportView : StandInScreen { public frm_ReportView() : base("Reports") { } }
}

namespace DBDataClear
{
    /// <summary>The maker's database clean-up tool.</summary>
    public class DBDataClear : System.Windows.Forms.Form
    {
        public DBDataClear(string language)
        {
            Text = "DB Data Clear";
        }
    }
}

namespace DataBackupRestore
{
    /// <summary>The maker's backup and restore tool.</summary>
    public class PCDataBackRestore : System.Windows.Forms.Form
    {
        public PCDataBackRestore(string language)
        {
            Text = "Data Backup / Restore";
        }
    }
}
