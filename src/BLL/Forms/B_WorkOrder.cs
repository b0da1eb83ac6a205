using System;
using System.Data;
using AutoScale.Model;

namespace AutoScale.BLL.Forms
{
    /// <summary>
    /// Work orders and the formula entries they are made from.
    /// </summary>
    public class B_WorkOrder
    {
        /// <summary>
        /// BucketNo, MaterialNo, PartName, MaterialWeight and MachineCode of a formula's entries, in order.
        /// </summary>
        public DataTable GetFormulaEntry(string formulaGuid)
        {
            return DbHelper.Query("SELECT e.BucketNo, e.MaterialNo, IFNULL(m.PartName, '') AS PartName, e.MaterialWeight, e.MachineCode "
                + "FROM FormulaEntries e LEFT JOIN Materials m ON m.PartNo = e.MaterialNo WHERE e.FormulaGUID = @g ORDER BY e.EntryNo",
                "@g", formulaGuid ?? "");
        }

        /// <summary>
        /// True when the formula whose code followed by its version is codeAndVersion has an entry
        /// dispensed from a bucket (a micro-scale material).
        /// </summary>
        public bool OneMicroMaterialatLeast(string codeAndVersion)
        {
            return Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM Formulas f JOIN FormulaEntries e ON e.FormulaGUID = f.GUID "
                + "WHERE f.FormulaCode || f.FormulaVersion = @cv AND e.BucketNo <> ''", "@cv", codeAndVersion)) > 0;
        }

        /// <summary>
        /// Stores the order under a new work-order no., its date followed by the day's sequence
        /// (yyyyMMdd001), and returns that number.
        /// </summary>
        public string AddWorkOrder(WorkOrderModel model)
        {
            string day = model.FormDate2.ToString("yyyyMMdd");
            long next = Convert.ToInt64(DbHelper.Scalar("SELECT IFNULL(MAX(CAST(substr(WorkOrderNo, 9) AS INTEGER)), 0) + 1 FROM WorkOrders "
                + "WHERE substr(WorkOrderNo, 1, 8) = @d", "@d", day));
            string workOrderNo = day + next.ToString("000");
            DbHelper.Execute("INSERT INTO WorkOrders (WorkOrderNo, FormDate2, ProductNo, FormulaGUID, FormulaGUIDA, OrderBatchNum, OrderWeight, "
                + "MachineID, MachineCode, CusWorkOrderNo, Authority) VALUES (@no, @date, @p, @g, @ga, @n, @w, @m, @mc, @cus, @a)",
                "@no", workOrderNo, "@date", model.FormDate2.ToString("yyyy-MM-dd"), "@p", model.ProductNo, "@g", model.FormulaGUID,
                "@ga", model.FormulaGUIDA, "@n", model.OrderBatchNum, "@w", model.OrderWeight, "@m", model.MachineID.ToString(),
                "@mc", model.MachineCode, "@cus", model.CusWorkOrderNo, "@a", model.Authority);
            return workOrderNo;
        }

        /// <summary>
        /// Entries of the order's formula: ChannelNo, MaterialNo, MaterialWeight, Speed2, Speed3, Inching, DropDiff, Tolerance.
        /// </summary>
        public DataTable GetWorkOrderFormula(string workOrderNo)
        {
            return WorkOrderEntries("FormulaGUID", workOrderNo);
        }

        /// <summary>
        /// As GetWorkOrderFormula, for the order's formula A.
        /// </summary>
        public DataTable GetWorkOrderFormulaA(string workOrderNo)
        {
            return WorkOrderEntries("FormulaGUIDA", workOrderNo);
        }

        private DataTable WorkOrderEntries(string formulaColumn, string workOrderNo)
        {
            return DbHelper.Query("SELECT e.ChannelNo, e.MaterialNo, e.MaterialWeight, e.Speed2, e.Speed3, e.Inching, e.DropDiff, e.Tolerance "
                + "FROM WorkOrders w JOIN FormulaEntries e ON e.FormulaGUID = w." + formulaColumn + " WHERE w.WorkOrderNo = @wo ORDER BY e.EntryNo",
                "@wo", workOrderNo);
        }
    }
}
