using System;
using System.Diagnostics;
using System.IO;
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

        /// <summary>Command lines for CmdExecute: the shell, the import folder and the network connections.</summary>
        public static string CloseExplorer = "taskkill /f /im explorer.exe";
        public static string OpenExplorer = "start explorer.exe";
        public static string OpenFile { get { return "start explorer.exe \"" + ImportPath + "\""; } }
        public static string NetConnections = "start ncpa.cpl";

        /// <summary>Logs older than this many days are removed by ClearLogs.</summary>
        public const int LogKeepDays = 30;

        /// <summary>
        /// Removes the log files that Log wrote more than LogKeepDays days ago.
        /// </summary>
        public void ClearLogs()
        {
            if (!Directory.Exists(Log.LogFolder)) return;
            foreach (string file in Directory.GetFiles(Log.LogFolder, "*.txt", SearchOption.AllDirectories))
            {
                if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-LogKeepDays)) File.Delete(file);
            }
        }

        /// <summary>
        /// Runs a command line in the Windows command interpreter and waits for it.
        /// </summary>
        public void CmdExecute(string command)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + command) { UseShellExecute = false, CreateNoWindow = true };
            using (Process process = Process.Start(info)) process.WaitForExit();
        }

        public bool IsExistProcess(string processName)
        {
            return Process.GetProcessesByName(processName).Length > 0;
        }

        /// <summary>
        /// True for a positive whole number such as a batch count: "12" is one, "0", "-3", "1.5" and "" are not.
        /// </summary>
        public bool isPosNum(string str)
        {
            return Regex.IsMatch(str ?? "", @"^0*[1-9][0-9]*$");
        }
    }
}
