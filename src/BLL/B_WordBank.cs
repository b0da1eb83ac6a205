using System.Data;

namespace AutoScale.BLL
{
    /// <summary>
    /// Word lists for the dialogs' choices.
    /// </summary>
    public class B_WordBank
    {
        /// <summary>
        /// WordCode and WordName of one list (Units, DateRange, Authority) of one program (3: this station), in order.
        /// </summary>
        public DataTable GetWords(string wordType, int systemType)
        {
            return DbHelper.Query("SELECT WordCode, WordName FROM WordBank WHERE WordType=@t AND SystemType=@s ORDER BY SortNo",
                "@t", wordType, "@s", systemType);
        }
    }
}
