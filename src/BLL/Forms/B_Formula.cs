using System.Data;

namespace AutoScale.BLL.Forms
{
    /// <summary>
    /// Formula groups and formulas for the work-order dialogs.
    /// </summary>
    public class B_Formula
    {
        /// <summary>
        /// GroupNo of the groups of one authority; with withAllEntry a blank entry, meaning all groups, comes first.
        /// </summary>
        public DataTable GetFormulaGroup(string authority, bool withAllEntry)
        {
            return DbHelper.Query((withAllEntry ? "SELECT '' AS GroupNo UNION ALL " : "")
                + "SELECT * FROM (SELECT GroupNo FROM FormulaGroups WHERE Authority=@a ORDER BY GroupNo)", "@a", authority);
        }

        /// <summary>
        /// Formulas of one authority in the group ("" for all groups), each with its formula A (GUIDA, FormulaCodeA).
        /// </summary>
        public DataTable GetFormula(string groupNo, string authority)
        {
            return Formulas("f.Authority=@a", groupNo, authority);
        }

        /// <summary>
        /// Formulas in the group that passed verification, of any authority.
        /// </summary>
        public DataTable GetFormula2(string groupNo)
        {
            return Formulas("f.Verified=1", groupNo, null);
        }

        private DataTable Formulas(string condition, string groupNo, string authority)
        {
            return DbHelper.Query("SELECT f.GUID, f.FormulaCode, f.FormulaName, f.FormulaGroupNo, f.FormulaVersion, f.MaterialTotalWeight, "
                + "f.MachineCode, f.GUIDA, IFNULL(a.FormulaCode, '') AS FormulaCodeA FROM Formulas f LEFT JOIN Formulas a ON a.GUID = f.GUIDA "
                + "WHERE " + condition + " AND (@g = '' OR f.FormulaGroupNo = @g) ORDER BY f.FormulaCode",
                "@a", authority, "@g", groupNo ?? "");
        }
    }
}
