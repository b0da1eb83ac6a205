/*
 * Copies three AppConfig rows into the static SysteSetting values that other code reads, so it
 * must run again whenever the table changes.
 */
using System.Data;
using AutoScale.Business.Common.SystemClass;

namespace AutoScale.BLL.Forms
{
    public class B_AppConfig
    {
        /// <summary>
        /// Reads the AppConfig table into SysteSetting and returns its rows (ConfigKey, ConfigValue).
        /// </summary>
        public DataTable GetAppConfigList()
        {
            DataTable dt = DbHelper.Query("SELECT ConfigKey, ConfigValue FROM AppConfig");
            foreach (DataRow row in dt.Rows)
            {
                string value = row["ConfigValue"].ToString();
                switch (row["ConfigKey"].ToString())
                {
                    // Only an exact, case-sensitive "Y" turns a flag on. Keys that are not listed
                    // are ignored, and a key missing from the table leaves its setting unchanged.
                    case "CreateBarcode": SysteSetting.CreateBarcode = value == "Y"; break;
                    case "FactoryCode": SysteSetting.FactoryCode = value; break;
                    case "Drop": SysteSetting.Drop = value == "Y"; break;
                }
            }
            return dt;
        }
    }
}
