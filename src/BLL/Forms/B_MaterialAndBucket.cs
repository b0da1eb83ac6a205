using System;
using System.Data;
using System.Windows.Forms;

namespace AutoScale.BLL.Forms
{
    /// <summary>
    /// Materials and the buckets of this machine (frm_MaterialAndBucket).
    /// </summary>
    public class B_MaterialAndBucket
    {
        public DataTable GetMaterials()
        {
            return DbHelper.Query("SELECT id, PartNo, PartName, PartNameA, PartClass, Units, UnitBagWeight, UnitBarcodeWeight, "
                + "BarcodeFormat, UsefulLife, Notes, ValidFlag FROM Materials ORDER BY PartNo");
        }

        /// <summary>
        /// PartNo, PartName and PartNameA of every material, after a blank entry for an empty bucket.
        /// </summary>
        public DataTable GetPartNoList()
        {
            return DbHelper.Query("SELECT '' AS PartNo, '' AS PartName, '' AS PartNameA UNION ALL "
                + "SELECT * FROM (SELECT PartNo, PartName, PartNameA FROM Materials ORDER BY PartNo)");
        }

        public void AddPart(string partNo, string partName, string partNameA, string units, decimal unitBarcodeWeight, int usefulLife)
        {
            DbHelper.Execute("INSERT INTO Materials (PartNo, PartName, PartNameA, Units, UnitBarcodeWeight, UsefulLife) VALUES (@no, @n, @na, @u, @w, @l)",
                "@no", partNo, "@n", partName, "@na", partNameA, "@u", units, "@w", unitBarcodeWeight, "@l", usefulLife);
        }

        /// <summary>
        /// False while the material sits in a bucket or in a formula.
        /// </summary>
        public bool CanBeDelete(string partNo)
        {
            return Convert.ToInt64(DbHelper.Scalar("SELECT (SELECT COUNT(*) FROM Buckets WHERE PartNo=@p) "
                + "+ (SELECT COUNT(*) FROM FormulaEntries WHERE MaterialNo=@p)", "@p", partNo)) == 0;
        }

        /// <summary>
        /// Saves the grid's edits and removals; names go to PartName.
        /// </summary>
        public void SaveParts(DataTable dtPN, DataGridView dgvPN)
        {
            SaveParts(dtPN, dgvPN, "PartName");
        }

        /// <summary>
        /// As SaveParts, for the A groups: names go to PartNameA.
        /// </summary>
        public void SavePartsA(DataTable dtPN, DataGridView dgvPN)
        {
            SaveParts(dtPN, dgvPN, "PartNameA");
        }

        private void SaveParts(DataTable dtPN, DataGridView dgvPN, string nameColumn)
        {
            EndEdit(dgvPN);
            foreach (DataRow row in dtPN.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    DbHelper.Execute("DELETE FROM Materials WHERE id=@id", "@id", row["id", DataRowVersion.Original]);
                else if (row.RowState == DataRowState.Modified)
                    DbHelper.Execute("UPDATE Materials SET " + nameColumn + "=@name, UnitBagWeight=@bw, UnitBarcodeWeight=@w, "
                        + "BarcodeFormat=@f, UsefulLife=@l, Notes=@notes WHERE id=@id",
                        "@name", row[nameColumn], "@bw", row["UnitBagWeight"], "@w", row["UnitBarcodeWeight"],
                        "@f", row["BarcodeFormat"], "@l", row["UsefulLife"], "@notes", row["Notes"], "@id", row["id"]);
            }
            dtPN.AcceptChanges();
        }

        public DataTable GetBuckets(string machineId)
        {
            return DbHelper.Query("SELECT id, BucketNo, PartNo, EditTime FROM Buckets WHERE MachineID=@m ORDER BY BucketNo", "@m", machineId);
        }

        /// <summary>
        /// BucketNo and MaterialNo of each stock held in this machine's buckets.
        /// </summary>
        public DataTable getBucketStocks()
        {
            return DbHelper.Query("SELECT BucketNo, MaterialNo FROM BucketStocks WHERE MachineID=@m AND Stock > 0", "@m", Common.Mtd.MachineID);
        }

        public void SaveBuckets(DataTable dtBucket, DataGridView dgvBucket)
        {
            EndEdit(dgvBucket);
            foreach (DataRow row in dtBucket.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                    DbHelper.Execute("UPDATE Buckets SET PartNo=@p, EditTime=@t WHERE id=@id", "@p", row["PartNo"], "@t", row["EditTime"], "@id", row["id"]);
            }
            dtBucket.AcceptChanges();
        }

        /// <summary>
        /// Clears the stock of every material other than the one each bucket is now assigned.
        /// </summary>
        public void uptBucketStocks(DataTable dtBucket)
        {
            foreach (DataRow row in dtBucket.Rows)
                DbHelper.Execute("UPDATE BucketStocks SET Stock=0 WHERE MachineID=@m AND BucketNo=@b AND MaterialNo<>@p",
                    "@m", Common.Mtd.MachineID, "@b", row["BucketNo"], "@p", row["PartNo"]);
        }

        /// <summary>
        /// Commits the grid's pending edit into its bound row.
        /// </summary>
        private static void EndEdit(DataGridView dgv)
        {
            dgv.EndEdit();
            if (dgv.DataSource != null) dgv.BindingContext[dgv.DataSource].EndCurrentEdit();
        }
    }
}
