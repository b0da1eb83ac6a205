namespace AutoScale.Business.Common.SystemClass
{
    /// <summary>
    /// Settings kept in the database's AppConfig table, loaded at start by B_AppConfig.GetAppConfigList.
    /// </summary>
    public class SysteSetting
    {
        /// <summary>Labels carry a created 2D barcode.</summary>
        public static bool CreateBarcode;
        /// <summary>This factory's code.</summary>
        public static string FactoryCode = "";
        /// <summary>Formulas show the drop difference.</summary>
        public static bool Drop;
    }
}
