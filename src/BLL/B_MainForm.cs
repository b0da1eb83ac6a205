using System.Data;
using AutoScale.Business.Common.SystemClass;
using AutoScale.Business.PropertyUI;

namespace AutoScale.BLL
{
    /// <summary>
    /// Data of the main window.
    /// </summary>
    public class B_MainForm
    {
        /// <summary>
        /// Opens the database once (creating it when missing), so that the first screen does not wait.
        /// </summary>
        public void TestDBConn()
        {
            DbHelper.Scalar("SELECT 1");
        }

        /// <summary>
        /// Reloads this machine's open work orders into RealTimeValueMS.listWorkOrderNotifys.
        /// </summary>
        public static void RefreshWorkOrderList()
        {
            RealTimeValueMS.listWorkOrderNotifys.Clear();
            foreach (DataRow row in DbHelper.Query("SELECT WorkOrderNo, ProductNo, OrderBatchNum, OrderWeight FROM WorkOrders "
                + "WHERE MachineID = @m AND Finished = 0 ORDER BY WorkOrderNo", "@m", Common.Mtd.MachineID).Rows)
            {
                RealTimeValueMS.listWorkOrderNotifys.Add(new MSWorkOrderNotify
                {
                    WorkOrderNo = row["WorkOrderNo"].ToString(),
                    ProductNo = row["ProductNo"].ToString(),
                    OrderBatchNum = System.Convert.ToInt32(row["OrderBatchNum"]),
                    OrderWeight = System.Convert.ToDecimal(row["OrderWeight"])
                });
            }
        }
    }
}
