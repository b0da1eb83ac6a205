using System;

namespace AutoScale.Model
{
    /// <summary>
    /// A work order as the add dialogs fill it; B_WorkOrder.AddWorkOrder stores it under a new number.
    /// </summary>
    public class WorkOrderModel
    {
        public DateTime FormDate2 { get; set; }
        /// <summary>Formula code followed by its version.</summary>
        public string ProductNo { get; set; }
        public string FormulaGUID { get; set; }
        public string FormulaGUIDA { get; set; } = "";
        public int OrderBatchNum { get; set; }
        /// <summary>kg</summary>
        public decimal OrderWeight { get; set; }
        public int MachineID { get; set; }
        public int MachineCode { get; set; }
        public string CusWorkOrderNo { get; set; } = "";
        /// <summary>Level of the formula the order was made from: "0", or "1" for A.</summary>
        public string Authority { get; set; } = "0";
    }

    /// <summary>
    /// The formula chosen in an add dialog.
    /// </summary>
    public class FormulaEntryParamModel
    {
        public string MFormulaGUID { get; set; }
        public string FormulaCode { get; set; }
        public string FormulaVersion { get; set; }
    }
}
