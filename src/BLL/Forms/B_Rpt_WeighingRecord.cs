using System;
using System.Data;

namespace AutoScale.BLL.Forms
{
    /// <summary>
    /// Weighing records and what their labels print (frm_PrintBarcode).
    /// </summary>
    public class B_Rpt_WeighingRecord
    {
        /// <summary>
        /// Records weighed between from and to (either may be open) whose work order and formula code
        /// contain the given texts ("" matches all). flag "1" or "0" keeps only orders of that Authority;
        /// "" keeps all.
        /// </summary>
        public DataTable GetPrintBarcode(string workOrderNo, DateTime? from, DateTime? to, string formulaCode, string flag)
        {
            return DbHelper.Query("SELECT r.Barcode, r.WorkOrderNo, r.Batch, f.FormulaCode AS FormulaNo, f.FormulaName, w.FormulaGUIDA, "
                + "r.BatchWeight, r.WeighingTime, w.ProductNo, w.CusWorkOrderNo "
                + "FROM WeighingRecords r JOIN WorkOrders w ON w.WorkOrderNo = r.WorkOrderNo LEFT JOIN Formulas f ON f.GUID = w.FormulaGUID "
                + "WHERE (@from IS NULL OR datetime(r.WeighingTime) >= datetime(@from)) AND (@to IS NULL OR datetime(r.WeighingTime) <= datetime(@to)) "
                + "AND instr(r.WorkOrderNo, @wo) > 0 AND instr(IFNULL(f.FormulaCode, ''), @fc) > 0 AND (@flag = '' OR w.Authority = @flag) "
                + "ORDER BY r.WeighingTime",
                "@from", from.HasValue ? from.Value.ToString("yyyy-MM-dd HH:mm:ss") : null,
                "@to", to.HasValue ? to.Value.ToString("yyyy-MM-dd HH:mm:ss") : null,
                "@wo", workOrderNo ?? "", "@fc", formulaCode ?? "", "@flag", flag ?? "");
        }

        /// <summary>
        /// MaterialName of each entry of the order's formula, in formula order: flag "1" takes the
        /// order's formula A and the names A, "0" its formula and the names.
        /// </summary>
        public DataTable GetMaterialName(string workOrderNo, string flag)
        {
            return DbHelper.Query("SELECT IFNULL(CASE WHEN @flag = '1' THEN m.PartNameA ELSE m.PartName END, '') AS MaterialName "
                + "FROM WorkOrders w JOIN FormulaEntries e ON e.FormulaGUID = CASE WHEN @flag = '1' THEN w.FormulaGUIDA ELSE w.FormulaGUID END "
                + "LEFT JOIN Materials m ON m.PartNo = e.MaterialNo WHERE w.WorkOrderNo = @wo ORDER BY e.EntryNo",
                "@wo", workOrderNo, "@flag", flag);
        }
    }
}
