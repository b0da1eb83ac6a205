using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// The station's settings, read once at start from App.config, and small helpers the screens share.
    /// </summary>
    public class Mtd
    {
        /// <summary>
        /// Factory code whose labels carry the 2D barcode template (compared with the upper-cased AppConfig FactoryCode).
        /// </summary>
        public const string FactoryCode2DBarcode = "2D";

        public static string BU_Code = "A1";
        public static string MachineID = "1";
        public static decimal BucketLowGaugeValue;
        public static int MachineType = 20;
        public static int FunctionType;
        public static string Language = "";
        public static string BarcodeCheckingType = "1";
        public static bool MESExist;
        public static bool FormulaNeedVerify;
        public static bool AllowDeleteFormula;
        public static bool FoolProofing;
        public static bool CompletionBarcodeUpload;
        public static int CommType;
        public static int OnLineManualScaleType;
        public static bool ISOpenCHM;
        public static bool IsHoliday;
        public static string ImportPath = "";
        public static bool IntegratedDbMode;
        public static string EmptyBucketCheckScaleMode = "";
        public static string ManualScaleConfig = "";
        public static bool PrintBarcode;
        public static bool UseModbusInterface;
        public static bool MSBucket;
        public static int MSBucketNum;
        public static bool MSEntryLock;
        public static bool MSDischargeLock;
        public static int MSScaleType;
        public static int MSCommunicationType;
        public static bool SysSecurityMode;
        public static bool IsUseFinger;
        public static bool IsFingerLogin;
        public static bool ShowFormulaName;
        public static bool isAutoCheckScale;
        public static decimal AutoCheckScaleTolerance;

        /// <summary>
        /// True for a positive whole number such as a batch count: "12" is one, "0", "-3", "1.5" and "" are not.
        /// </summary>
        public bool isPosNum(string str)
        {
            return Regex.IsMatch(str ?? "", @"^0*[1-9][0-9]*$");
        }
    }
}
